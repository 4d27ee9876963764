/*
 * Drives a character walking inside a ship's internals, with the camera following it and turned to
 * the ship's heading. Input moves the character relative to the ship. Space leaves the ship by
 * swapping the character for an EVA object that keeps the ship collider's velocity. E hands input
 * to a nearby module controller found through trigger events.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharController : MonoBehaviour {

    public GameObject spaceShipInternals;

    private Rigidbody2D rigidbody2d;
    /// <summary>
    /// Layer-14 triggers currently overlapping the character, kept by the trigger callbacks; E uses
    /// the first one.
    /// </summary>
    private List<GameObject> closeControllers = new List<GameObject>();
	
	void Start () {
        rigidbody2d = GetComponent<Rigidbody2D>();
	}
	
	void Update () {
        GameController.mainCamera.transform.position = new Vector3(transform.position.x, transform.position.y, GameController.mainCamera.transform.position.z);
        GameController.mainCamera.transform.rotation = spaceShipInternals.transform.rotation;

        // Mouvement
        rigidbody2d.velocity = Vector2.zero;
        // Velocity is zeroed every frame, so the character moves only while keys are held, and
        // input is rotated by the internals' z angle so it stays relative to the ship.
        Vector2 movement = new Vector2(Input.GetAxis("Horizontal") * 5, Input.GetAxis("Vertical") * 5);

        if (movement.magnitude > Mathf.Epsilon)
        {
            rigidbody2d.velocity += movement.Rotate(spaceShipInternals.transform.rotation.eulerAngles.z);

            transform.localRotation = Quaternion.AngleAxis(movement.ToAngle(), Vector3.forward);
        }
        // fin mouvement

        if (Input.GetKeyDown("space"))
        {
            Requests.sendMessage("Kapoue");

            GameController.instantiate(TemplateManager.getEVA(0), transform.position, transform.rotation.eulerAngles.z,
                spaceShipInternals.transform.parent.FindChild("Collider").GetComponent<Rigidbody2D>().velocity);

            Destroy(gameObject);
        }

        if (Input.GetKeyDown("e") && closeControllers.Count > 0)
        {
            enabled = false;

            closeControllers[0].transform.parent.gameObject.GetComponent<ModuleController>().setCharController(this);
            closeControllers[0].transform.parent.gameObject.GetComponent<ModuleController>().enabled = true;
        }

    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.layer == 14)
        {
            closeControllers.Add(collider.gameObject);
        }
    }

    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.gameObject.layer == 14)
        {
            closeControllers.Remove(collider.gameObject);
        }
    }

}
