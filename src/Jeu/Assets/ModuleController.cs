/*
 * Base for modules a character can control; Start finds the ship two parents up and its Collider
 * child's Rigidbody2D for subclasses to drive, and setCharController records who regains control.
 */
using UnityEngine;

public abstract class ModuleController : MonoBehaviour {

    protected GameObject spaceShip;
    protected GameObject spaceShipCollider;
    protected Rigidbody2D spaceShipColliderRigidbody2d;

    protected CharController charController;

    void Start()
    {
        spaceShip = gameObject.transform.parent.parent.gameObject;
        spaceShipCollider = spaceShip.transform.FindChild("Collider").gameObject;

        spaceShipColliderRigidbody2d = spaceShipCollider.GetComponent<Rigidbody2D>();
    }

    public void setCharController(CharController newCharController)
    {
        charController = newCharController;
    }
}
