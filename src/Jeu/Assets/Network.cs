/*
 * Sets up networking as server or client from a static flag, which is fixed to server here. The
 * server listens on port 21343 and routes message requests to Requests. A client connects to the
 * local machine on that port and logs broadcast messages. initConnection and onConnected use
 * GameController.scriptNetwork, so GameController.Awake must have set it first.
 */
using UnityEngine;
using UnityEngine.Networking;

public abstract class NetworkManager {

    private static bool isAServer = true;
    private static bool connectedToServer = false;

    public static NetworkClient networkClient;

    public static void initConnection()
    {
        if (isAServer)
        {
            NetworkServer.RegisterHandler(MsgType.Connect, onConnected);

            NetworkServer.RegisterHandler(PacketCode.RequestMessage, Requests.sendMessage);

            NetworkServer.Listen(21343);

            GameController.scriptNetwork.SetActive(true);
        }
        else
        {
            networkClient = new NetworkClient();
            networkClient.RegisterHandler(MsgType.Connect, onConnected);

            networkClient.RegisterHandler(PacketCode.Message, Actions.writeMessage);

            networkClient.Connect("127.0.0.1", 21343);
        }
    }

    public static void onConnected(NetworkMessage message)
    {
        if (isAServer)
        {
            Debug.Log("Client Connected");
            // Marks every non-null connection ready, then spawns an EVA through ScriptNetwork.
            foreach (var player in NetworkServer.connections)
            {
                if (player == null)
                    continue;
                NetworkServer.SetClientReady(player);
            }

            GameController.scriptNetwork.GetComponent<ScriptNetwork>().spawnEVA();
        }
        else
        {
            Debug.Log("Connected");

            networkClient.connection.isReady = true;

            GameController.scriptNetwork.SetActive(true);
        }
    }

    public static bool isServer()
    {
        return isAServer;
    }

    public static bool isConnectedToServer()
    {
        return connectedToServer;
    }

    private void handlerMessage(NetworkMessage message)
    {
    }
}
