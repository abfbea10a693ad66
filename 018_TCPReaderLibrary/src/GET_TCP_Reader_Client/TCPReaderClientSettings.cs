using System;
using System.Net;

namespace GET_TCP_Reader_Client
{
    /// <summary>
    /// The title a TCP reader publishes what it reads on: its pipe and the CMAF users of that title.
    /// </summary>
    [Serializable]
    public class TCPPipeSettings
    {
        public string Pipe;
        public DrasaRex.Module.Settings CMAF;
    }

    /// <summary>
    /// One TCP reader client: the endpoint of the server it connects to (LocalEndPoint) and the
    /// pipe it publishes the received bytes on.
    /// </summary>
    [Serializable]
    public class TCPReaderClientSettings
    {
        public IPEndPoint LocalEndPoint;
        public TCPPipeSettings TCPPipe;
    }
}
