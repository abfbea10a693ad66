namespace GW_Trbo
{
    /// <summary>
    /// A request to a connection thread to modify connections.
    /// </summary>
    public class ConnectionModificationRequest : ConnectionRequestPacket
    {
        /// <summary>
        /// The name of the connection to apply changes to.
        /// </summary>
        public string Name;
        /// <summary>
        /// The new name of the connection providing name changes.
        /// </summary>
        public string NewName;
        /// <summary>
        /// The action to take.
        /// </summary>
        public UpdateAction Action;

        /// <summary>
        /// Update Action Types
        /// </summary>
        public enum UpdateAction {
            /// <summary>
            /// Apply updates to the named connection.
            /// </summary>
            Update,
            /// <summary>
            /// Delete the named connection.
            /// </summary>
            Delete,
            /// <summary>
            /// Add a new connection with the provided name.
            /// </summary>
            Add
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="action">The action to take.</param>
        /// <param name="name">The name of the connection to apply changes to.</param>
        /// <param name="newName">The new name of the connection providing name changes.</param>
        public ConnectionModificationRequest(UpdateAction action, string name, string newName)
            :base(ConnectionRequestTypes.ModifyConnection)
        {
            Action = action;
            Name = name;
            NewName = newName;
        }
    }
}
