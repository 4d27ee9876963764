/*
 * Executes message actions by logging their text, read from a network message or passed as a
 * buffer.
 */
using UnityEngine;
using UnityEngine.Networking;

public abstract class Actions
{

    public static void writeMessage(NetworkMessage message)
    {
        var msg = message.ReadMessage<MessageBuffer>();
        Debug.Log(msg.message);
    }

    public static void writeMessage(MessageBuffer buffer)
    {
        Debug.Log(buffer.message);
    }

}
