/*
 * Message IDs: Message is a server broadcast, and the 300s are client requests.
 */
using UnityEngine;

public class PacketCode
{
    public const short Message = 100;

    public const short RequestMessage = 300;
    public const short RequestMove = 301;
}
