/*
 * Message bases that report their own ID: action buffers broadcast from the server, and request
 * buffers go from the client to the server.
 */
using UnityEngine;
using UnityEngine.Networking;

public abstract class Buffer : MessageBase
{

    public abstract short getID();

}

public abstract class ActionBuffer : Buffer {

    public abstract void sendToAllAndExecute();

    public void sendToAll()
    {
        NetworkServer.SendToAll(getID(), this);
    }

}

public abstract class RequestBuffer : Buffer
{
    public void sendToServer()
    {
        NetworkManager.networkClient.Send(getID(), this);
    }

}
