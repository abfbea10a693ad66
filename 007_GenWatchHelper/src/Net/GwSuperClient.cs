/*
 * Holds bookkeeping for one remote peer: its endpoint as text, a per-instance GUID, session and
 * encryption settings, a filter, a user object, and traffic and heartbeat counters. Disposal
 * releases only the User.
 */
using System;
using System.Net;
using GenWatchBase;

namespace GenWatchHelper.Net
{
    public class GwSuperClient : IDisposable
    {
        #region "Variables"
            private string mIPAddress = string.Empty;
        #endregion

        #region "Properties"
            private string moduleName;
            public string ModuleName
            {
                get
                {
                   return(this.moduleName);
                }
                set
                {
                   this.moduleName = value;
                }
            }

            public string IPAddress
            {
                get { return (this.mIPAddress); }
            }
            
            /// <summary>
            /// A fresh GUID string is generated for every instance when it is created.
            /// </summary>
            public string Guid = System.Guid.NewGuid().ToString();
            public string SessionId = string.Empty;
            public bool Encrypted;

        public TemporaryFilter TempFilter;

        public GwSecurity User;

            private long bytesSent;
            public long BytesSent
            {
                get { return (this.bytesSent); }
                set { this.bytesSent = value; }
            }

            private long bytesSentThisInterval;
            public long BytesSentThisInterval
            {
                get { return (this.bytesSentThisInterval); }
                set { this.bytesSentThisInterval = value; }
            }

            private long bytesReceived;
            public long BytesReceived
            {
                get { return (this.bytesReceived); }
                set { this.bytesReceived = value; }
            }

            private long heartBeats;
            public long HeartBeats
            {
                get
                {
                    return (this.heartBeats);
                }
                set
                {
                    this.heartBeats = value;
                }
            }
        #endregion

        /// <summary>
        /// Builds the address text, then a colon, then the port number. For port 8080 the result
        /// ends in ":8080". IPv6 addresses contain colons of their own, so the port is whatever
        /// follows the last colon.
        /// </summary>
        public GwSuperClient(IPEndPoint remoteEndpoint)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder(remoteEndpoint.Address.ToString());
            s.Append(":");
            s.Append(remoteEndpoint.Port.ToString());
            this.mIPAddress = s.ToString();
        }

        public void Dispose()
        {
            if (this.User != null) this.User.Dispose();
        }
    }
}
