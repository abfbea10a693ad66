/*
 * A packet from a module to its GUI clients (the module's socketPackets queue): written
 * from its caller (016 GenWatchMod tells the clients of security changes). A type,
 * named fields and data (the name of the user or action concerned).
 */
using System;
using System.Collections.Specialized;

namespace GenWatchHelper
{
    [Serializable]
    public class SocketPacket
    {
        public enum SocketPacketType
        {
            None,
            SecurityDeleteAction,
            SecurityDeleteUser,
            SecurityDisableUser,
            SecurityEnableAction,
            SecurityEnableUser,
            SecurityRevokeUser
        }

        public SocketPacketType PacketType = SocketPacketType.None;
        public NameValueCollection Fields = new NameValueCollection();
        public string Data = string.Empty;
    }
}
