namespace GW_Trbo
{
    /// <summary>
    /// A request to a connection thread to send connection states.
    /// </summary>
    public class ConnectionStatesRequestPacket : ConnectionRequestPacket
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ConnectionStatesRequestPacket()
            : base(ConnectionRequestTypes.RequestConnectionStates)
        {
        }
    }
}
