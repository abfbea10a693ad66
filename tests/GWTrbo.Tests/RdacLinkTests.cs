using Genesis.Collections;
using GW_Trbo;
using Xunit;

namespace GWTrbo.Tests
{
    /// <summary>The RDAC (XNL over IP) link of a repeater peer.</summary>
    public class RdacLinkTests
    {
        [Fact]
        public void AnRdacRequestThatIsNotAcknowledgedIsSentAgain()
        {
            ThreadQueue received = new ThreadQueue();
            ThreadQueue sent = new ThreadQueue();
            ThreadQueue packetsOut = new ThreadQueue();
            XNLDevice device = new XNLDevice("127.0.0.1", 50001u, 1, true, ref received, true, ref sent, ref packetsOut, new PeerIDField(0, 100), new XNLKey(TrboConnection.Sources.IPSC));

            device.Send_XCMP_Version_Info_Request(0);
            byte[] request = ((PeerDatagram)sent.Dequeue()).Data;

            // no XNL ack comes back: the request goes out again once its ack timer runs out
            Assert.True(sent.WaitforCount(3000) > 0);
            Assert.Equal(request, ((PeerDatagram)sent.Dequeue()).Data);
        }
    }
}
