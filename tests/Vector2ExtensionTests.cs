using UnityEngine;
using Xunit;

public class Vector2ExtensionTests
{
    [Fact]
    public void RotateTurnsCounterclockwiseByDegrees()
    {
        Vector2 turned = new Vector2(1, 0).Rotate(90);
        Assert.Equal(0, turned.x, 5);
        Assert.Equal(1, turned.y, 5);
    }

    [Fact]
    public void ToAngleGivesDegreesAboveAndBelowTheXAxis()
    {
        Assert.Equal(45, new Vector2(1, 1).ToAngle(), 3);
        Assert.Equal(315, new Vector2(1, -1).ToAngle(), 3);
    }
}
