/*
 * Routes a text message by role: the server broadcasts it and logs it locally, while a client
 * wraps it as a request to the server. The NetworkMessage overload handles those requests on the
 * server.
 */
using UnityEngine;
using UnityEngine.Networking;

public abstract class Requests {

    public static void sendMessage(NetworkMessage message)
    {
        var msg = message.ReadMessage<RequestMessageBuffer>();
        sendMessage(msg.message);
    }

    public static void sendMessage(string message)
    {
        if (NetworkManager.isServer())
        {
            MessageBuffer buffer = new MessageBuffer();
            buffer.message = message;
            buffer.sendToAllAndExecute();
        }
        else
        {
            RequestMessageBuffer buffer = new RequestMessageBuffer();
            buffer.message = message;
            buffer.sendToServer();
        }
        
        
    }

}
