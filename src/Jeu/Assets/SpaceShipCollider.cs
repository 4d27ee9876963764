using UnityEngine;

public class SpaceShipCollider : MonoBehaviour {

    private Transform internals;

	// Use this for initialization
	void Start () {
        internals = transform.parent.FindChild("Internals");
	}
	
	// Update is called once per frame
	void Update () {

        // The internals are siblings of the collider, not children, so they copy its position and
        // rotation every frame.
        internals.position = transform.position;
        internals.transform.rotation = transform.rotation;

    }
}
