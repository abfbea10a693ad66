/*
 * Event data naming a connection and what happened to it: added, removed, reconnected or closed
 * unexpectedly.
 */
using System;
using DrasaRex.Net;

namespace GenWatchHelper.Net
{
    public class GWTcpClientEventArgs : EventArgs
    {
        #region enums
        public enum ClientActions
        {
            Unknown,
            Added,
            Removed,
            Reconnected,
		    UnexpectedClose
        }
        #endregion

        #region helpers
        /// <summary>
        /// Returns null when the connection's UserData is not a GwSuperClient; reading it while
        /// Connection is null throws.
        /// </summary>
        public GwSuperClient aClient { get { return (Connection.UserData as GwSuperClient); } }
        #endregion

        #region variables
        public ClientActions Action;
        public SuperConnection Connection;
        #endregion

        #region constructor

        public GWTcpClientEventArgs(SuperConnection connection, ClientActions action)
        {
            Action = action;
            Connection = connection;
        }

        #endregion

    }
}
