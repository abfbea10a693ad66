/*
 * Client variant of the decoder; its constructor runs the base one first, then replaces the
 * default RootName "TCP" with "TCPClient".
 */
using System.ComponentModel.Design;

using DrasaRex;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Net;

namespace TCPReaderLibrary
{
    public class TCPReaderClient : TCPReaderBase
    {
        public const string ClientBaseName = "TCPClient";
        public TCPReaderClient()
        {
            RootName = ClientBaseName;
        }
    }
}
