/*
 * Client-to-server request carrying text to broadcast, sent under the RequestMessage ID and
 * serialized as one string.
 */
using UnityEngine;
using UnityEngine.Networking;

public class RequestMessageBuffer : RequestBuffer {

    public string message;

    public override short getID()
    {
        return PacketCode.RequestMessage;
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
