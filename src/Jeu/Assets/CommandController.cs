/*
 * Flies the ship while a character is at the command module: horizontal input applies torque,
 * vertical input adds thrust along the ship's heading, and E returns control to the character.
 */
using UnityEngine;

public class CommandController : ModuleController {

	void Update () {

        // mouvement
        spaceShipColliderRigidbody2d.AddTorque(-Input.GetAxis("Horizontal"));

        Vector2 movement = new Vector2(Input.GetAxis("Vertical") * 0.1f, 0).Rotate(spaceShipCollider.transform.rotation.eulerAngles.z);
        if (movement.magnitude > Mathf.Epsilon)
        {
            spaceShipColliderRigidbody2d.velocity += movement;
        }

        GameController.mainCamera.transform.position = new Vector3(transform.position.x, transform.position.y, GameController.mainCamera.transform.position.z);

        if (Input.GetKeyDown("e"))
        {
            enabled = false;

            charController.enabled = true;
        }
    }
}
