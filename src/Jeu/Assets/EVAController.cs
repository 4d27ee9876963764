/*
 * Moves a character floating outside ships and lets it board again. Input adds to velocity rather
 * than setting it, so the EVA drifts with momentum. Space turns it back into a character parented
 * to a large ship whose collider contains its position.
 */
using UnityEngine;

public class EVAController : MonoBehaviour {

    private Rigidbody2D rigidbody2d;

	void Start () {
        rigidbody2d = GetComponent<Rigidbody2D>();
	}

	void Update () {
        GameController.mainCamera.transform.position = new Vector3(transform.position.x, transform.position.y, GameController.mainCamera.transform.position.z);

        //Mouvement
        Vector2 movement = new Vector2(Input.GetAxis("Horizontal") * 0.05f, Input.GetAxis("Vertical") * 0.05f);

        if (movement.magnitude > Mathf.Epsilon)
        {
            // Input is rotated by the camera's angle so controls match the screen, and the body is
            // then turned to face its velocity.
            rigidbody2d.velocity += movement.Rotate(GameController.mainCamera.transform.rotation.eulerAngles.z);

            transform.rotation = Quaternion.AngleAxis(rigidbody2d.velocity.ToAngle(), Vector3.forward);
        }
        // fin mouvement

        if (Input.GetKeyDown("space"))
        {
            foreach (GameObject spaceShip in GameController.largeSpaceShips)
            {
                if (spaceShip.transform.FindChild("Collider").GetComponent<PolygonCollider2D>().OverlapPoint(new Vector2(transform.position.x, transform.position.y)))
                {
                    GameObject character = GameController.instantiate(TemplateManager.getChar(0), transform.position, transform.rotation.eulerAngles.z);
                    character.transform.SetParent(spaceShip.transform.FindChild("Internals/Characters"));

                    Destroy(gameObject);

                }
            }
        }
    }
}
