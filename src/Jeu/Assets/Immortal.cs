/*
 * Starts networking once and persists across scene loads; each frame it logs the server connection
 * count and, the first time any connection is listed, spawns one EVA on the network.
 */
using UnityEngine;
using UnityEngine.Networking;

public class Immortal : MonoBehaviour {

    private bool done = false;

	// Use this for initialization
	void Start ()
    {
        NetworkManager.initConnection();

        DontDestroyOnLoad(this);
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        Debug.Log(NetworkServer.connections.Count);

        if (!done)
        {
            foreach (var player in NetworkServer.connections)
            {
                NetworkServer.Spawn((GameObject)Instantiate(TemplateManager.getEVA(0)));

                done = true;

                break;
            }
        }
           
    }
}
