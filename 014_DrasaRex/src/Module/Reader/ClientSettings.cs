using System;
using System.Net;

namespace DrasaRex.Module.Reader
{
    /// <summary>
    /// One client of a reader server: the pipe its title is published under, the CMAF users of that
    /// title, and the source address whose data it gets (IPAddress.Any: all).
    /// </summary>
    [Serializable]
    public class ClientSettings
    {
        public string Pipe;
        public Settings CMAF;
        public IPAddress Address = IPAddress.Any;
    }
}
