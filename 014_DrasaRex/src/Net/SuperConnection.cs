using System.Net;

namespace DrasaRex.Net
{
    /// <summary>
    /// The far end of a connection, and what its owner keeps with it.
    /// </summary>
    public class SuperConnection
    {
        public IPAddress Address;
        public int Port;
        public object UserData;

        public SuperConnection(IPAddress address, int port)
        {
            Address = address;
            Port = port;
        }
    }
}
