/*
 * Declares the handler signature shared by every TCPReaderBase event.
 */
namespace TCPReaderLibrary
{
    public delegate void TCPReaderEvent(object sender, TCPReaderEventArgs e);
}
