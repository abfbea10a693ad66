/*
 * Declares the delegate type for events that deliver raw received bytes.
 */
namespace TCPReaderLibrary
{
    public class Handlers
    {
        public delegate void TcpDataReceivedEventHandler(object sender,byte [] data);
    }
}
