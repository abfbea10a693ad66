namespace GW_Trbo
{
    /// <summary>
    /// A request to a connection thread.
    /// </summary>
    public class ConnectionRequestPacket
    {
        /// <summary>
        /// The type of connection thread request.
        /// </summary>
        public enum ConnectionRequestTypes {
            /// <summary>
            /// Requesting the thread to process incoming ISW trigger packets.
            /// </summary>
            ProcessIsw,
            /// <summary>
            /// Requesting the thread to apply connection modification changes.
            /// </summary>
            ModifyConnection,
            /// <summary>
            /// Requesting the thread to update connection states.
            /// </summary>
            RequestConnectionStates
        };

        /// <summary>
        /// The type of request.
        /// </summary>
        public ConnectionRequestTypes Type;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">The type.</param>
        public ConnectionRequestPacket(ConnectionRequestTypes type)
        {
            Type = type;
        }
    }
}
