namespace GW_Trbo
{
    /// <summary>
    /// A request to a connection thread.
    /// </summary>
    public class ConnectionIswRequestPacket : ConnectionRequestPacket
    {
        /// <summary>
        /// The packet.
        /// </summary>
        public ISWPacketQueueObject Packet;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="packet">The packet.</param>
        public ConnectionIswRequestPacket(ISWPacketQueueObject packet)
            : base(ConnectionRequestTypes.ProcessIsw)
        {
            Packet = packet;
        }
    }
}
