using UnityEngine;
using UnityEngine.Networking;

public class ScriptNetwork : NetworkBehaviour {

	// Use this for initialization
	void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }

    /// <summary>
    /// Calls NetworkServer.Spawn, so it is meant for the server; it runs on each client connect.
    /// </summary>
    public void spawnEVA()
    {
        NetworkServer.Spawn((GameObject)GameObject.Instantiate(TemplateManager.getEVA(0)));
    }

}
