using UnityEngine;

public class LargeSpaceShip : SpaceShip {

    // Use this for initialization
    void Start () {
        // Registered in Start, so an EVA that searches before this frame will not find the ship.
        GameController.largeSpaceShips.Add(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
        
    }
}

public abstract class SpaceShip : MonoBehaviour {
    
	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
    
}
