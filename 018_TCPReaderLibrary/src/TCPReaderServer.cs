/*
 * Server variant of the decoder; its constructor runs the base one first, then replaces the
 * default RootName "TCP" with "TCPServer".
 */
using System.ComponentModel.Design;

using DrasaRex;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Net;

namespace TCPReaderLibrary
{
    public class TCPReaderServer : TCPReaderBase
    {
        public const string ServerBaseName = "TCPServer";
        public TCPReaderServer()
        {
            RootName = ServerBaseName;
        }
    }
}
