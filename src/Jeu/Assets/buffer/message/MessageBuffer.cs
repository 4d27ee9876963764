/*
 * Server-to-client text message; sendToAllAndExecute broadcasts it, then logs it on the server
 * too, and the text is serialized as one string.
 */
using UnityEngine;
using UnityEngine.Networking;

public class MessageBuffer : ActionBuffer {

    public string message;

    public override short getID()
    {
        return PacketCode.Message;
    }

    public override void sendToAllAndExecute()
    {
        sendToAll();
        Actions.writeMessage(this);
    }

    public override void Serialize(NetworkWriter writer)
    {
        writer.Write(message);
    }

    public override void Deserialize(NetworkReader reader)
    {
        message = reader.ReadString();
    }
}
