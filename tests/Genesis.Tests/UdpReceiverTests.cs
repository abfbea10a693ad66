/*
 * Tests that UDPReceiver, opened on a loopback port, queues each datagram it receives together
 * with the sender's endpoint, raises PacketReceived once per datagram, and keeps byte and packet
 * counters. The port is found by binding a throwaway client and releasing it. Two datagrams are
 * then sent, and the test polls until both are queued and both events have fired before asserting.
 */
using System.Net;
using System.Net.Sockets;
using Genesis.Net;
using Xunit;

namespace Genesis.Tests
{
    public class UdpReceiverTests
    {
        [Fact]
        public void QueuesDatagramsReceivedOnLoopbackAndCloses()
        {
            int port;
            // Binding to port 0 lets the system pick a free port. The probe is disposed at once so
            // the receiver can bind that same port.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;

            var receiver = new UDPReceiver();
            int events = 0;
            receiver.PacketReceived += (s, e) => events++;
            receiver.Open(new IPEndPoint(IPAddress.Loopback, port));
            using (var sender = new UdpClient())
            {
                sender.Send(new byte[] { 1, 2, 3 }, 3, new IPEndPoint(IPAddress.Loopback, port));
                sender.Send(new byte[] { 4, 5 }, 2, new IPEndPoint(IPAddress.Loopback, port));
                // Polls for at most 100 rounds of WaitforCount(200) plus a 20 ms sleep, stopping
                // early once both datagrams are queued and both events have been counted.
                for (int i = 0; i < 100 && (receiver.Count < 2 || events < 2); i++) { receiver.WaitforCount(200); System.Threading.Thread.Sleep(20); }

                Assert.Equal(2, receiver.Count);
                UPDQueueRecord first = receiver.Dequeue();
                Assert.Equal(new byte[] { 1, 2, 3 }, first.data);
                Assert.Equal(((IPEndPoint)sender.Client.LocalEndPoint).Port, first.endpoint.Port);
                Assert.Equal(new byte[] { 4, 5 }, receiver.Dequeue().data);
                // 5 is the 3 bytes of the first datagram plus the 2 bytes of the second.
                Assert.Equal(5, receiver.ByteCount);
                Assert.Equal(2, receiver.PacketCount);
                Assert.Equal(0, receiver.PacketCount); // the counters restart when read
                Assert.Equal(2, events);
            }
            receiver.Close();
        }
    }
}
