/*
 * Vector helpers used for ship-relative movement.
 */
using UnityEngine;

public static class Vector2Extension {

    /// <summary>
    /// Counterclockwise rotation by degrees; rotating (1, 0) by 90 gives about (0, 1).
    /// </summary>
    public static Vector2 Rotate(this Vector2 v, float degrees)
    {
         float sin = Mathf.Sin(degrees * Mathf.Deg2Rad);
         float cos = Mathf.Cos(degrees * Mathf.Deg2Rad);
        
         float tx = v.x;
         float ty = v.y;
         v.x = (cos * tx) - (sin * ty);
         v.y = (sin * tx) + (cos * ty);
         return v;
    }

    /// <summary>
    /// Returns degrees in (0, 360]; (0, 1) gives 90 and (0, -1) gives 270.
    /// </summary>
    public static float ToAngle(this Vector2 v)
    {
        if (v.y > 0)
        {
            return Mathf.Acos(v.normalized.x) * Mathf.Rad2Deg;
        }
        else
        {
            return (2 * Mathf.PI - Mathf.Acos(v.normalized.x)) * Mathf.Rad2Deg;
        }
    }
}
