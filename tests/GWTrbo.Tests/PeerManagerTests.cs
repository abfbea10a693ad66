/*
 * Runs a PeerManager against two loopback UdpClients on ports the OS picks, one playing the master
 * and one a repeater peer. StartManager takes a free local port and points the manager at the
 * master's port, and the manager starts registering without being asked, since the first Receive
 * on the master socket already holds its registration request. Each test then keeps to the same
 * order: start the manager, receive what it sends, and answer with SendToManager. Anything the
 * manager passes up lands in dataUp, and Dispose stops the manager and closes both sockets.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using Genesis;
using Genesis.Collections;
using GenWatchHelper;
using GW_Trbo;
using Xunit;

// Tests of several classes reach DPAPI, whose Mono key store is made on first use without a lock, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GWTrbo.Tests
{
    /// <summary>A PeerManager joining a master that the test plays on 127.0.0.1.</summary>
    public class PeerManagerTests : IDisposable
    {
        private const uint GenesisPeerId = 100;
        private const uint MasterPeerId = 1;
        private const uint RepeaterPeerId = 2;
        /// <summary>
        /// Both sockets are bound when the instance is built, so their ports are known before the
        /// manager starts; xUnit builds a new instance for each test, so no sockets are shared.
        /// </summary>
        private readonly UdpClient master = Bind();
        private readonly UdpClient repeater = Bind();
        private ThreadQueue dataUp = new ThreadQueue();
        private PeerManager manager;

        private static UdpClient Bind()
        {
            UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            // With a 15 s receive timeout, a Receive that gets nothing throws a SocketException
            // instead of blocking the test run.
            client.Client.ReceiveTimeout = 15000;
            return client;
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose the port, and disposing the probe frees that port
        /// so the manager can bind it.
        /// </summary>
        private static int FreeUdpPort()
        {
            using (UdpClient probe = Bind())
            {
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
        }

        private int Port(UdpClient client)
        {
            return ((IPEndPoint)client.Client.LocalEndPoint).Port;
        }

        /// <summary>
        /// StartManager sets this before SendToManager needs it, so StartManager must run first in
        /// every test.
        /// </summary>
        private int localPort;

        private void StartManager(string authenticationKey, IP.FirmwareVersion version = IP.FirmwareVersion.R1_7)
        {
            localPort = FreeUdpPort();
            ThreadQueue raw = new ThreadQueue();
            ThreadQueue packetsOut = new ThreadQueue();
            ErrorHandler errors = new ErrorHandler(ref packetsOut, "GW_Trbo");
            // The authentication key goes in DPAPI-encrypted as hex, and an empty key is used by
            // the tests that don't check signing. The version argument is the one test 137 reads
            // back as currentVersion.
            manager = new PeerManager(GenesisPeerId, GenesisPeerId, IPAddress.Loopback, Port(master), localPort, ref dataUp, ref raw, ref packetsOut,
                Ciphers.DpapiEncryptToHexString(authenticationKey), ref errors, TrboConnection.Sources.IPSC, false, 6,
                version, IP.FirmwareVersion.R1_7, false, false, new XNLKey(TrboConnection.Sources.IPSC));
        }

        private void SendToManager(UdpClient from, byte[] bytes)
        {
            // The datagram is sent from the given socket, so the manager sees it arrive from that
            // socket's port, which is the master's or the repeater's.
            from.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, localPort));
        }

        private static byte[] Receive(UdpClient client)
        {
            IPEndPoint from = null;
            // This returns one whole datagram; the sender endpoint is filled in and then ignored.
            return client.Receive(ref from);
        }

        /// <summary>
        /// numPeers is set after construction. A count of 1 leads the manager to ask for the
        /// notification map in the first test, and the signing test uses 0.
        /// </summary>
        private static byte[] MasterRegistrationResponse(ushort peers)
        {
            LE_MASTER_REGISTRATION_RESPONSE response = new LE_MASTER_REGISTRATION_RESPONSE(MasterPeerId,
                new IP.PeerMode(IP.SlotAssignments.NoCallSupport, IP.SlotAssignments.NoCallSupport, IP.SignalingModes.DigitalMode, IP.PeerStatuses.Enabled),
                new IP.PeerService(), IP.FirmwareVersion.R1_7, IP.LinkProtocolSystemID.IPSiteConnect, IP.FirmwareVersion.R1_5, IP.LinkProtocolSystemID.IPSiteConnect);
            response.numPeers = peers;
            return response.Bytes;
        }

        [Fact]
        public void RegistersWithTheMasterAndThenWithEachPeerOfItsMap()
        {
            StartManager(string.Empty);

            byte[] registration = Receive(master);
            Assert.Equal((byte)IP.Opcodes.LE_MASTER_REGISTRATION_REQUEST, registration[0]);
            Assert.Equal(GenesisPeerId, new LE_MASTER_REGISTRATION_REQUEST(registration).i_peerID);

            // Only after the master answers does the manager send its map request, so the order of
            // the two Receives matters.
            SendToManager(master, MasterRegistrationResponse(1));
            byte[] mapRequest = Receive(master);
            Assert.Equal((byte)IP.Opcodes.LE_NOTIFICATION_MAP_REQUEST, mapRequest[0]);

            LE_NOTIFICATION_MAP_BROADCAST map = new LE_NOTIFICATION_MAP_BROADCAST(MasterPeerId);
            map.PeerMap.Add(new MapEntry(0, RepeaterPeerId, IPAddress.Loopback, (ushort)Port(repeater),
                new IP.PeerMode(IP.SlotAssignments.NoCallSupport, IP.SlotAssignments.NoCallSupport, IP.SignalingModes.DigitalMode, IP.PeerStatuses.Enabled)));
            map.mapLength = 11;
            // The map lists the repeater socket's port, and the manager is expected to register
            // directly with the peer at that endpoint.
            SendToManager(master, map.Bytes);

            byte[] peerRegistration = Receive(repeater);
            Assert.Equal((byte)IP.Opcodes.LE_PEER_REGISTRATION_REQUEST, peerRegistration[0]);
            Assert.Equal(GenesisPeerId, new LE_PEER_REGISTRATION_REQUEST(peerRegistration).i_peerID);
            // Peers is read under the manager's own lock, so the check doesn't race the manager's
            // updates.
            lock (manager.PeerListLock)
            {
                Assert.True(manager.Peers.ContainsKey(MasterPeerId));
                Assert.True(manager.Peers.ContainsKey(RepeaterPeerId));
                Assert.Equal(Port(repeater), manager.Peers[RepeaterPeerId].ipEndPoint.Port);
            }
        }

        [Fact]
        public void RegistersWithATenBitFirmwareVersionIntact()
        {
            StartManager(string.Empty, IP.FirmwareVersion.Build2);

            // The version given to StartManager must survive being encoded into the request and
            // parsed back by LE_MASTER_REGISTRATION_REQUEST.
            LE_MASTER_REGISTRATION_REQUEST registration = new LE_MASTER_REGISTRATION_REQUEST(Receive(master));
            Assert.Equal(IP.FirmwareVersion.Build2, registration.currentVersion);
        }

        [Fact]
        public void SignsWhatItSendsAndRefusesWhatIsWronglySigned()
        {
            StartManager("0123456789ABCDEF");
            // the key, left-padded to 20 bytes, signs each packet with HMAC-SHA1 cut to 10 bytes
            byte[] key = new byte[20];
            // The 16-digit hex key is 8 bytes, so it is copied to offset 12 (20 - 8) and leaves 12
            // zero bytes in front.
            new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF }.CopyTo(key, 12);

            byte[] registration = Receive(master);
            // The last 10 bytes are the signature, and the body is everything before them.
            byte[] body = registration.Take(registration.Length - 10).ToArray();
            using (HMACSHA1 hmac = new HMACSHA1(key))
            {
                Assert.Equal(hmac.ComputeHash(body).Take(10).ToArray(), registration.Skip(body.Length).ToArray());
            }

            byte[] response = MasterRegistrationResponse(0);
            // Ten zero bytes stand in for the signature, which won't match the HMAC, so the
            // manager has to refuse the reply.
            SendToManager(master, response.Concat(new byte[10]).ToArray());
            Datagram refused = null;
            // This waits up to 50 times for 100 ms, about 5 s, for an AuthenticationFailed
            // datagram.
            for (int i = 0; i < 50 && refused == null; i++)
            {
                if (dataUp.WaitforCount(100) > 0)
                {
                    refused = dataUp.Dequeue() as Datagram;
                    if (refused.Type != Datagram.Types.AuthenticationFailed)
                    {
                        refused = null; // its own LE packets go up too
                    }
                }
            }
            Assert.NotNull(refused);
            // The refused datagram carries the reply without its 10-byte signature.
            Assert.Equal(response, refused.Data);
        }

        public void Dispose()
        {
            // manager stays null if a test failed before StartManager built it.
            if (manager != null)
            {
                manager.Stop();
            }
            master.Close();
            repeater.Close();
        }
    }
}
