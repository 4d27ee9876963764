/*
 * Holds scene-wide state in statics: Awake copies inspector references to static fields and loads
 * the templates, and instantiate spawns a prefab with a position, a z rotation and an optional
 * velocity.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameController : MonoBehaviour {

    public GameObject mainCameraNonStatic;
    public static GameObject mainCamera;

    public Transform templates;

    public static List<GameObject> largeSpaceShips = new List<GameObject>();

    public GameObject scriptNetworkNonStatic;
    public static GameObject scriptNetwork;

	void Awake ()
    {
        initStaticVar();

        TemplateManager.init(templates);
	}
	
	void Update () {
	
	}

    private void initStaticVar()
    {
        mainCamera = mainCameraNonStatic;

        scriptNetwork = scriptNetworkNonStatic;
    }

    /// <summary>
    /// Velocity is applied only when non-zero, so the default keeps the prefab's own velocity and
    /// needs no Rigidbody2D on it.
    /// </summary>
    public static GameObject instantiate(GameObject original, Vector2 position, float rotation = 0, Vector2 velocity = new Vector2())
    {
        GameObject gameObject = Instantiate(original, new Vector3(position.x, position.y), Quaternion.identity) as GameObject;
        gameObject.transform.Rotate(0, 0, rotation);
        if (velocity.magnitude > 0)
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = velocity;
        }

        return gameObject;
    }
}
