/*
 * Runs repeater peer links over one UDP socket. A receive thread reads each datagram, checks and
 * strips a 10-byte signature for peers that use authentication, copies the raw bytes out, and
 * dispatches on the first opcode byte to handlers that update the matching Peer and queue replies
 * on PeerOut. A send thread drains PeerOut, appends signatures, sends, and reports each payload
 * upward. Peers sit in a SortedPeerList guarded by PeerListLock, starting with a placeholder
 * master under key 0 that the master registration response replaces, and the send thread prunes
 * deregistered peers once a minute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GenWatchPacketClasses;
using GenWatchHelper;
using Collections = Genesis.Collections;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Security;
using System.Reflection;
using Genesis;

namespace GW_Trbo
{
    /// <summary>
    /// Owns the UDP socket, the two worker threads and the peer list. Construction starts
    /// everything, and Stop must be called to shut it down, since Dispose only wipes the stored
    /// authentication code.
    /// </summary>
    public class PeerManager : IDisposable
    {
        public delegate void RSSIChangedHandler(object sender, uint peerid);

        public delegate void DiagEventHandler(object sender, XCMP.alarm_data_with_peer_id e);

        public delegate void PeerConnectionStatusChangedHandler(object sender, PeerListChangedEventArgs e);

        /// <summary>
        /// Marker meaning "no known peer" in the send thread. The target identifier starts at this
        /// value and, if no peer matches the destination endpoint, is replaced by a zero identifier
        /// before the sent payload is reported upward.
        /// </summary>
        public const uint NULL_PEER_ID = 16777215u;

        /// <summary>
        /// Serializes use of udpc between the receive and send threads. The receive thread holds it
        /// while polling, reading and dispatching a packet, so a send waits until that packet's
        /// handler has returned.
        /// </summary>
        private object udpcLock = new object();

        /// <summary>
        /// Guards Peers for every lookup, insert and removal, and is public so outside code
        /// enumerating Peers can take the same lock. Some handlers call methods that take it again
        /// while already holding it, which the re-entrant C# lock allows on the same thread.
        /// </summary>
        public object PeerListLock = new object();

        /// <summary>
        /// Newest and oldest wireline protocol versions, both 1, handed to every Peer constructed
        /// here.
        /// </summary>
        public readonly  WirelineProtocolVersion NEWEST_WIRELINE_PROTOCOL_VERSION = new WirelineProtocolVersion(1);

        public readonly WirelineProtocolVersion OLDEST_WIRELINE_PROTOCOL_VERSION = new WirelineProtocolVersion(1);

        /// <summary>
        /// Holds the padded authentication code in encrypted form. It is read only through
        /// AuthCode, which decrypts it on each access.
        /// </summary>
        private System.Security.SecureString _authcode = new System.Security.SecureString();

        /// <summary>
        /// Per-site rest channel status and its UTC update time, both indexed by the source peer's
        /// SiteID, so a SiteID must be below 100 to be stored.
        /// </summary>
        public DateTime[] WirelineRestChannelStatusLastUpdateUtc = new DateTime[100];

        public WL_CHNL_STATUS.ChannelStatuses[] WirelineRestChannelStatus = new WL_CHNL_STATUS.ChannelStatuses[100];


        /// <summary>
        /// Set true by the receive thread after any non-empty datagram, including one from an
        /// endpoint not in Peers, and reset only by Stop.
        /// </summary>
        public bool dataReceived;

        /// <summary>
        /// True when a non-empty code was set. It decides whether GenesisPeer advertises
        /// authentication, whether outgoing non-call-control packets get a signature, and whether
        /// failed incoming signatures are rejected.
        /// </summary>
        private bool _usesAuthKey;

        private XNLKey Key;

        private TrboConnection.Sources ConnectionType;

        private bool RDACOnlyConnection;

        private bool UseWirelineInterface;

        private bool ConnectToSatellites;

        /// <summary>
        /// Passed unchanged to every Peer created here.
        /// </summary>
        public int FirewallTimer;

        private IP.FirmwareVersion CurrentGenesisFirmwareVersion;

        private IP.FirmwareVersion OldestGenesisFirmwareVersion;

        /// <summary>
        /// Peer ID of the master, set when a master registration response arrives.
        /// </summary>
        public uint MasterPeerID;

        /// <summary>
        /// Queue for settings-change TriggerPackets, also handed to GenesisPeer. When it is null,
        /// settings changes are only logged.
        /// </summary>
        private Collections.ThreadQueue GenericPacketsOut;

        /// <summary>
        /// Loaded once by InitializeWirelineKeys. The ID is appended to every outgoing CALL_CONTROL
        /// packet, and the vendor key forms the first part of the HMAC key for that packet's
        /// signature.
        /// </summary>
        private byte[] WirelineAuthenticationId;

        private byte[] WirelineVendorKey;

        public GenWatchHelper.ErrorHandler ErrorHandler;

        /// <summary>
        /// Peers keyed by SiteAndPeerID and also looked up by endpoint string for incoming and
        /// outgoing packets. Access it only under PeerListLock.
        /// </summary>
        public SortedPeerList Peers;

        private bool PeerDataInThreadShouldRun;

        private bool PeerDataOutThreadShouldRun;

        private Thread PeerDataInThread;

        private Thread PeerDataOutThread;

        /// <summary>
        /// Outgoing datagrams, queued by the handlers here and by each Peer, which receives the
        /// queue by ref. Only the send thread drains it, and that thread adds the signatures.
        /// </summary>
        private Collections.ThreadQueue PeerOut;

        /// <summary>
        /// Upward queue. It carries received datagrams with unrecognised opcodes,
        /// LinkControlDatagram copies of link-control packets sent and received, and
        /// authentication-failure notices.
        /// </summary>
        private Collections.ThreadQueue DataUp;

        /// <summary>
        /// Receives a separate copy of every accepted incoming datagram, already stripped of its
        /// signature, before the packet is dispatched.
        /// </summary>
        private Collections.ThreadQueue rawDataQ;

        private UdpClient udpc;

        public bool AllTrunksBusyStarted;
        public DateTime AllTrunksBusyStartDT;

        /// <summary>
        /// Describes this application as a peer: its own peer ID, radio ID, mode, services and
        /// firmware range. It is the source of every reply built here and is shared by ref with
        /// every Peer.
        /// </summary>
        public BasePeer GenesisPeer;

        /// <summary>
        /// Capacity Plus reports busy when CheckForFreeCapPlusChannels finds nothing free, and
        /// Linked Capacity Plus is never reported busy. For other types, a slot counts busy when
        /// any enabled repeater assigned to multi-site call support on that slot is in
        /// ActiveRepeat. The result is true only when both slots are busy: one repeater active on
        /// slot 1 with nothing active on slot 2 gives false.
        /// </summary>
        public bool AllTrunksBusy
        {
            get
            {
                if (ConnectionType == TrboConnection.Sources.CapacityPlus)
                {
                    return !CheckForFreeCapPlusChannels();
                }
                if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return false;
                }
                bool slot1Busy = false;
                bool slot2Busy = false;
                lock (PeerListLock)
                {
                    foreach (Peer peer in Peers.Values)
                    {
                        if (!peer.IsEnabledRepeater())
                        {
                            continue;
                        }
                        // Only slots assigned to MultiSiteCallSupport are considered, so a
                        // repeater with any other slot assignment never makes that slot busy.
                        if (peer.ModeAndServices.Slot1Assignment == IP.SlotAssignments.MultiSiteCallSupport)
                        {
                            slot1Busy = (slot1Busy || peer.Channels[0].Status == RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.ActiveRepeat);
                        }
                        if (peer.ModeAndServices.Slot2Assignment == IP.SlotAssignments.MultiSiteCallSupport)
                        {
                            slot2Busy = (slot2Busy || peer.Channels[1].Status == RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.ActiveRepeat);
                        }
                    }
                }
                if (slot1Busy)
                {
                    return slot2Busy;
                }
                return false;
            }
        }

        public bool DataReceived => dataReceived;

        /// <summary>
        /// Decrypts the stored secure string on every read, so callers get a fresh plain string
        /// each time.
        /// </summary>
        private string AuthCode
        {
            get
            {
                return Genesis.Ciphers.DecryptString(_authcode);
            }
            // Destroys the previous secure string, removes spaces, left-pads with '0' to 40
            // characters and stores the result encrypted. For example, "12 34" becomes 36 zeros
            // followed by "1234"; a code already 40 or more characters long is kept without
            // padding.
            set
            {
                Genesis.Ciphers.DestroySecureString(_authcode);
                _usesAuthKey = !string.IsNullOrEmpty(value);
                StringBuilder stringBuilder = new StringBuilder();
                string code = value.Replace(" ", string.Empty);
                int length = code.Length;
                while (stringBuilder.Length + length < 40)
                {
                    stringBuilder.Append("0");
                }
                stringBuilder.Append(code);
                _authcode = Genesis.Ciphers.EncryptString(stringBuilder.ToString());
            }
        }

        public event DiagEventHandler DiagReceived;

        public event PeerConnectionStatusChangedHandler PeerConnectionStatusChanged;


        /// <summary>
        /// Construction order matters. AuthCode is set first because _usesAuthKey feeds
        /// CreateGenesisPeer and the placeholder peer. GenesisPeer and PeerOut must exist before
        /// AddPlaceholderMaster passes them by ref, and the socket must be bound before the threads
        /// start reading it. The authKey argument is hex text that is converted and decrypted
        /// before use.
        /// </summary>
        public PeerManager(uint pid, uint rid, System.Net.IPAddress address, int port, int localPort, ref Genesis.Collections.ThreadQueue dup, ref Genesis.Collections.ThreadQueue rawq, ref Genesis.Collections.ThreadQueue gpo, string authKey, 
            ref GenWatchHelper.ErrorHandler eh, TrboConnection.Sources source, bool rdacOnly, int firewalltimer, IP.FirmwareVersion currentGenesisFirmware, IP.FirmwareVersion oldestGenesisFirmware, bool useWireline, bool satellites, XNLKey key)
        {
            //Decrypt the authcode that was passed in
            AuthCode = Genesis.Ciphers.DpapiDecryptString(Genesis.Ciphers.HexStringToCharacterString(authKey));
            //setup other variables
            InitializeWirelineKeys();
            Key = key;
            ConnectionType = source;
            Peers = new SortedPeerList();
            RDACOnlyConnection = rdacOnly;
            UseWirelineInterface = useWireline;
            ConnectToSatellites = satellites;
            FirewallTimer = firewalltimer;
            CurrentGenesisFirmwareVersion = currentGenesisFirmware;
            OldestGenesisFirmwareVersion = oldestGenesisFirmware;
            ErrorHandler = eh;
            CreateGenesisPeer(pid, rid, ref gpo, _usesAuthKey, ref eh);
            //create the UDP socket
            udpc = new System.Net.Sockets.UdpClient(localPort);
            GenericPacketsOut = gpo;
            DataUp = dup;
            rawDataQ = rawq;
            PeerOut = new Genesis.Collections.ThreadQueue();
            AddPlaceholderMaster(address, port, _usesAuthKey);
            StartPeerDataThreads();
        }

        /// <summary>
        /// Only wipes the stored code; the worker threads and the socket keep running until Stop is
        /// called.
        /// </summary>
        public void Dispose()
        {
            if (_authcode != null)
            {
                Genesis.Ciphers.DestroySecureString(_authcode);
                _authcode = null;
            }
        }

        /// <summary>
        /// Each run flag is set before its thread starts, so the loop sees true on entry; Stop
        /// clears the flags.
        /// </summary>
        private void StartPeerDataThreads()
        {
            PeerDataInThread = new System.Threading.Thread(ProcessPeerDataInExecute);
            PeerDataInThreadShouldRun = true;
            PeerDataInThread.Start();
            PeerDataOutThread = new System.Threading.Thread(ProcessPeerDataOutExecute);
            PeerDataOutThreadShouldRun = true;
            PeerDataOutThread.Start();
        }

        /// <summary>
        /// Creates the first peer under key 0 at the configured address, marked as master, so
        /// registration can begin before the master's real ID is known.
        /// ProcessMasterRegistrationResponse later removes key 0 and files the responding Peer
        /// under its real SiteAndPeerID.
        /// </summary>
        private void AddPlaceholderMaster(System.Net.IPAddress address, int port, bool usesAuthKey)
        {
            lock (PeerListLock)
            {
                //Adds a peer at index 0, which will temporarily be the master until something is received from a repeater
                Peer peer = new Peer(0u, true, new System.Net.IPEndPoint(address, port), ref GenesisPeer, ref PeerOut,
                    ConnectionType, usesAuthKey, RDACOnlyConnection, FirewallTimer, CurrentGenesisFirmwareVersion,
                    OldestGenesisFirmwareVersion, NEWEST_WIRELINE_PROTOCOL_VERSION, OLDEST_WIRELINE_PROTOCOL_VERSION,
                    UseWirelineInterface, Key);
                // Every peer's status-change event is forwarded through
                // sourcePeer_PeerConnectionStatusChanged, so subscribers attach only to this
                // manager.
                peer.PeerConnectionStatusChanged += sourcePeer_PeerConnectionStatusChanged;
                Peers.AddNew(0u, peer);
                Peers[0u].Start();
            }
        }

        /// <summary>
        /// Builds the local peer descriptor from the connection type. Linked Capacity Plus uses the
        /// V3 mode and service layouts; other types use the older layouts with no call support on
        /// either slot, in digital mode. Both firmware bounds carry the link protocol system ID for
        /// Capacity Plus, Linked Capacity Plus or IP Site Connect. The services advertise
        /// authentication when usesAuthKey is true.
        /// </summary>
        private void CreateGenesisPeer(uint pid, uint rid, ref Genesis.Collections.ThreadQueue gpo, bool usesAuthKey, ref GenWatchHelper.ErrorHandler eh)
        {
            GenesisPeer = new BasePeer();
            GenesisPeer.ModeAndServices = new PeerModeAndServices(ConnectionType);
            GenesisPeer.PeerIdentifier.PeerID = pid;
            GenesisPeer.RadioId = rid;
            IP.SlotAssignments slotAssignments = IP.SlotAssignments.NoCallSupport;
            if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                GenesisPeer.ModeAndServices.PeerModeBytes = new IP.PeerModeV3(IP.SlotAssignmentsLCP.NoCallSupport, IP.SlotAssignmentsLCP.NoCallSupport, IP.PeerStatuses.Enabled, false, true, true, false, false, false, ConnectToSatellites, false).Bytes;
            }
            else
            {
                GenesisPeer.ModeAndServices.PeerModeBytes = new IP.PeerMode(slotAssignments, slotAssignments, IP.SignalingModes.DigitalMode, IP.PeerStatuses.Enabled).Bytes;
            }
            GenesisPeer.AcceptedFirmwareVersion = CurrentGenesisFirmwareVersion;
            GenesisPeer.OldestFirmwareVersion = OldestGenesisFirmwareVersion;
            if (ConnectionType == TrboConnection.Sources.CapacityPlus)
            {
                GenesisPeer.acceptedVersionConnType = IP.LinkProtocolSystemID.CapacityPlus;
                GenesisPeer.oldestVersionConnType = IP.LinkProtocolSystemID.CapacityPlus;
            }
            else if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                GenesisPeer.acceptedVersionConnType = IP.LinkProtocolSystemID.LinkedCapacityPlus;
                GenesisPeer.oldestVersionConnType = IP.LinkProtocolSystemID.LinkedCapacityPlus;
            }
            else
            {
                GenesisPeer.acceptedVersionConnType = IP.LinkProtocolSystemID.IPSiteConnect;
                GenesisPeer.oldestVersionConnType = IP.LinkProtocolSystemID.IPSiteConnect;
            }
            
            if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                // For Linked Capacity Plus, the services are built directly, with one flag taken
                // as the negation of RDACOnlyConnection. Other types get services from
                // Peer.GetPeerServices for the accepted firmware.
                GenesisPeer.ModeAndServices.PeerServicesBytes = new IP.PeerServiceV3(false, false, false, !RDACOnlyConnection, usesAuthKey, false, false, false, IP.MnisStatuses.Normal, false, false, false, false).Bytes;
            }
            else
            {
                GenesisPeer.ModeAndServices.PeerServicesBytes = Peer.GetPeerServices(ConnectionType, GenesisPeer.AcceptedFirmwareVersion, usesAuthKey, RDACOnlyConnection).Bytes;
            }
            GenesisPeer.ErrorHandler = eh;
            GenesisPeer.GenericPacketsOut = gpo;
        }

        /// <summary>
        /// Starts every peer currently in the list. The constructor has already started the
        /// placeholder.
        /// </summary>
        public void Start()
        {
            lock (PeerListLock)
            {
                foreach (Peer peer in Peers.Values)
                {
                    peer.Start();
                }
            }
        }

        /// <summary>
        /// Shutdown proceeds in a fixed order. Masters are deregistered first and the other peers
        /// 50 ms later. The send thread keeps running through both passes and pauses and is stopped
        /// only afterwards, followed by the receive thread. Finally each peer is stopped and
        /// removed with notification, and the socket is closed.
        /// </summary>
        public void Stop()
        {
            dataReceived = false;
            lock (PeerListLock)
            {
                foreach (Peer peer in Peers.Values)
                {
                    if (peer.isMaster)
                    {
                        peer.Deregister();
                    }
                }
            }
            Thread.Sleep(50);
            lock (PeerListLock)
            {
                foreach (Peer peer in Peers.Values)
                {
                    if (!peer.isMaster)
                    {
                        peer.Deregister();
                    }
                }
            }
            Thread.Sleep(50);
            PeerDataOutThreadShouldRun = false;
            if (PeerDataOutThread != null)
            {
                GWCommon.AbortThread(PeerDataOutThread, ref PeerDataOutThreadShouldRun);
            }
            if (PeerDataInThread != null)
            {
                GWCommon.AbortThread(PeerDataInThread, ref PeerDataInThreadShouldRun);
            }
            Thread.Sleep(50);
            lock (PeerListLock)
            {
                // Always removes index 0 until the list is empty, stopping each peer before it is
                // removed.
                while (Peers.Count > 0)
                {
                    Peers.Values[0].Stop();
                    Peers.RemoveAtAndNotify(0);
                }
            }
            udpc.Close();
        }

        /// <summary>
        /// Hands rawDataQ its own list of the bytes, then dispatches the datagram by opcode.
        /// </summary>
        public void ProcessPeerDataInPacket(Datagram d)
        {
            DataPacketObject dataPacketObject = new DataPacketObject();
            dataPacketObject.Buffer = new List<byte>(d.Data);
            rawDataQ.Enqueue(dataPacketObject);
            ProcessMultiSitePacket(d);
        }

        /// <summary>
        /// Receive loop. It polls udpc.Available under udpcLock and sleeps 10 ms outside the lock
        /// when nothing is waiting, which gives the send thread a chance at the socket. Any
        /// exception other than the two caught around Receive is logged and ends the loop for good.
        /// </summary>
        public void ProcessPeerDataInExecute()
        {
            try
            {
                while (PeerDataInThreadShouldRun)
                {
                    bool idle = false;
                    lock (udpcLock)
                    {
                        if (udpc.Available > 0)
                        {
                            // A zero-port endpoint of the any-address family; Receive overwrites
                            // it with the sender's endpoint.
                            System.Net.IPEndPoint remoteEP = new System.Net.IPEndPoint(NetHelper.GetAnyIPAddress(GenWatchSettings.IPv6Capable()), 0);
                            List<byte> received = new List<byte>();
                            try
                            {
                                // If Receive throws, the list stays empty and the check below
                                // skips the packet after logging.
                                received.AddRange(udpc.Receive(ref remoteEP));
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                string notes = string.Format("A network error occurred when attempting to receive data from IP endpoint {0}:{1}.", (remoteEP != null) ? remoteEP.Address.ToString() : "Unknown", (remoteEP != null) ? remoteEP.Port.ToString() : "Unknown");
                                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "SocketException on Receive", ex, notes, SysLogPacket.SysLogLevels.ERROR);
                            }
                            catch (ObjectDisposedException ex)
                            {
                                string notes = string.Format("An ObjectDisposedException occurred when attempting to receive data from IP endpoint {0}:{1}.", (remoteEP != null) ? remoteEP.Address.ToString() : "Unknown", (remoteEP != null) ? remoteEP.Port.ToString() : "Unknown");
                                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "ObjectDisposedException on Receive", ex, notes, SysLogPacket.SysLogLevels.ERROR);
                            }
                            // Datagrams from endpoints not found in Peers are dropped, but they
                            // still set dataReceived.
                            if (remoteEP != null && received.Count > 0)
                            {
                                byte[] data = received.ToArray();
                                Peer peer = null;
                                lock (PeerListLock)
                                {
                                    peer = Peers.GetPeerByIpEndPoint(remoteEP.ToString());
                                }
                                if (peer != null)
                                {
                                    bool authenticated = true;
                                    // When the sending peer uses authentication, the last 10 bytes
                                    // are its signature over everything before them, and a packet
                                    // shorter than 10 bytes fails. The signature is recomputed by
                                    // GetAuthenticationFor without byte swapping. All ten bytes
                                    // are compared by OR-ing their XORs, so the loop never stops
                                    // early at a mismatch.
                                    if (peer.ModeAndServices.Auth)
                                    {
                                        int count = received.Count;
                                        if (count < 10)
                                        {
                                            authenticated = false;
                                        }
                                        else
                                        {
                                            byte[] receivedSignature = received.GetRange(count - 10, 10).ToArray();
                                            byte[] signedData = received.GetRange(0, count - 10).ToArray();
                                            byte[] expectedSignature = GetAuthenticationFor(signedData, false);
                                            int diff = 0;
                                            for (int i = 0; i < 10; i++)
                                            {
                                                diff |= expectedSignature[i] ^ receivedSignature[i];
                                            }
                                            authenticated = (diff == 0);
                                            // From here on the payload has the signature removed,
                                            // whether or not the check passed.
                                            data = signedData;
                                        }
                                    }
                                    // The packet is dispatched when this manager has no code or
                                    // the check passed. Otherwise an authentication-failed
                                    // datagram carrying the unsigned data goes up DataUp and no
                                    // handler runs.
                                    if (!_usesAuthKey || authenticated)
                                    {
                                        ProcessPeerDataInPacket(new Datagram(data, peer.PeerIdentifier));
                                    }
                                    else
                                    {
                                        DataUp.Enqueue(Datagram.CreateAuthenticationFailedDatagram(peer.PeerIdentifier, data));
                                    }
                                }
                                dataReceived = true;
                            }
                        }
                        else
                        {
                            idle = true;
                        }
                    }
                    if (idle)
                    {
                        Thread.Sleep(10);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "GW_Trbo.PeerManager", ex, string.Empty, SysLogPacket.SysLogLevels.ERROR);
            }
        }

        /// <summary>
        /// Send loop. It drains PeerOut, signs each packet, sends it under udpcLock, and reports
        /// the unsigned payload upward as a LinkControlDatagram from GenesisPeer to the destination
        /// peer. Between drains it checks whether the minute has changed and, if so, prunes
        /// deregistered peers.
        /// </summary>
        public void ProcessPeerDataOutExecute()
        {
            try
            {
                int lastCleanupMinute = DateTime.Now.Minute;
                while (PeerDataOutThreadShouldRun)
                {
                    while (PeerOut.WaitforCount(10) > 0)
                    {
                        PeerDatagram peerDatagram = PeerOut.Dequeue() as PeerDatagram;
                        List<byte> packet = new List<byte>();
                        packet.AddRange(peerDatagram.Data);
                        // Defaults to NULL_PEER_ID, so a datagram to an endpoint not in Peers is
                        // reported upward with a zero target identifier.
                        PeerIDField peerIDField = new PeerIDField(0, NULL_PEER_ID);
                        lock (PeerListLock)
                        {
                            System.Net.IPEndPoint ipep = new System.Net.IPEndPoint(peerDatagram.IPAddress, (int)peerDatagram.Port);
                            Peer peerByIpEndPoint = Peers.GetPeerByIpEndPoint(ipep.ToString());
                            if (peerByIpEndPoint != null)
                            {
                                peerIDField = peerByIpEndPoint.PeerIdentifier;
                            }
                        }
                        // Call-control packets always get the wireline authentication ID and a
                        // 10-byte wireline signature, whatever _usesAuthKey is. Other packets get
                        // the GetAuthenticationFor signature only when a code is set. Either
                        // signature is computed over the original payload only, not over the
                        // appended ID.
                        if (peerDatagram.Data[0] == (byte)IP.Opcodes.CALL_CONTROL)
                        {
                            packet.AddRange(WirelineAuthenticationId);
                            packet.AddRange(GetWirelineAuthenticationSignature(peerDatagram.Data, WirelineVendorKey, AuthCode).ToArray());
                        }
                        else if (_usesAuthKey)
                        {
                            packet.AddRange(GetAuthenticationFor(peerDatagram.Data, false).ToArray());
                        }
                        byte[] sendBuffer = packet.ToArray();
                        try
                        {
                            lock (udpcLock)
                            {
                                udpc.Send(sendBuffer, sendBuffer.Length, new System.Net.IPEndPoint(peerDatagram.IPAddress, (int)peerDatagram.Port));
                            }
                            // The upward copy is made only after the send succeeds. A
                            // SocketException is logged with the endpoint and peer ID, and the
                            // packet is dropped.
                            PeerIDField targetPeerIdentifier = (peerIDField.PeerID != NULL_PEER_ID) ? peerIDField : new PeerIDField(0, 0u);
                            DataUp.Enqueue(new LinkControlDatagram(peerDatagram.Data, GenesisPeer.PeerIdentifier, targetPeerIdentifier));
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            string notes = string.Format("A network error occurred when attempting to send data to IP endpoint {0}:{1} ({2}Peer ID {3}).", peerDatagram.IPAddress.ToString(), peerDatagram.Port.ToString(), (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus) ? ("Site ID " + peerIDField.SiteID + ", ") : string.Empty, peerIDField.PeerID);
                            ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "SocketException on Send", ex, notes, SysLogPacket.SysLogLevels.ERROR);
                        }
                    }
                    // Cleanup runs at most once per change of DateTime.Now.Minute, for example on
                    // the first pass after minute 4 becomes minute 5. Deregistered peers are
                    // removed, and i-- keeps the index on the element that slid into the freed
                    // slot.
                    if (DateTime.Now.Minute != lastCleanupMinute)
                    {
                        List<uint> parentVotingPeerIds = new List<uint>();
                        lock (PeerListLock)
                        {
                            for (int i = 0; i < Peers.Count; i++)
                            {
                                if (Peers.Values[i].LEState == Peer.LEStates.Deregistered)
                                {
                                    // Records each satellite's parent voting peer once, so each
                                    // parent is asked only once below even if several of its
                                    // satellites were removed.
                                    if (Peers.Values[i].IsSatellite && !parentVotingPeerIds.Contains(Peers.Values[i].ParentVotingPeerId.SiteAndPeerID))
                                    {
                                        parentVotingPeerIds.Add(Peers.Values[i].ParentVotingPeerId.SiteAndPeerID);
                                    }
                                    Peers.RemoveAtNew(i--);
                                }
                            }
                            lastCleanupMinute = DateTime.Now.Minute;
                        }
                        // When satellites are wanted, each recorded parent still in the list is
                        // asked for a fresh voting map. The map's handler re-adds any satellite
                        // entries the list no longer holds.
                        if (ConnectToSatellites)
                        {
                            for (int j = 0; j < parentVotingPeerIds.Count; j++)
                            {
                                if (Peers.ContainsKey(parentVotingPeerIds[j]))
                                {
                                    RequestVotingMap(Peers[parentVotingPeerIds[j]]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "GW_Trbo.PeerManager", ex, string.Empty, SysLogPacket.SysLogLevels.ERROR);
            }
        }

        /// <summary>
        /// Computes HMAC-SHA1 by hand. The hex code, normally 20 bytes after the 40-character
        /// padding, is zero-filled to the 64-byte block and XORed with 0x36 for the inner pad and
        /// 0x5C for the outer pad. The outer hash covers the outer pad plus the inner digest, and
        /// only the first 10 of its 20 bytes are returned. With swapByteOrder, the inner digest and
        /// the final digest are each reversed in 4-byte groups.
        /// </summary>
        public byte[] GetAuthenticationFor(byte[] bytes, bool swapByteOrder)
        {
            ushort blockSize = 64;
            List<byte> key = new List<byte>();
            key.AddRange(HexStringConverter.ToByteArray(AuthCode));
            while (key.Count < blockSize)
            {
                key.Add(0);
            }
            List<byte> message = new List<byte>();
            message.AddRange(bytes);
            List<byte> innerPad = new List<byte>();
            List<byte> outerPad = new List<byte>();
            for (int i = 0; i < blockSize; i++)
            {
                innerPad.Add(54);
                outerPad.Add(92);
            }
            List<byte> keyCopy = new List<byte>();
            keyCopy.AddRange(key);
            for (int j = 0; j < blockSize; j++)
            {
                innerPad[j] ^= keyCopy[j];
                outerPad[j] ^= keyCopy[j];
            }
            List<byte> innerInput = new List<byte>();
            innerInput.AddRange(innerPad);
            innerInput.AddRange(message);
            using (SHA1 sha1 = new SHA1CryptoServiceProvider())
            {
                byte[] hash = sha1.ComputeHash(innerInput.ToArray());
                if (swapByteOrder)
                {
                    hash = ModifyByteOrderAtInterval(hash, 4);
                }
                List<byte> outerInput = new List<byte>();
                outerInput.AddRange(outerPad);
                outerInput.AddRange(hash);
                hash = sha1.ComputeHash(outerInput.ToArray());
                byte[] digest = (!swapByteOrder) ? hash : ModifyByteOrderAtInterval(hash, 4);
                List<byte> signature = new List<byte>();
                for (int k = 0; k < 10; k++)
                {
                    signature.Add(digest[k]);
                }
                return signature.ToArray();
            }
        }

        /// <summary>
        /// Uses the framework HMACSHA1. The key is the vendor key followed by the code fitted to
        /// exactly 20 bytes, and the first 10 bytes of the 20-byte hash are returned. The method is
        /// static, so it depends only on its arguments.
        /// </summary>
        public static byte[] GetWirelineAuthenticationSignature(byte[] bytes, byte[] wirelineVendorKey, string authCode)
        {
            byte[] authCodeBytes = TrimOrPadAuthKeyToArraySize(authCode, 20);
            byte[] key = CreateWirelineAuthenticationKey(wirelineVendorKey, authCodeBytes);
            byte[] hash;
            using (HMACSHA1 hmac = new HMACSHA1(key))
            {
                hash = hmac.ComputeHash(bytes);
            }
            byte[] signature = new byte[10];
            for (int i = 0; i < 10; i++)
            {
                signature[i] = hash[i];
            }
            return signature;
        }

        /// <summary>
        /// Converts the hex code to bytes and right-aligns it in a fixed-size array. Shorter input
        /// is left-padded with zero bytes: 2 bytes land at indexes 18 and 19 of 20. Longer input
        /// keeps only its last authKeyLength bytes, so a 22-byte input drops its first 2.
        /// </summary>
        private static byte[] TrimOrPadAuthKeyToArraySize(string authCode, int authKeyLength)
        {
            byte[] byteArray = HexStringConverter.ToByteArray(authCode);
            byte[] authKey = new byte[authKeyLength];
            if (byteArray.Length <= authKeyLength)
            {
                byteArray.CopyTo(authKey, authKeyLength - byteArray.Length);
            }
            else
            {
                Array.Copy(byteArray, byteArray.Length - authKeyLength, authKey, 0, authKeyLength);
            }
            return authKey;
        }

        /// <summary>
        /// Concatenates the vendor key and then the code bytes; the key length is the sum of the
        /// two lengths.
        /// </summary>
        private static byte[] CreateWirelineAuthenticationKey(byte[] wirelineVendorKey, byte[] authKey)
        {
            byte[] key = new byte[wirelineVendorKey.Length + authKey.Length];
            wirelineVendorKey.CopyTo(key, 0);
            authKey.CopyTo(key, wirelineVendorKey.Length);
            return key;
        }

        /// <summary>
        /// Reverses the order within each complete group of interval bytes. For example,
        /// 1,2,3,4,5,6,7,8 with interval 4 gives 4,3,2,1,8,7,6,5. Bytes after the last complete
        /// group are dropped, which does not happen for a 20-byte SHA-1 digest with interval 4.
        /// </summary>
        private byte[] ModifyByteOrderAtInterval(byte[] bytes, int interval)
        {
            List<byte> result = new List<byte>();
            int groupCount = bytes.Length / interval;
            for (int i = 0; i < groupCount; i++)
            {
                List<byte> group = new List<byte>();
                for (int j = 0; j < interval; j++)
                {
                    group.Add(bytes[i * interval + j]);
                }
                group.Reverse();
                result.AddRange(group);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Reports a received link-control packet upward with the remote peer as source and
        /// GenesisPeer as target, the reverse direction of the send thread's copies.
        /// </summary>
        private void PassLinkControlDatagramToIPConn(byte[] data, PeerIDField peerId)
        {
            DataUp.Enqueue(new LinkControlDatagram(data, peerId, GenesisPeer.PeerIdentifier));
        }

        /// <summary>
        /// Handles only packets whose source key is in Peers; the first byte is read as the opcode.
        /// Linked Capacity Plus uses the V3 handler wherever one exists, while the registration,
        /// deregistration response and XCMP/XNL handlers are shared. Unrecognised opcodes mark the
        /// peer Established and pass the datagram up DataUp unchanged.
        /// </summary>
        private void ProcessMultiSitePacket(Datagram datagram)
        {
            Genesis.BitProcessor bitProcessor = new Genesis.BitProcessor(datagram.Data, false);
            Peer peer = null;
            lock (PeerListLock)
            {
                if (Peers.ContainsKey(datagram.SourceID.SiteAndPeerID))
                {
                    peer = Peers[datagram.SourceID.SiteAndPeerID];
                }
                else
                {
                    return;
                }
            }
            switch ((IP.Opcodes)bitProcessor.GetByte())
            {
                case IP.Opcodes.LE_DEREGISTRATION_REQUEST:
                    if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                    {
                        ProcessDeregistrationRequestV3(datagram, peer);
                    }
                    else
                    {
                        ProcessDeregistrationRequest(datagram, peer);
                    }
                    break;
                case IP.Opcodes.LE_DEREGISTRATION_RESPONSE:
                    ProcessDeregistrationResponse(datagram, peer);
                    break;
                case IP.Opcodes.LE_MASTER_KEEP_ALIVE_RESPONSE:
                    if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                    {
                        ProcessMasterKeepAliveResponseV3(datagram, peer);
                    }
                    else
                    {
                        ProcessMasterKeepAliveResponse(datagram, peer);
                    }
                    break;
                case IP.Opcodes.LE_MASTER_REGISTRATION_RESPONSE:
                    if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                    {
                        ProcessMasterRegistrationResponseV3(datagram, peer);
                    }
                    else
                    {
                        ProcessMasterRegistrationResponse(datagram, peer);
                    }
                    break;
                case IP.Opcodes.LE_NOTIFICATION_MAP_BROADCAST:
                    if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                    {
                        ProcessNotificationMapBroadcastV3(datagram, peer);
                    }
                    else
                    {
                        ProcessNotificationMapBroadcast(datagram, peer);
                    }
                    break;
                case IP.Opcodes.LE_PEER_KEEP_ALIVE_REQUEST:
                    if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                    {
                        ProcessPeerKeepAliveRequestV3(datagram, peer);
                    }
                    else
                    {
                        ProcessPeerKeepAliveRequest(datagram, peer);
                    }
                    break;
                case IP.Opcodes.LE_PEER_KEEP_ALIVE_RESPONSE:
                    if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                    {
                        ProcessPeerKeepAliveResponseV3(datagram, peer);
                    }
                    else
                    {
                        ProcessPeerKeepAliveResponse(datagram, peer);
                    }
                    break;
                case IP.Opcodes.LE_PEER_REGISTRATION_REQUEST:
                    ProcessPeerRegistrationRequest(datagram, peer);
                    break;
                case IP.Opcodes.LE_PEER_REGISTRATION_RESPONSE:
                    ProcessPeerRegistrationResponse(datagram, peer);
                    break;
                case IP.Opcodes.LE_DIGITALVOTING_MAP_BROADCAST:
                    if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                    {
                        ProcessDigitalVotingMapBroadcastV3(datagram, peer);
                    }
                    else
                    {
                        ProcessDigitalVotingMapBroadcast(datagram, peer);
                    }
                    break;
                case IP.Opcodes.IP_XCMP_XNL_DATA:
                    ProcessXcmpXnlData(datagram, peer);
                    break;
                // Call control is reported upward first and then inspected for wireline
                // registration and channel status.
                case IP.Opcodes.CALL_CONTROL:
                    PassLinkControlDatagramToIPConn(datagram.Data, peer.PeerIdentifier);
                    ProcessCallControl(datagram, peer);
                    break;
                default:
                    peer.LEState = Peer.LEStates.Established;
                    DataUp.Enqueue(datagram);
                    break;
            }
        }

        /// <summary>
        /// Wireline opcodes other than registration status and channel status are ignored here,
        /// apart from the upward copy already made.
        /// </summary>
        private void ProcessCallControl(Datagram datagram, Peer sourcePeer)
        {
            IP_CALL_CONTROL callControl = new IP_CALL_CONTROL(datagram.Data);
            switch (callControl.WirelineOpcode)
            {
                case IP.WirelineOpcodes.WL_REGISTRATION_STATUS:
                    ProcessWirelineRegistrationStatus(datagram, sourcePeer);
                    break;
                case IP.WirelineOpcodes.WL_CHNL_STATUS:
                    ProcessWirelineChannelStatus(datagram, sourcePeer);
                    break;
            }
        }

        /// <summary>
        /// A failed registration flags the peer and logs the reason code. A successful one whose
        /// major version is below the peer's current one lowers the peer's version to it; this path
        /// never raises the version.
        /// </summary>
        private void ProcessWirelineRegistrationStatus(Datagram datagram, Peer sourcePeer)
        {
            WL_REGISTRATION_STATUS registrationStatus = new WL_REGISTRATION_STATUS(datagram.Data);
            if (registrationStatus.RegistrationStatus == WL_REGISTRATION_STATUS.RegistrationStatuses.Unsuccessful)
            {
                sourcePeer.WirelineRegistrationHasFailed = true;
                string message = string.Format("Message: Wireline Registration with peer {0} failed for the following reason: {1}", sourcePeer.PeerIdentifier.PeerID, GWEnumerations.StringValueOf(registrationStatus.RegistrationStatusCode));
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "GW_Trbo.PeerManager", message, SysLogPacket.SysLogLevels.ERROR);
            }
            else if (registrationStatus.CurrentVersion.MajorVersionInformation < sourcePeer.CurrentWirelineProtocolVersion.MajorVersionInformation)
            {
                sourcePeer.CurrentWirelineProtocolVersion = registrationStatus.CurrentVersion;
            }
        }

        /// <summary>
        /// SlotNumber indexes the peer's per-slot arrays and SiteID indexes the manager's 100-entry
        /// arrays. The status and its timestamp share one UtcNow value, so they stay paired.
        /// </summary>
        private void ProcessWirelineChannelStatus(Datagram datagram, Peer sourcePeer)
        {
            WL_CHNL_STATUS channelStatus = new WL_CHNL_STATUS(datagram.Data);
            DateTime utcNow = DateTime.UtcNow;
            sourcePeer.WirelineChannelStatuses[(int)channelStatus.SlotNumber] = channelStatus.ConventionalChannelStatus;
            sourcePeer.WirelineChannelStatusLastUpdatedUtc[(int)channelStatus.SlotNumber] = utcNow;
            WirelineRestChannelStatus[sourcePeer.PeerIdentifier.SiteID] = channelStatus.RestChannelStatus;
            WirelineRestChannelStatusLastUpdateUtc[sourcePeer.PeerIdentifier.SiteID] = utcNow;
        }

        /// <summary>
        /// Accepts the peer only when its accepted firmware is not older than GenesisPeer's oldest;
        /// otherwise it logs the supported range and leaves the peer unchanged. On success it
        /// stores both bounds, marks the peer Established, and sets the last voting map time to
        /// MinValue so the one-hour test in ShouldRequestVotingMap passes at the next keep-alive.
        /// </summary>
        private void ProcessPeerRegistrationResponse(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_PEER_REGISTRATION_RESPONSE response = new LE_PEER_REGISTRATION_RESPONSE(datagram.Data);
            if (response.acceptedVersion < GenesisPeer.OldestFirmwareVersion)
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "GW_Trbo.PeerManager", "Message: Trbo received a Peer Registration Response from Peer " + response.i_peerID + " with accepted firmware version " + response.acceptedVersion.ToString() + ", which was outside the supported range of firmware versions. (" + GenesisPeer.OldestFirmwareVersion.ToString() + " - " + GenesisPeer.AcceptedFirmwareVersion.ToString() + ")", SysLogPacket.SysLogLevels.ERROR);
                return;
            }
            sourcePeer.AcceptedFirmwareVersion = response.acceptedVersion;
            sourcePeer.OldestFirmwareVersion = response.oldestVersion;
            sourcePeer.acceptedVersionConnType = response.acceptedVersionConnType;
            sourcePeer.oldestVersionConnType = response.oldestVersionConnType;
            sourcePeer.LEState = Peer.LEStates.Established;
            sourcePeer.LastVotingMapReceivedUtcTimestamp = DateTime.MinValue;
        }

        /// <summary>
        /// Negotiates firmware. The request is silently ignored when the two ranges do not overlap;
        /// otherwise the lower of the peer's current version and GenesisPeer's accepted version is
        /// used. Example: with ours spanning 3 to 5, a peer reporting current 7 and oldest 4 gets
        /// 5, while a peer reporting current 2 is ignored. The reply carries GenesisPeer's oldest
        /// bound, and the peer is marked Established.
        /// </summary>
        private void ProcessPeerRegistrationRequest(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_PEER_REGISTRATION_REQUEST request = new LE_PEER_REGISTRATION_REQUEST(datagram.Data);
            if (request.currentVersion < GenesisPeer.OldestFirmwareVersion || GenesisPeer.AcceptedFirmwareVersion < request.oldestVersion)
            {
                return;
            }
            IP.FirmwareVersion firmwareVersion = request.currentVersion;
            if (firmwareVersion > GenesisPeer.AcceptedFirmwareVersion)
            {
                firmwareVersion = GenesisPeer.AcceptedFirmwareVersion;
            }
            sourcePeer.AcceptedFirmwareVersion = firmwareVersion;
            sourcePeer.OldestFirmwareVersion = request.oldestVersion;
            sourcePeer.acceptedVersionConnType = request.currentVersionConnType;
            sourcePeer.oldestVersionConnType = request.oldestVersionConnType;
            LE_PEER_REGISTRATION_RESPONSE response = new LE_PEER_REGISTRATION_RESPONSE(GenesisPeer.PeerIdentifier.PeerID, sourcePeer.AcceptedFirmwareVersion, sourcePeer.acceptedVersionConnType, GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
            PeerOut.Enqueue(GetPeerDatagram(new Datagram(response.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            sourcePeer.LEState = Peer.LEStates.Established;
            sourcePeer.LastVotingMapReceivedUtcTimestamp = DateTime.MinValue;
        }

        /// <summary>
        /// The payload goes to the peer's RdacSlave when one exists; otherwise the packet is only
        /// reported upward.
        /// </summary>
        private void ProcessXcmpXnlData(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            IP_XCMP_XNL_DATA xcmpXnlData = new IP_XCMP_XNL_DATA(datagram.Data);
            if (sourcePeer.RdacSlave != null)
            {
                sourcePeer.RdacSlave.OnXnlMessageProcess(xcmpXnlData.Payload.ToArray());
            }
        }

        /// <summary>
        /// Stores the services and mode the peer reports, marks it Established and may ask it for a
        /// voting map. Unlike the master keep-alive response, no status-change event is fired here.
        /// </summary>
        private void ProcessPeerKeepAliveResponse(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_PEER_KEEP_ALIVE_RESPONSE response = new LE_PEER_KEEP_ALIVE_RESPONSE(datagram.Data);
            sourcePeer.KeepAliveResponseReceived = true;
            sourcePeer.ModeAndServices.PeerServicesBytes = response.peerServices.Bytes;
            sourcePeer.ModeAndServices.PeerModeBytes = response.peerMode.Bytes;
            sourcePeer.LEState = Peer.LEStates.Established;
            if (ShouldRequestVotingMap(sourcePeer))
            {
                RequestVotingMap(sourcePeer);
            }
        }

        /// <summary>
        /// Same steps as ProcessPeerKeepAliveResponse, using the V3 packet layout.
        /// </summary>
        private void ProcessPeerKeepAliveResponseV3(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_PEER_KEEP_ALIVE_RESPONSE_V3 response = new LE_PEER_KEEP_ALIVE_RESPONSE_V3(datagram.Data);
            sourcePeer.KeepAliveResponseReceived = true;
            sourcePeer.ModeAndServices.PeerServicesBytes = response.peerServices.Bytes;
            sourcePeer.ModeAndServices.PeerModeBytes = response.peerMode.Bytes;
            sourcePeer.LEState = Peer.LEStates.Established;
            if (ShouldRequestVotingMap(sourcePeer))
            {
                RequestVotingMap(sourcePeer);
            }
        }

        /// <summary>
        /// Fires a status change from the request's mode and services before replying. The reply
        /// holds GenesisPeer's mode and the services computed for the firmware this peer accepted,
        /// with authentication taken from GenesisPeer's own flag.
        /// </summary>
        private void ProcessPeerKeepAliveRequest(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_PEER_KEEP_ALIVE_REQUEST request = new LE_PEER_KEEP_ALIVE_REQUEST(datagram.Data);
            sourcePeer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, request.peerMode, request.peerServices), false);
            LE_PEER_KEEP_ALIVE_RESPONSE response = new LE_PEER_KEEP_ALIVE_RESPONSE(GenesisPeer.PeerIdentifier.PeerID, GenesisPeer.ModeAndServices.peerMode, Peer.GetPeerServices(ConnectionType, sourcePeer.AcceptedFirmwareVersion, GenesisPeer.ModeAndServices.Auth, RDACOnlyConnection), sourcePeer.AcceptedFirmwareVersion);
            PeerOut.Enqueue(GetPeerDatagram(new Datagram(response.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            sourcePeer.LEState = Peer.LEStates.Established;
            if (ShouldRequestVotingMap(sourcePeer))
            {
                RequestVotingMap(sourcePeer);
            }
        }

        /// <summary>
        /// V3 counterpart. The reply also carries the firmware bounds and connection types
        /// negotiated for this peer, alongside GenesisPeer's V3 mode and services.
        /// </summary>
        private void ProcessPeerKeepAliveRequestV3(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_PEER_KEEP_ALIVE_REQUEST_V3 request = new LE_PEER_KEEP_ALIVE_REQUEST_V3(datagram.Data);
            sourcePeer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, request.peerMode, request.peerServices), false);
            LE_PEER_KEEP_ALIVE_RESPONSE_V3 response = new LE_PEER_KEEP_ALIVE_RESPONSE_V3(GenesisPeer.PeerIdentifier.PeerID, GenesisPeer.ModeAndServices.peerModeV3, GenesisPeer.ModeAndServices.peerServicesV3, sourcePeer.AcceptedFirmwareVersion, sourcePeer.acceptedVersionConnType, sourcePeer.OldestFirmwareVersion, sourcePeer.oldestVersionConnType);
            PeerOut.Enqueue(GetPeerDatagram(new Datagram(response.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            sourcePeer.LEState = Peer.LEStates.Established;
            if (ShouldRequestVotingMap(sourcePeer))
            {
                RequestVotingMap(sourcePeer);
            }
        }

        /// <summary>
        /// Marks the sender Established and, when satellites are wanted and the sender votes
        /// digitally, asks it for a voting map. It then walks the map entries, skipping any entry
        /// whose PeerID is GenesisPeer's.
        /// </summary>
        private void ProcessNotificationMapBroadcast(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_NOTIFICATION_MAP_BROADCAST broadcast = new LE_NOTIFICATION_MAP_BROADCAST(datagram.Data);
            sourcePeer.LEState = Peer.LEStates.Established;
            if (ConnectToSatellites && sourcePeer.ModeAndServices.DigitalVotingEnabled)
            {
                RequestVotingMap(sourcePeer);
            }
            foreach (MapEntry peerMap in broadcast.PeerMap)
            {
                lock (PeerListLock)
                {
                    if (peerMap.remPeerID.PeerID == GenesisPeer.PeerIdentifier.PeerID)
                    {
                        continue;
                    }
                    // For an existing peer, the change notification and the status event run
                    // before any field is overwritten, because both compare the entry with the
                    // stored mode and endpoint. A matching endpoint only refreshes the mode bytes;
                    // a new endpoint re-indexes the peer in the list and reconnects it, leaving
                    // the mode bytes as they were.
                    if (Peers.ContainsKey(peerMap.remPeerID.SiteAndPeerID))
                    {
                        Peer peer = Peers[peerMap.remPeerID.SiteAndPeerID];
                        bool matchIP = peer.ipEndPoint.Address.Equals(peerMap.remIPAddr);
                        // The entry's port is cast to int before the comparison, so a port read as
                        // an unsigned field compares by numeric value.
                        bool matchPort = (long)peer.ipEndPoint.Port == (int)peerMap.remPort;
                        SendSettingsUpdatedNotification(peerMap, peer, matchIP, matchPort);
                        peer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, peerMap.remPeerMode, peer.ModeAndServices.peerServices), false);
                        if (matchIP && matchPort)
                        {
                            peer.ModeAndServices.PeerModeBytes = peerMap.remPeerMode.Bytes;
                        }
                        else
                        {
                            System.Net.IPEndPoint ipep = new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort);
                            Peers.UpdateIpEndPointIndexing(peerMap.remPeerID.SiteAndPeerID, ipep);
                            peer.ReconnectTo(ipep);
                        }
                    }
                    else
                    {
                        // For an unknown peer, a non-master Peer is created with the shared
                        // GenesisPeer, PeerOut and settings, given the entry's full identifier and
                        // mode, subscribed, added, started, and announced with the new-peer flag
                        // set.
                        Peer newPeer = new Peer(peerMap.remPeerID.PeerID, false, new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort), ref GenesisPeer, ref PeerOut, ConnectionType, _usesAuthKey, RDACOnlyConnection, FirewallTimer, CurrentGenesisFirmwareVersion, OldestGenesisFirmwareVersion, NEWEST_WIRELINE_PROTOCOL_VERSION, OLDEST_WIRELINE_PROTOCOL_VERSION, UseWirelineInterface, Key)
                        {
                            PeerIdentifier = peerMap.remPeerID,
                            ModeAndServices =
                            {
                                PeerModeBytes = peerMap.remPeerMode.Bytes
                            }
                        };
                        newPeer.PeerConnectionStatusChanged += sourcePeer_PeerConnectionStatusChanged;
                        Peers.AddNew(peerMap.remPeerID.SiteAndPeerID, newPeer);
                        newPeer.Start();
                        newPeer.FirePeerStatusChangeEventIfNeeded(newPeer.ModeAndServices, true);
                    }
                }
            }
        }

        /// <summary>
        /// V3 counterpart. Only a system map is applied; any other map type just marks the sender
        /// Established. Existing peers are compared on the LCP slot assignments and keep their V3
        /// services.
        /// </summary>
        private void ProcessNotificationMapBroadcastV3(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_NOTIFICATION_MAP_BROADCAST_V3 broadcast = new LE_NOTIFICATION_MAP_BROADCAST_V3(datagram.Data);
            sourcePeer.LEState = Peer.LEStates.Established;
            if (broadcast.mapType.SystemMap)
            {
                if (ConnectToSatellites && sourcePeer.ModeAndServices.DigitalVotingEnabled)
                {
                    RequestVotingMap(sourcePeer);
                }
                foreach (SystemWideMapEntryV3 peerMap in broadcast.PeerMap)
                {
                    lock (PeerListLock)
                    {
                        if (peerMap.remPeerID.PeerID == GenesisPeer.PeerIdentifier.PeerID)
                        {
                            continue;
                        }
                        if (Peers.ContainsKey(peerMap.remPeerID.SiteAndPeerID))
                        {
                            Peer peer = Peers[peerMap.remPeerID.SiteAndPeerID];
                            bool matchIP = peer.ipEndPoint.Address.Equals(peerMap.remIPAddr);
                            bool matchPort = (long)peer.ipEndPoint.Port == (int)peerMap.remPort;
                            SendSettingsUpdatedNotificationV3(peerMap.remPeerID, peerMap.remPeerMode, peerMap.remIPAddr, (int)peerMap.remPort, peer, matchIP, matchPort);
                            peer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, peerMap.remPeerMode, peer.ModeAndServices.peerServicesV3), false);
                            if (matchIP && matchPort)
                            {
                                peer.ModeAndServices.PeerModeBytes = peerMap.remPeerMode.Bytes;
                            }
                            else
                            {
                                System.Net.IPEndPoint ipep = new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort);
                                Peers.UpdateIpEndPointIndexing(peerMap.remPeerID.SiteAndPeerID, ipep);
                                peer.ReconnectTo(ipep);
                            }
                        }
                        else
                        {
                            Peer newPeer = new Peer(peerMap.remPeerID.PeerID, false, new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort), ref GenesisPeer, ref PeerOut, ConnectionType, _usesAuthKey, RDACOnlyConnection, FirewallTimer, CurrentGenesisFirmwareVersion, OldestGenesisFirmwareVersion, NEWEST_WIRELINE_PROTOCOL_VERSION, OLDEST_WIRELINE_PROTOCOL_VERSION, UseWirelineInterface, Key)
                            {
                                PeerIdentifier = peerMap.remPeerID,
                                ModeAndServices =
                                {
                                    PeerModeBytes = peerMap.remPeerMode.Bytes
                                }
                            };
                            newPeer.PeerConnectionStatusChanged += sourcePeer_PeerConnectionStatusChanged;
                            Peers.AddNew(peerMap.remPeerID.SiteAndPeerID, newPeer);
                            newPeer.Start();
                            newPeer.FirePeerStatusChangeEventIfNeeded(newPeer.ModeAndServices, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Learns the master's real identity. It removes the key-0 placeholder, adopts the
        /// response's PeerID and records MasterPeerID, then fires the status event and stores mode,
        /// services and firmware bounds. The upward copy uses response.PeerID because the source
        /// peer still carries its old identifier at that point.
        /// </summary>
        private void ProcessMasterRegistrationResponse(Datagram datagram, Peer sourcePeer)
        {
            LE_MASTER_REGISTRATION_RESPONSE response = new LE_MASTER_REGISTRATION_RESPONSE(datagram.Data);
            PassLinkControlDatagramToIPConn(datagram.Data, response.PeerID);
            lock (PeerListLock)
            {
                if (Peers.ContainsKey(0u))
                {
                    Peers.RemoveNew(0u);
                }
            }
            sourcePeer.PeerIdentifier = response.PeerID;
            MasterPeerID = sourcePeer.PeerIdentifier.PeerID;
            sourcePeer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, response.peerMode, response.peerServices), true);
            sourcePeer.ModeAndServices.PeerModeBytes = response.peerMode.Bytes;
            sourcePeer.AcceptedFirmwareVersion = response.acceptedVersion;
            sourcePeer.OldestFirmwareVersion = response.oldestVersion;
            sourcePeer.acceptedVersionConnType = response.acceptedVersionConnType;
            sourcePeer.oldestVersionConnType = response.oldestVersionConnType;
            sourcePeer.ModeAndServices.PeerServicesBytes = response.peerServices.Bytes;
            // Every channel is relabelled with the new peer ID, and the peer is re-added under its
            // real key only if that key is not already present.
            for (int i = 0; i < sourcePeer.Channels.Count; i++)
            {
                sourcePeer.Channels[i].PeerID = sourcePeer.PeerIdentifier.PeerID;
            }
            lock (PeerListLock)
            {
                if (!Peers.ContainsKey(sourcePeer.PeerIdentifier.SiteAndPeerID))
                {
                    Peers.AddNew(sourcePeer.PeerIdentifier.SiteAndPeerID, sourcePeer);
                }
            }
            // With other peers in the system, a notification map is requested and the Established
            // state waits for a later packet; with none, the master is Established at once.
            if (response.numPeers > 0)
            {
                LE_NOTIFICATION_MAP_REQUEST mapRequest = new LE_NOTIFICATION_MAP_REQUEST(GenesisPeer.PeerIdentifier.PeerID);
                PeerOut.Enqueue(GetPeerDatagram(new Datagram(mapRequest.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            }
            else
            {
                sourcePeer.LEState = Peer.LEStates.Established;
            }
        }

        /// <summary>
        /// V3 counterpart. The status event fires before the identifier changes, and the map
        /// request asks for the system map only, with this peer's negotiated firmware bounds.
        /// </summary>
        private void ProcessMasterRegistrationResponseV3(Datagram datagram, Peer sourcePeer)
        {
            LE_MASTER_REGISTRATION_RESPONSE_V3 response = new LE_MASTER_REGISTRATION_RESPONSE_V3(datagram.Data);
            PassLinkControlDatagramToIPConn(datagram.Data, response.PeerID);
            lock (PeerListLock)
            {
                if (Peers.ContainsKey(0u))
                {
                    Peers.RemoveNew(0u);
                }
            }
            sourcePeer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, response.peerMode, response.peerServices), true);
            sourcePeer.PeerIdentifier = response.PeerID;
            MasterPeerID = sourcePeer.PeerIdentifier.PeerID;
            sourcePeer.ModeAndServices.PeerModeBytes = response.peerMode.Bytes;
            sourcePeer.AcceptedFirmwareVersion = response.currentVersion;
            sourcePeer.OldestFirmwareVersion = response.oldestVersion;
            sourcePeer.acceptedVersionConnType = response.currentVersionConnType;
            sourcePeer.oldestVersionConnType = response.oldestVersionConnType;
            sourcePeer.ModeAndServices.PeerServicesBytes = response.peerServices.Bytes;
            for (int i = 0; i < sourcePeer.Channels.Count; i++)
            {
                sourcePeer.Channels[i].PeerID = sourcePeer.PeerIdentifier.PeerID;
            }
            lock (PeerListLock)
            {
                if (!Peers.ContainsKey(sourcePeer.PeerIdentifier.SiteAndPeerID))
                {
                    Peers.AddNew(sourcePeer.PeerIdentifier.SiteAndPeerID, sourcePeer);
                }
            }
            if (response.numPeers > 0)
            {
                LE_NOTIFICATION_MAP_REQUEST_V3 mapRequest = new LE_NOTIFICATION_MAP_REQUEST_V3(GenesisPeer.PeerIdentifier.PeerID, new IP.MapTypeV3(systemMap: true, progMap: false, voterMap: false, continuation: false), sourcePeer.AcceptedFirmwareVersion, sourcePeer.acceptedVersionConnType, sourcePeer.OldestFirmwareVersion, sourcePeer.oldestVersionConnType);
                PeerOut.Enqueue(GetPeerDatagram(new Datagram(mapRequest.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            }
            else
            {
                sourcePeer.LEState = Peer.LEStates.Established;
            }
        }

        /// <summary>
        /// Besides storing mode and services and marking the peer Established, it clears
        /// KeepAliveCounter and sets KeepAliveResponseReceived.
        /// </summary>
        private void ProcessMasterKeepAliveResponse(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_MASTER_KEEP_ALIVE_RESPONSE response = new LE_MASTER_KEEP_ALIVE_RESPONSE(datagram.Data);
            sourcePeer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, response.peerMode, response.peerServices), false);
            sourcePeer.ModeAndServices.PeerServicesBytes = response.peerServices.Bytes;
            sourcePeer.ModeAndServices.PeerModeBytes = response.peerMode.Bytes;
            sourcePeer.LEState = Peer.LEStates.Established;
            sourcePeer.KeepAliveResponseReceived = true;
            sourcePeer.KeepAliveCounter = 0;
            if (ShouldRequestVotingMap(sourcePeer))
            {
                RequestVotingMap(sourcePeer);
            }
        }

        /// <summary>
        /// Same steps as ProcessMasterKeepAliveResponse, using the V3 packet layout.
        /// </summary>
        private void ProcessMasterKeepAliveResponseV3(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_MASTER_KEEP_ALIVE_RESPONSE_V3 response = new LE_MASTER_KEEP_ALIVE_RESPONSE_V3(datagram.Data);
            sourcePeer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, response.peerMode, response.peerServices), false);
            sourcePeer.ModeAndServices.PeerServicesBytes = response.peerServices.Bytes;
            sourcePeer.ModeAndServices.PeerModeBytes = response.peerMode.Bytes;
            sourcePeer.LEState = Peer.LEStates.Established;
            sourcePeer.KeepAliveResponseReceived = true;
            sourcePeer.KeepAliveCounter = 0;
            if (ShouldRequestVotingMap(sourcePeer))
            {
                RequestVotingMap(sourcePeer);
            }
        }

        /// <summary>
        /// Only reported upward; no peer state changes.
        /// </summary>
        private void ProcessDeregistrationResponse(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
        }

        /// <summary>
        /// Acknowledges and marks the peer Deregistered. The peer stays in the list until the send
        /// thread's next minute cleanup removes it.
        /// </summary>
        private void ProcessDeregistrationRequest(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_DEREGISTRATION_RESPONSE response = new LE_DEREGISTRATION_RESPONSE(GenesisPeer.PeerIdentifier.PeerID);
            PeerOut.Enqueue(GetPeerDatagram(new Datagram(response.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            sourcePeer.LEState = Peer.LEStates.Deregistered;
        }

        /// <summary>
        /// V3 counterpart; the acknowledgement also carries the peer's accepted bounds and
        /// GenesisPeer's oldest bounds.
        /// </summary>
        private void ProcessDeregistrationRequestV3(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_DEREGISTRATION_RESPONSE_V3 response = new LE_DEREGISTRATION_RESPONSE_V3(GenesisPeer.PeerIdentifier.PeerID, sourcePeer.AcceptedFirmwareVersion, sourcePeer.acceptedVersionConnType, GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
            PeerOut.Enqueue(GetPeerDatagram(new Datagram(response.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            sourcePeer.LEState = Peer.LEStates.Deregistered;
        }

        /// <summary>
        /// Records when the voting map arrived, which holds off ShouldRequestVotingMap for an hour.
        /// New entries marked SatellitePeer get IsSatellite set and the sender recorded as parent,
        /// which the cleanup uses to ask that parent again after removing a satellite.
        /// </summary>
        private void ProcessDigitalVotingMapBroadcast(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_DIGITALVOTING_MAP_BROADCAST broadcast = new LE_DIGITALVOTING_MAP_BROADCAST(datagram.Data);
            sourcePeer.LEState = Peer.LEStates.Established;
            sourcePeer.LastVotingMapReceivedUtcTimestamp = DateTime.UtcNow;
            foreach (VotingMapEntry peerMap in broadcast.Payload.PeerMap)
            {
                lock (PeerListLock)
                {
                    if (peerMap.remPeerID.PeerID == GenesisPeer.PeerIdentifier.PeerID)
                    {
                        continue;
                    }
                    if (Peers.ContainsKey(peerMap.remPeerID.SiteAndPeerID))
                    {
                        Peer peer = Peers[peerMap.remPeerID.SiteAndPeerID];
                        bool matchIP = peer.ipEndPoint.Address.Equals(peerMap.remIPAddr);
                        bool matchPort = (long)peer.ipEndPoint.Port == (int)peerMap.remPort;
                        SendSettingsUpdatedNotification(peerMap, peer, matchIP, matchPort);
                        peer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, peerMap.remPeerMode, peer.ModeAndServices.peerServices), false);
                        if (matchIP && matchPort)
                        {
                            peer.ModeAndServices.PeerModeBytes = peerMap.remPeerMode.Bytes;
                        }
                        else
                        {
                            System.Net.IPEndPoint ipep = new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort);
                            Peers.UpdateIpEndPointIndexing(peerMap.remPeerID.SiteAndPeerID, ipep);
                            peer.ReconnectTo(ipep);
                        }
                    }
                    else
                    {
                        Peer newPeer = new Peer(peerMap.remPeerID.PeerID, false, new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort), ref GenesisPeer, ref PeerOut, ConnectionType, _usesAuthKey, RDACOnlyConnection, FirewallTimer, CurrentGenesisFirmwareVersion, OldestGenesisFirmwareVersion, NEWEST_WIRELINE_PROTOCOL_VERSION, OLDEST_WIRELINE_PROTOCOL_VERSION, UseWirelineInterface, Key)
                        {
                            ModeAndServices =
                            {
                                PeerModeBytes = peerMap.remPeerMode.Bytes
                            },
                            PeerIdentifier = peerMap.remPeerID
                        };
                        if (peerMap.EntryType == VotingMapEntry.VotingMapEntryTypes.SatellitePeer)
                        {
                            newPeer.IsSatellite = true;
                            newPeer.ParentVotingPeerId = sourcePeer.PeerIdentifier;
                        }
                        newPeer.PeerConnectionStatusChanged += sourcePeer_PeerConnectionStatusChanged;
                        Peers.AddNew(peerMap.remPeerID.SiteAndPeerID, newPeer);
                        newPeer.Start();
                        newPeer.FirePeerStatusChangeEventIfNeeded(newPeer.ModeAndServices, true);
                    }
                }
            }
        }

        /// <summary>
        /// V3 counterpart. Self is skipped by SiteAndPeerID rather than by PeerID alone, so a peer
        /// with the same PeerID at another site is still handled.
        /// </summary>
        private void ProcessDigitalVotingMapBroadcastV3(Datagram datagram, Peer sourcePeer)
        {
            PassLinkControlDatagramToIPConn(datagram.Data, sourcePeer.PeerIdentifier);
            LE_DIGITALVOTING_MAP_BROADCAST_V3 broadcast = new LE_DIGITALVOTING_MAP_BROADCAST_V3(datagram.Data);
            sourcePeer.LEState = Peer.LEStates.Established;
            sourcePeer.LastVotingMapReceivedUtcTimestamp = DateTime.UtcNow;
            foreach (VotingMapEntryV3 peerMap in broadcast.Payload.PeerMap)
            {
                lock (PeerListLock)
                {
                    if (peerMap.remPeerID.SiteAndPeerID == GenesisPeer.PeerIdentifier.SiteAndPeerID)
                    {
                        continue;
                    }
                    if (Peers.ContainsKey(peerMap.remPeerID.SiteAndPeerID))
                    {
                        Peer peer = Peers[peerMap.remPeerID.SiteAndPeerID];
                        bool matchIP = peer.ipEndPoint.Address.Equals(peerMap.remIPAddr);
                        bool matchPort = (long)peer.ipEndPoint.Port == (int)peerMap.remPort;
                        SendSettingsUpdatedNotificationV3(peerMap.remPeerID, peerMap.remPeerMode, peerMap.remIPAddr, (int)peerMap.remPort, peer, matchIP, matchPort);
                        peer.FirePeerStatusChangeEventIfNeeded(new PeerModeAndServices(ConnectionType, peerMap.remPeerMode, peer.ModeAndServices.peerServicesV3), false);
                        if (matchIP && matchPort)
                        {
                            peer.ModeAndServices.PeerModeBytes = peerMap.remPeerMode.Bytes;
                        }
                        else
                        {
                            System.Net.IPEndPoint ipep = new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort);
                            Peers.UpdateIpEndPointIndexing(peerMap.remPeerID.SiteAndPeerID, ipep);
                            peer.ReconnectTo(ipep);
                        }
                    }
                    else
                    {
                        Peer newPeer = new Peer(peerMap.remPeerID.PeerID, false, new System.Net.IPEndPoint(peerMap.remIPAddr, (int)peerMap.remPort), ref GenesisPeer, ref PeerOut, ConnectionType, _usesAuthKey, RDACOnlyConnection, FirewallTimer, CurrentGenesisFirmwareVersion, OldestGenesisFirmwareVersion, NEWEST_WIRELINE_PROTOCOL_VERSION, OLDEST_WIRELINE_PROTOCOL_VERSION, UseWirelineInterface, Key)
                        {
                            PeerIdentifier = peerMap.remPeerID,
                            ModeAndServices =
                            {
                                PeerModeBytes = peerMap.remPeerMode.Bytes
                            }
                        };
                        if (peerMap.EntryType == VotingMapEntryV3.VotingMapEntryTypes.SatellitePeer)
                        {
                            newPeer.IsSatellite = true;
                            newPeer.ParentVotingPeerId = sourcePeer.PeerIdentifier;
                        }
                        newPeer.PeerConnectionStatusChanged += sourcePeer_PeerConnectionStatusChanged;
                        Peers.AddNew(peerMap.remPeerID.SiteAndPeerID, newPeer);
                        newPeer.Start();
                        newPeer.FirePeerStatusChangeEventIfNeeded(newPeer.ModeAndServices, true);
                    }
                }
            }
        }

        /// <summary>
        /// True only when satellites are wanted, the peer votes digitally, the peer is a repeater,
        /// the last request is over 5 s old and the last received map is over an hour old. Example:
        /// a map received 30 minutes ago gives false however old the last request is.
        /// </summary>
        private bool ShouldRequestVotingMap(Peer sourcePeer)
        {
            DateTime utcNow = DateTime.UtcNow;
            if (ConnectToSatellites && sourcePeer.ModeAndServices.DigitalVotingEnabled && sourcePeer.IsRepeater() && (utcNow - sourcePeer.LastVotingMapRequestUtcTimestamp).TotalSeconds > 5.0 && (utcNow - sourcePeer.LastVotingMapReceivedUtcTimestamp).TotalHours > 1.0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks only for the voter map, with GenesisPeer's own firmware bounds, and stamps the
        /// request time so keep-alives within the next 5 s do not resend it.
        /// </summary>
        private void RequestVotingMap(Peer sourcePeer)
        {
            LE_NOTIFICATION_MAP_REQUEST_V3 mapRequest = new LE_NOTIFICATION_MAP_REQUEST_V3(GenesisPeer.PeerIdentifier.PeerID, new IP.MapTypeV3(systemMap: false, progMap: false, voterMap: true, continuation: false), GenesisPeer.AcceptedFirmwareVersion, GenesisPeer.acceptedVersionConnType, GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
            PeerOut.Enqueue(GetPeerDatagram(new Datagram(mapRequest.Bytes, GenesisPeer.PeerIdentifier), sourcePeer));
            sourcePeer.LastVotingMapRequestUtcTimestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Collects one line per difference between the map entry and the stored peer (slot 1 and
        /// slot 2 assignments, IP, port) and returns without output when none differ. Otherwise it
        /// prefixes the peer ID, queues an Administrator notification TriggerPacket when
        /// GenericPacketsOut exists, and always logs at informational level.
        /// </summary>
        private void SendSettingsUpdatedNotification(MapEntry entry, Peer listpeer, bool matchIP, bool matchPort)
        {
            bool changed = false;
            // The entry's mode is parsed with the listed peer's connection type, so its slot
            // fields compare like for like with the stored ones.
            PeerModeAndServices peerModeAndServices = new PeerModeAndServices(listpeer.ConnectionType);
            peerModeAndServices.PeerModeBytes = entry.remPeerMode.Bytes;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            if (peerModeAndServices.Slot1Assignment != listpeer.ModeAndServices.Slot1Assignment)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("Slot 1 assignment changed from [{0}] to [{1}] ", GWEnumerations.StringValueOf(listpeer.ModeAndServices.Slot1Assignment), GWEnumerations.StringValueOf(peerModeAndServices.Slot1Assignment)));
            }
            if (peerModeAndServices.Slot2Assignment != listpeer.ModeAndServices.Slot2Assignment)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("Slot 2 assignment changed from [{0}] to [{1}] ", GWEnumerations.StringValueOf(listpeer.ModeAndServices.Slot2Assignment), GWEnumerations.StringValueOf(peerModeAndServices.Slot2Assignment)));
            }
            if (!matchIP)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("IP address changed from {0} to {1} ", listpeer.ipEndPoint.Address, entry.remIPAddr));
            }
            if (!matchPort)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("Port changed from {0} to {1}", listpeer.ipEndPoint.Port, entry.remPort));
            }
            if (!changed)
            {
                return;
            }
            stringBuilder.Insert(0, $"Settings Updated for Peer ID {entry.remPeerID.PeerID}: ");
            if (GenericPacketsOut != null)
            {
                TriggerPacket triggerPacket = new TriggerPacket();
                // Each notification gets a fresh GUID under "Uniq" and is sent with no sound or
                // file.
                triggerPacket.Add("Uniq", Guid.NewGuid().ToString());
                triggerPacket.Add("Type", "Notification");
                triggerPacket.Add("Message", stringBuilder.ToString());
                triggerPacket.Add("FileName", string.Empty);
                triggerPacket.Add("Role", "Administrator");
                triggerPacket.Add("SoundFileName", string.Empty);
                triggerPacket.Add("RepeatInList", "0");
                triggerPacket.Increment();
                GenericPacketsOut.Enqueue(triggerPacket);
            }
            ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Peer Settings Changed", stringBuilder.ToString(), GenWatchPacketClasses.SysLogPacket.SysLogLevels.INFORMATIONAL);
        }

        /// <summary>
        /// V3 form, comparing LCP slot assignments. The site ID in the prefix is read from the
        /// listed peer under PeerListLock, so the entry's key must be in Peers; both callers check
        /// this before calling.
        /// </summary>
        private void SendSettingsUpdatedNotificationV3(PeerIDField entryPeerId, IP.PeerModeV3 entryPeerMode, System.Net.IPAddress entryIp, int entryPort, Peer listpeer, bool matchIP, bool matchPort)
        {
            bool changed = false;
            PeerModeAndServices peerModeAndServices = new PeerModeAndServices(listpeer.ConnectionType);
            peerModeAndServices.PeerModeBytes = entryPeerMode.Bytes;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            if (peerModeAndServices.Slot1AssignmentLCP != listpeer.ModeAndServices.Slot1AssignmentLCP)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("LCP Slot 1 assignment changed from [{0}] to [{1}] ", GWEnumerations.StringValueOf(listpeer.ModeAndServices.Slot1AssignmentLCP), GWEnumerations.StringValueOf(peerModeAndServices.Slot1AssignmentLCP)));
            }
            if (peerModeAndServices.Slot2AssignmentLCP != listpeer.ModeAndServices.Slot2AssignmentLCP)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("LCP Slot 2 assignment changed from [{0}] to [{1}] ", GWEnumerations.StringValueOf(listpeer.ModeAndServices.Slot2AssignmentLCP), GWEnumerations.StringValueOf(peerModeAndServices.Slot2AssignmentLCP)));
            }
            if (!matchIP)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("IP address changed from {0} to {1} ", listpeer.ipEndPoint.Address, entryIp));
            }
            if (!matchPort)
            {
                changed = true;
                stringBuilder.AppendLine(string.Format("Port changed from {0} to {1}", listpeer.ipEndPoint.Port, entryPort));
            }
            if (!changed)
            {
                return;
            }
            lock (PeerListLock)
            {
                stringBuilder.Insert(0, $"Settings Updated for Site Id {Peers[entryPeerId.SiteAndPeerID].PeerIdentifier.SiteID} Peer Id {entryPeerId.PeerID}: ");
            }
            if (GenericPacketsOut != null)
            {
                TriggerPacket triggerPacket = new TriggerPacket();
                triggerPacket.Add("Uniq", Guid.NewGuid().ToString());
                triggerPacket.Add("Type", "Notification");
                triggerPacket.Add("Message", stringBuilder.ToString());
                triggerPacket.Add("FileName", string.Empty);
                triggerPacket.Add("Role", "Administrator");
                triggerPacket.Add("SoundFileName", string.Empty);
                triggerPacket.Add("RepeatInList", "0");
                triggerPacket.Increment();
                GenericPacketsOut.Enqueue(triggerPacket);
            }
            ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Peer Settings Changed", stringBuilder.ToString(), GenWatchPacketClasses.SysLogPacket.SysLogLevels.INFORMATIONAL);
        }

        /// <summary>
        /// Addresses the datagram to the target's endpoint as it stands when the datagram is
        /// queued.
        /// </summary>
        private PeerDatagram GetPeerDatagram(Datagram d, Peer target)
        {
            return new PeerDatagram(d.Data, target.ipEndPoint.Address, (uint)target.ipEndPoint.Port);
        }

        /// <summary>
        /// Two or more repeaters in the list give true at once, whatever their state, and none
        /// gives false. With exactly one repeater, the result is true unless its LEState is None or
        /// Deregistered.
        /// </summary>
        public bool AreAnyRepeatersConnected()
        {
            lock (PeerListLock)
            {
                List<int> repeaterIndexes = new List<int>();
                foreach (Peer peer in Peers.Values)
                {
                    if (peer.IsRepeater())
                    {
                        repeaterIndexes.Add(Peers.IndexOfValue(peer));
                        if (repeaterIndexes.Count > 1)
                        {
                            return true;
                        }
                    }
                }
                if (repeaterIndexes.Count == 0 || (repeaterIndexes.Count == 1 && (Peers.Values[repeaterIndexes[0]].LEState == Peer.LEStates.None || Peers.Values[repeaterIndexes[0]].LEState == Peer.LEStates.Deregistered)))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True as soon as any enabled repeater with either slot Capacity Plus trunked has channel
        /// 0 or channel 1 idle. Both channels are checked whichever slot is trunked.
        /// </summary>
        public bool CheckForFreeCapPlusChannels()
        {
            lock (PeerListLock)
            {
                foreach (Peer peer in Peers.Values)
                {
                    if (peer.IsEnabledRepeater() && (peer.ModeAndServices.Slot1CapacityPlusTrunked || peer.ModeAndServices.Slot2CapacityPlusTrunked) && (peer.Channels[0].Status == RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.Idle || peer.Channels[1].Status == RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.Idle))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A site counts busy unless some enabled repeater there, not in data revert and not a
        /// satellite, has an idle channel. A site with no such repeater, or no peers at all,
        /// reports busy.
        /// </summary>
        public bool LcpSiteIsBusy(int site)
        {
            lock (PeerListLock)
            {
                foreach (Peer peer in Peers.Values)
                {
                    if (peer.PeerIdentifier.SiteID == site && peer.IsEnabledRepeater() && !peer.IsDataRevert() && !peer.IsSatellite && (peer.Channels[0].Status == RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.Idle || peer.Channels[1].Status == RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.Idle))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Loads the wireline ID and vendor key once during construction, before the send thread
        /// can sign any call-control packet.
        /// </summary>
        private void InitializeWirelineKeys()
        {
            GenSecureBase.GenSecureBase wirelineAuthKeys = GenSecureBase.GenSecureBase.LoadGenSecure();
            WirelineAuthenticationId = wirelineAuthKeys.GetWirelineAuthenticationId();
            WirelineVendorKey = wirelineAuthKeys.GetWirelineVendorKey();
        }

        /// <summary>
        /// Re-raises each peer's status change with this manager as sender; with no subscribers it
        /// does nothing.
        /// </summary>
        private void sourcePeer_PeerConnectionStatusChanged(object sender, PeerListChangedEventArgs e)
        {
            if (this.PeerConnectionStatusChanged != null)
            {
                this.PeerConnectionStatusChanged(this, e);
            }
        }
    }
}
