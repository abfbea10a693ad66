/*
 * Stand-in for the master repeater of a TRBO IP Site Connect site (a radio device that cannot be had
 * here). It speaks the link-establishment and repeater call-monitoring messages as 016's own
 * encoders and decoders (LE_*, RCM_*, CSBK* classes of GW_Trbo) define them, on a UDP port of
 * 127.0.0.1: it accepts a peer's registration as the master peer, answers its map request with the
 * peers registered with it, answers keep-alives and deregistration, and sends every registered peer
 * the call-monitoring traffic a user feeds it (Play, one line a message, see traffic.txt). A command
 * CSBK that a peer sends on a slot is repeated the way the code expects from a repeater: the
 * preamble is reported as a preamble transmission, and the command as a request followed by the
 * addressed radio's response. It neither keys a transmitter nor holds radios. As the site's XNL
 * master (RDAC over IP_XCMP_XNL_DATA, see XnlMaster) it logs a peer in with the repeater test key,
 * answers the alarm query with the alarms the traffic set, broadcasts each alarm as it is played and
 * answers radio status requests as a repeater with no receiver measurement (result Failure); other
 * XCMP requests are acknowledged only. Wireline requests are only logged. No authentication key:
 * packets with an HMAC trailer are not checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GenWatchHelper;
using Genesis.Helper_Classes;
using GW_Trbo;

namespace TrboRepeater
{
    /// <summary>
    /// Call-monitoring traffic (call status, call control notification and repeat-blocked messages)
    /// goes out only for lines handed to Play and for CSBKs a peer sends, not for radio activity
    /// the way a real repeater reports it. Each message reaches every peer in the registration
    /// table, and the keep-alive path adds any peer it does not yet know to that table.
    /// </summary>
    public class MasterRepeater : IDisposable
    {
        /// <summary>Peer id of this repeater (the master peer).</summary>
        public uint PeerId = 1;
        /// <summary>Each line of what the stand-in receives, answers and plays.</summary>
        public event Action<string> Log;

        private readonly Dictionary<uint, IPEndPoint> peers = new Dictionary<uint, IPEndPoint>();
        private readonly Dictionary<uint, IP.PeerMode> peerModes = new Dictionary<uint, IP.PeerMode>();
        private UdpClient socket;
        private Thread receiver;
        private uint callSequence = 1;
        private int keepAlives;
        private readonly Dictionary<uint, XnlMaster> xnlClients = new Dictionary<uint, XnlMaster>();
        private readonly Dictionary<RepeaterObject.AlarmNames, byte[]> alarms = new Dictionary<RepeaterObject.AlarmNames, byte[]>();
        private readonly Dictionary<uint, DateTime> lastAnswer = new Dictionary<uint, DateTime>();

        public int Port
        {
            get { return ((IPEndPoint)socket.Client.LocalEndPoint).Port; }
        }

        /// <summary>The peer ids registered with this master.</summary>
        public uint[] RegisteredPeers
        {
            get { lock (peers) { return new List<uint>(peers.Keys).ToArray(); } }
        }

        public void Start(int port)
        {
            socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            receiver = new Thread(Receive);
            receiver.IsBackground = true;
            receiver.Start();
            Say("master repeater, peer id " + PeerId + ", on 127.0.0.1:" + Port);
        }

        public void Stop()
        {
            if (socket != null)
            {
                socket.Close();
                socket = null;
            }
            if (receiver != null)
            {
                receiver.Join(1000);
                receiver = null;
            }
            lock (xnlClients)
            {
                foreach (XnlMaster client in xnlClients.Values)
                {
                    client.Dispose();
                }
                xnlClients.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private static IP.PeerMode RepeaterMode()
        {
            return new IP.PeerMode(IP.SlotAssignments.MultiSiteCallSupport, IP.SlotAssignments.MultiSiteCallSupport, IP.SignalingModes.DigitalMode, IP.PeerStatuses.Enabled);
        }

        private IP.PeerService RepeaterServices()
        {
            bool xnlConnected;
            lock (xnlClients)
            {
                xnlConnected = new List<XnlMaster>(xnlClients.Values).Exists(c => c.Connected);
            }
            // master, voice, data, XNL master (a repeater) with its XNL connection, call monitoring and CSBK calls
            return new IP.PeerService(true, true, true, false, false, true, xnlConnected, false, false, false, false, false, false, true, true, false, false, false, false,
                default(IP.MnisStatuses), false, false, false, false, false);
        }

        private void Say(string text)
        {
            Action<string> log = Log;
            if (log != null)
            {
                log(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + text);
            }
        }

        private void Send(byte[] bytes, IPEndPoint to)
        {
            UdpClient s = socket;
            if (s != null)
            {
                s.Send(bytes, bytes.Length, to);
            }
        }

        private void SendToPeers(byte[] bytes)
        {
            List<IPEndPoint> targets;
            lock (peers)
            {
                targets = new List<IPEndPoint>(peers.Values);
            }
            foreach (IPEndPoint to in targets)
            {
                Send(bytes, to);
            }
        }

        private void Receive()
        {
            while (true)
            {
                byte[] data;
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    UdpClient s = socket;
                    if (s == null)
                    {
                        return;
                    }
                    data = s.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (NullReferenceException)
                {
                    return;
                }
                try
                {
                    Handle(data, from);
                }
                catch (Exception ex)
                {
                    Say("could not read a packet from " + from + " (" + BitConverter.ToString(data) + "): " + ex.Message);
                }
            }
        }

        private void Handle(byte[] data, IPEndPoint from)
        {
            IP.Opcodes opcode = (IP.Opcodes)data[0];
            switch (opcode)
            {
                case IP.Opcodes.LE_MASTER_REGISTRATION_REQUEST:
                    LE_MASTER_REGISTRATION_REQUEST request = new LE_MASTER_REGISTRATION_REQUEST(data);
                    ushort count;
                    lock (peers)
                    {
                        peers[request.i_peerID] = from;
                        peerModes[request.i_peerID] = request.peerMode;
                        count = (ushort)peers.Count;
                    }
                    Say("registration of peer " + request.i_peerID + " from " + from + " (" + request.currentVersion + "): accepted");
                    LE_MASTER_REGISTRATION_RESPONSE response = new LE_MASTER_REGISTRATION_RESPONSE(PeerId, RepeaterMode(), RepeaterServices(),
                        request.currentVersion, IP.LinkProtocolSystemID.IPSiteConnect, request.oldestVersion, IP.LinkProtocolSystemID.IPSiteConnect);
                    response.numPeers = count;
                    Send(response.Bytes, from);
                    break;
                case IP.Opcodes.LE_NOTIFICATION_MAP_REQUEST:
                    LE_NOTIFICATION_MAP_BROADCAST map = new LE_NOTIFICATION_MAP_BROADCAST(PeerId);
                    lock (peers)
                    {
                        foreach (KeyValuePair<uint, IPEndPoint> peer in peers)
                        {
                            map.PeerMap.Add(new MapEntry(0, peer.Key, peer.Value.Address, (ushort)peer.Value.Port, peerModes[peer.Key]));
                        }
                    }
                    map.mapLength = (ushort)(11 * map.PeerMap.Count);
                    Say("map request of peer " + new LE_NOTIFICATION_MAP_REQUEST(data).i_peerID + ": " + map.PeerMap.Count + " peer(s) in the map");
                    Send(map.Bytes, from);
                    break;
                case IP.Opcodes.LE_MASTER_KEEP_ALIVE_REQUEST:
                    LE_MASTER_KEEP_ALIVE_REQUEST keepAlive = new LE_MASTER_KEEP_ALIVE_REQUEST(data);
                    lock (peers)
                    {
                        // a peer that kept its registration across a restart of the master stays registered
                        if (!peers.ContainsKey(keepAlive.i_peerID))
                        {
                            peers[keepAlive.i_peerID] = from;
                            peerModes[keepAlive.i_peerID] = keepAlive.peerMode;
                        }
                    }
                    keepAlives++;
                    Say("keep-alive " + keepAlives + " of peer " + keepAlive.i_peerID + ": answered");
                    Send(new LE_MASTER_KEEP_ALIVE_RESPONSE(PeerId, RepeaterMode(), RepeaterServices(), keepAlive.currentVersion,
                        IP.LinkProtocolSystemID.IPSiteConnect, keepAlive.oldestVersion, IP.LinkProtocolSystemID.IPSiteConnect).Bytes, from);
                    break;
                case IP.Opcodes.LE_DEREGISTRATION_REQUEST:
                    uint leaving = new LE_DEREGISTRATION_REQUEST(data).i_peerID;
                    lock (peers)
                    {
                        peers.Remove(leaving);
                        peerModes.Remove(leaving);
                    }
                    Say("deregistration of peer " + leaving + ": answered");
                    Send(new LE_DEREGISTRATION_RESPONSE(PeerId).Bytes, from);
                    break;
                case IP.Opcodes.IP_PVT_DATA_CALL:
                case IP.Opcodes.IP_GRP_DATA_CALL:
                    RepeatCsbk(data);
                    break;
                case IP.Opcodes.IP_XCMP_XNL_DATA:
                    IP_XCMP_XNL_DATA xnl = new IP_XCMP_XNL_DATA(data);
                    byte[] payload = xnl.Payload.ToArray();
                    XnlClient(xnl.i_peerID, from, new XNL.xnl_msg_hdr_t(payload).xnl_opcode == XNL.Opcodes.XNL_DEVICE_MASTER_QUERY).Receive(payload);
                    break;
                default:
                    Say("packet " + opcode + " (" + data.Length + " bytes) from " + from + ": not served by this stand-in");
                    break;
            }
        }

        /// <summary>The XNL session of a peer; a device master query starts a new one.</summary>
        private XnlMaster XnlClient(uint peer, IPEndPoint from, bool fresh)
        {
            lock (xnlClients)
            {
                XnlMaster client;
                if (xnlClients.TryGetValue(peer, out client) && !fresh)
                {
                    return client;
                }
                if (client != null)
                {
                    client.Dispose();
                }
                client = new XnlMaster(new XNLKey(TrboConnection.Sources.IPSC), bytes => Send(new IP_XCMP_XNL_DATA(PeerId, bytes).Bytes, from));
                XnlMaster session = client;
                client.Log += line => Say("XNL peer " + peer + ": " + line);
                client.XcmpReceived += (opcode, message) => AnswerXcmp(session, peer, opcode, message);
                xnlClients[peer] = client;
                return client;
            }
        }

        /// <summary>Answers the XCMP requests a repeater stand-in can answer: the alarm query and radio status.</summary>
        private void AnswerXcmp(XnlMaster client, uint peer, XCMP.Opcodes opcode, byte[] message)
        {
            ushort transId = new XNL.xnl_msg_hdr_t(message).trans_id;
            if (opcode == XCMP.Opcodes.XCMP_ALARM_CTRL_REQ)
            {
                ByteSetter reply = new ByteSetter();
                reply.AddByteArray(new byte[14]);
                reply.AddUshort((ushort)XCMP.Opcodes.XCMP_ALARM_CTRL_REPLY);
                reply.AddByte((byte)XCMP.Results.Success);
                reply.AddByte(message[16]); // the function asked for
                lock (alarms)
                {
                    reply.AddByte((byte)alarms.Count);
                    foreach (byte[] alarm in alarms.Values)
                    {
                        reply.AddByteArray(alarm);
                    }
                    Say("alarm query of peer " + peer + ": " + alarms.Count + " alarm(s)");
                }
                client.SendXcmp(reply.ToArray(), transId);
            }
            else if (opcode == XCMP.Opcodes.XCMP_RADIO_STATUS_REQ)
            {
                // no receiver here: no measurement or status to give
                XCMP.xcmp_radio_status_reply_t reply = new XCMP.xcmp_radio_status_reply_t();
                reply.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_RADIO_STATUS_REPLY;
                reply.result = (byte)XCMP.Results.Failure;
                reply.condition = message[16];
                reply.statusBytes = new byte[0];
                client.SendXcmp(reply.Bytes, transId);
            }
        }

        /// <summary>A CSBK burst a peer asks the repeater to transmit: reported as the repeater reports what it repeats.</summary>
        private void RepeatCsbk(byte[] data)
        {
            CSBKHeader csbk = new CSBKHeader(data);
            byte channel = csbk.i_CallControlInfo.ChannelNumber;
            uint peer = csbk.i_peerID;
            if (csbk.c_Opcode == CSBKHeader.CSBKHeaderOpcodes.Preamble)
            {
                CSBK_Preamble preamble = new CSBK_Preamble(data);
                Say("CSBK preamble from peer " + peer + " on slot " + (channel + 1) + ", " + preamble.i_SrcID + " -> " + preamble.i_TgtID + ": repeated");
                SendCallStatus(peer, channel, RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully, RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreamblePrivateCSBKCall, preamble.i_SrcID, preamble.i_TgtID);
                SendCallStatus(peer, channel, RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallEndedSuccessfully, RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreamblePrivateCSBKCall, preamble.i_SrcID, preamble.i_TgtID);
                return;
            }

            RCM_CALL_TRANSMISSION_STATUS.CallTypes requestType;
            RCM_CALL_TRANSMISSION_STATUS.CallTypes responseType;
            string what;
            if (csbk.c_Opcode == CSBKHeader.CSBKHeaderOpcodes.ExtFnctCmd)
            {
                ExtendedFunction.Operations op = new CSBK_ExtFncCmd(data).c_ExtFnc.Operation;
                what = "extended function " + op;
                switch (op)
                {
                    case ExtendedFunction.Operations.Check:
                        requestType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioCheckRequest;
                        responseType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioCheckResponse;
                        break;
                    case ExtendedFunction.Operations.Inhibit:
                        requestType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioDisableRequest;
                        responseType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioDisableResponse;
                        break;
                    case ExtendedFunction.Operations.Uninhibit:
                        requestType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioEnableRequest;
                        responseType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioEnableResponse;
                        break;
                    case ExtendedFunction.Operations.IPConsoleInhibit:
                        requestType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioInhibitRequest;
                        responseType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioInhibitResponse;
                        break;
                    case ExtendedFunction.Operations.IPConsoleUninhibit:
                        requestType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioUninhibitRequest;
                        responseType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioUninhibitResponse;
                        break;
                    default:
                        Say("CSBK " + what + " from peer " + peer + ": not served by this stand-in");
                        return;
                }
            }
            else if (csbk.c_Opcode == CSBKHeader.CSBKHeaderOpcodes.CallAlertReq)
            {
                what = "call alert";
                requestType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.CallAlertRequest;
                responseType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.CallAlertResponse;
            }
            else if (csbk.c_Opcode == CSBKHeader.CSBKHeaderOpcodes.RadMonCom)
            {
                what = "radio monitor";
                requestType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioMonitorRequest;
                responseType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioMonitorResponse;
            }
            else
            {
                Say("CSBK " + csbk.c_Opcode + " from peer " + peer + ": not served by this stand-in");
                return;
            }
            // the addressed radio hears the command once (on the first slot it comes on) and answers it
            DateTime last;
            // Any radio id answers, whether or not a radio with that id is on the air, unlike a
            // real site, where a radio that is absent gives no response. The same command to the
            // same id within 8 seconds, as when it comes again on the other slot, is still
            // reported as repeated but gets no second answer.
            bool answers = !lastAnswer.TryGetValue(csbk.i_TgtID, out last) || (DateTime.Now - last).TotalSeconds > 8;
            Say("CSBK " + what + " from peer " + peer + " on slot " + (channel + 1) + ", " + csbk.i_SrcID + " -> " + csbk.i_TgtID + ": repeated" + (answers ? ", radio " + csbk.i_TgtID + " answers" : string.Empty));
            SendCallStatus(peer, channel, RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully, requestType, csbk.i_SrcID, csbk.i_TgtID);
            if (answers)
            {
                lastAnswer[csbk.i_TgtID] = DateTime.Now;
                SendCallStatus(PeerId, channel, RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully, responseType, csbk.i_TgtID, csbk.i_SrcID);
            }
        }

        private void SendCallStatus(uint sourcePeer, byte channel, RCM_CALL_TRANSMISSION_STATUS.CallStatuses status, RCM_CALL_TRANSMISSION_STATUS.CallTypes type, uint source, uint target)
        {
            if (status == RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully)
            {
                callSequence++;
            }
            RCM_CALL_TRANSMISSION_STATUS cts = new RCM_CALL_TRANSMISSION_STATUS(new byte[26]);
            cts.i_opcode = IP.Opcodes.IP_CALL_TRANSMISSION_STATUS;
            cts.i_peerID = PeerId;
            cts.SourcePeerID.PeerID = sourcePeer;
            cts.CallSequenceNumber = callSequence;
            cts.ChannelNumber = channel;
            cts.CallStatus = status;
            cts.SourceID = source;
            cts.TargetID = target;
            cts.CallType = type;
            SendToPeers(cts.GetBytes().ByteList.ToArray());
        }

        /// <summary>
        /// Plays one line of traffic to every registered peer (# starts a comment):
        ///   wait &lt;milliseconds&gt;
        ///   cts slot=&lt;1|2&gt; status=&lt;CallStatuses&gt; type=&lt;CallTypes&gt; source=&lt;radio id&gt; target=&lt;radio or group id&gt; [peer=&lt;source peer id&gt;]
        ///   ccn slot1=&lt;RepeaterCallStates&gt; slot2=&lt;RepeaterCallStates&gt;
        ///   blocked status=&lt;RepeatBlockStatuses&gt;
        ///   alarm name=&lt;RepeaterObject.AlarmNames&gt; state=&lt;alarm_data.States&gt; type=&lt;alarm_data.Types&gt;
        /// Values are the names (or numbers) of the enums of 016's RCM_CALL_TRANSMISSION_STATUS,
        /// RCM_CALL_CONTROL_NOTIFICATION, RCM_REPEAT_BLOCKED_INDICATION and XCMP.alarm_data (007's AlarmNames).
        /// </summary>
        public void Play(string line)
        {
            string text = line.Split('#')[0].Trim();
            if (text.Length == 0)
            {
                return;
            }
            string[] words = text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i < words.Length; i++)
            {
                int eq = words[i].IndexOf('=');
                if (eq < 0)
                {
                    values[string.Empty] = words[i];
                }
                else
                {
                    values[words[i].Substring(0, eq)] = words[i].Substring(eq + 1);
                }
            }
            switch (words[0].ToLowerInvariant())
            {
                case "wait":
                    Thread.Sleep(int.Parse(values[string.Empty], CultureInfo.InvariantCulture));
                    return;
                case "cts":
                    byte slot = byte.Parse(Value(values, "slot", "1"), CultureInfo.InvariantCulture);
                    SendCallStatus(uint.Parse(Value(values, "peer", PeerId.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture), (byte)(slot - 1),
                        Parse<RCM_CALL_TRANSMISSION_STATUS.CallStatuses>(values, "status"),
                        Parse<RCM_CALL_TRANSMISSION_STATUS.CallTypes>(values, "type"),
                        uint.Parse(Value(values, "source", "0"), CultureInfo.InvariantCulture),
                        uint.Parse(Value(values, "target", "0"), CultureInfo.InvariantCulture));
                    break;
                case "ccn":
                    RCM_CALL_CONTROL_NOTIFICATION ccn = new RCM_CALL_CONTROL_NOTIFICATION(new byte[7]);
                    ccn.i_opcode = IP.Opcodes.IP_CALL_CONTROL_NOTIFICATION;
                    ccn.i_peerID = PeerId;
                    ccn.Slot1CallState = Parse<RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates>(values, "slot1");
                    ccn.Slot2CallState = Parse<RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates>(values, "slot2");
                    SendToPeers(ccn.GetBytes().ByteList.ToArray());
                    break;
                case "alarm":
                    ByteSetter alarm = new ByteSetter();
                    alarm.AddByte((byte)Parse<XCMP.alarm_data.Types>(values, "type"));
                    alarm.AddByte((byte)Parse<XCMP.alarm_data.States>(values, "state"));
                    RepeaterObject.AlarmNames name = Parse<RepeaterObject.AlarmNames>(values, "name");
                    alarm.AddByte((byte)name);
                    alarm.AddUint((uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, true);
                    lock (alarms)
                    {
                        alarms[name] = alarm.ToArray();
                    }
                    lock (xnlClients)
                    {
                        foreach (XnlMaster client in xnlClients.Values)
                        {
                            ByteSetter broadcast = new ByteSetter();
                            broadcast.AddByteArray(new byte[14]);
                            broadcast.AddUshort((ushort)XCMP.Opcodes.XCMP_ALARM_CTRL_BRDCST);
                            broadcast.AddByteArray(alarm.ToArray());
                            if (client.Connected)
                            {
                                client.SendXcmp(broadcast.ToArray());
                            }
                        }
                    }
                    break;
                case "blocked":
                    RCM_REPEAT_BLOCKED_INDICATION blocked = new RCM_REPEAT_BLOCKED_INDICATION(new byte[6]);
                    blocked.i_opcode = IP.Opcodes.IP_REPEATER_BLOCKED_INDICATION;
                    blocked.i_peerID = PeerId;
                    blocked.BlockStatus = Parse<RCM_REPEAT_BLOCKED_INDICATION.RepeatBlockStatuses>(values, "status");
                    SendToPeers(blocked.GetBytes().ByteList.ToArray());
                    break;
                default:
                    throw new FormatException("Unknown traffic line: " + text);
            }
            Say("played: " + text + " (to " + RegisteredPeers.Length + " peer(s))");
        }

        private static string Value(Dictionary<string, string> values, string name, string otherwise)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : otherwise;
        }

        private static T Parse<T>(Dictionary<string, string> values, string name)
        {
            string value;
            if (!values.TryGetValue(name, out value))
            {
                throw new FormatException("Missing " + name + "=");
            }
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
