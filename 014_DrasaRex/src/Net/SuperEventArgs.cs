using System;

namespace DrasaRex.Net
{
    /// <summary>
    /// One message received on a connection. A receiver sets Reject when it did not take the
    /// message.
    /// </summary>
    public class SuperEventArgs : EventArgs
    {
        private byte[] fData;
        private SuperConnection fConnection;
        private bool fReject;

        public SuperEventArgs(SuperConnection connection, byte[] data)
        {
            fConnection = connection;
            fData = data;
        }

        public byte[] Data { get { return fData; } }
        public SuperConnection Connection { get { return fConnection; } }
        public bool Reject { get { return fReject; } set { fReject = value; } }
    }
}
