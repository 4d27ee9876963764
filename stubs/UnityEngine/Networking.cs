// Stand-in for Unity's networking (UNet): a server and its clients in one process, messages passed as bytes.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Networking
{
    public delegate void NetworkMessageDelegate(NetworkMessage netMsg);

    public class MsgType
    {
        public const short Connect = 32;
    }

    public class MessageBase
    {
        public virtual void Serialize(NetworkWriter writer)
        {
        }

        public virtual void Deserialize(NetworkReader reader)
        {
        }
    }

    public class NetworkWriter
    {
        internal readonly MemoryStream stream = new MemoryStream();

        public void Write(string value)
        {
            new BinaryWriter(stream).Write(value);
        }
    }

    public class NetworkReader
    {
        private readonly BinaryReader reader;

        internal NetworkReader(byte[] data)
        {
            reader = new BinaryReader(new MemoryStream(data));
        }

        public string ReadString()
        {
            return reader.ReadString();
        }
    }

    public class NetworkMessage
    {
        internal byte[] data;

        public TMsg ReadMessage<TMsg>() where TMsg : MessageBase, new()
        {
            TMsg message = new TMsg();
            message.Deserialize(new NetworkReader(data));
            return message;
        }
    }

    public class NetworkConnection
    {
        public bool isReady;
        internal Dictionary<short, NetworkMessageDelegate> peerHandlers;

        internal void Send(short msgType, MessageBase message)
        {
            var writer = new NetworkWriter();
            message.Serialize(writer);
            NetworkMessageDelegate handler;
            if (peerHandlers.TryGetValue(msgType, out handler))
                handler(new NetworkMessage { data = writer.stream.ToArray() });
        }
    }

    public static class NetworkServer
    {
        internal static readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();
        internal static int port = -1;
        public static readonly List<NetworkConnection> connections = new List<NetworkConnection>();
        public static readonly List<GameObject> spawned = new List<GameObject>();

        public static void RegisterHandler(short msgType, NetworkMessageDelegate handler)
        {
            handlers[msgType] = handler;
        }

        public static void Listen(int serverPort)
        {
            if (serverPort <= 65535)
                port = serverPort;
        }

        public static void SendToAll(short msgType, MessageBase message)
        {
            foreach (NetworkConnection connection in connections)
                connection.Send(msgType, message);
        }

        public static void SetClientReady(NetworkConnection connection)
        {
            connection.isReady = true;
        }

        public static void Spawn(GameObject obj)
        {
            spawned.Add(obj);
        }

        public static void Reset()
        {
            handlers.Clear();
            connections.Clear();
            spawned.Clear();
            port = -1;
        }
    }

    public class NetworkClient
    {
        private readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();
        public NetworkConnection connection;

        public void RegisterHandler(short msgType, NetworkMessageDelegate handler)
        {
            handlers[msgType] = handler;
        }

        public void Connect(string serverIp, int serverPort)
        {
            if (serverPort != NetworkServer.port)
                return;
            connection = new NetworkConnection { peerHandlers = NetworkServer.handlers };
            var serverSide = new NetworkConnection { peerHandlers = handlers };
            NetworkServer.connections.Add(serverSide);
            connection.Send(MsgType.Connect, new MessageBase());
            serverSide.Send(MsgType.Connect, new MessageBase());
        }

        public void Send(short msgType, MessageBase message)
        {
            connection.Send(msgType, message);
        }
    }

    public class NetworkBehaviour : MonoBehaviour
    {
    }
}
