/*
 * Stand-in for a TRBO RF control station: a mobile radio on one channel (one slot of an RF Control
 * Station connection) with its XNL/XCMP port, a device that cannot be had here. Built on 016's own
 * XNL/XCMP classes and the XNL master of stubs/TrboRepeater: it listens at port 8002 on the
 * loopback address it is given (127.0.0.5, 127.0.0.6, ...), logs an XNL client in with the radio
 * test key of the GenSecureBase stand-in, and broadcasts to it what the radio hears as a traffic
 * file plays it (Play, one line a message, see slot1.txt): call control broadcasts, and the remote
 * radio controls (check, inhibit, uninhibit) that the radio's user sends. A remote radio control
 * request of the client goes out the same way. The addressed radio answers (response code 0x10,
 * which 016 reads as the radio's acknowledgement) when it was heard on the channel, as a party of a
 * call played here; else the command is reported unanswered with code 0 (chosen: the code names no
 * other). Other XCMP requests are acknowledged only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Genesis.Helper_Classes;
using GW_Trbo;
using TrboRepeater;

namespace TrboControlStation
{
    public class ControlStation : IDisposable
    {
        public const int XnlPort = 8002;
        public event Action<string> Log;

        private readonly Dictionary<XnlMaster, TcpClient> clients = new Dictionary<XnlMaster, TcpClient>();
        private readonly HashSet<uint> radiosHeard = new HashSet<uint>();
        private TcpListener listener;

        /// <summary>XNL clients that passed the login.</summary>
        public int ConnectedClients
        {
            get { lock (clients) { return new List<XnlMaster>(clients.Keys).FindAll(c => c.Connected).Count; } }
        }

        public void Start(IPAddress address)
        {
            listener = new TcpListener(address, XnlPort);
            listener.Start();
            Thread acceptor = new Thread(Accept);
            acceptor.IsBackground = true;
            acceptor.Start();
            Say("control station on " + address + ":" + XnlPort);
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
            lock (clients)
            {
                foreach (KeyValuePair<XnlMaster, TcpClient> client in clients)
                {
                    client.Key.Dispose();
                    client.Value.Close();
                }
                clients.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                NetworkStream stream = tcp.GetStream();
                XnlMaster client = new XnlMaster(new XNLKey(TrboConnection.Sources.RfControlStation), bytes => stream.Write(bytes, 0, bytes.Length));
                client.Log += Say;
                client.XcmpReceived += AnswerXcmp;
                lock (clients)
                {
                    clients[client] = tcp;
                }
                Thread reader = new Thread(() => Read(stream, client));
                reader.IsBackground = true;
                reader.Start();
                Say("XNL client from " + tcp.Client.RemoteEndPoint);
                client.SendMasterStatus();
            }
        }

        /// <summary>The client's XNL messages, each framed by its length word.</summary>
        private void Read(NetworkStream stream, XnlMaster client)
        {
            try
            {
                byte[] length;
                while ((length = ReadBytes(stream, 2)) != null)
                {
                    byte[] rest = ReadBytes(stream, length[0] << 8 | length[1]);
                    if (rest == null)
                    {
                        break;
                    }
                    byte[] message = new byte[2 + rest.Length];
                    length.CopyTo(message, 0);
                    rest.CopyTo(message, 2);
                    client.Receive(message);
                }
            }
            catch (Exception ex)
            {
                Say("XNL connection ended: " + ex.Message);
            }
            lock (clients)
            {
                if (clients.ContainsKey(client))
                {
                    clients[client].Close();
                    clients.Remove(client);
                }
            }
            client.Dispose();
            Say("XNL client gone");
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(bytes, read, count - read)) == 0)
                {
                    return null;
                }
            }
            return bytes;
        }

        private void AnswerXcmp(XCMP.Opcodes opcode, byte[] message)
        {
            if (opcode == XCMP.Opcodes.XCMP_RMT_RADIO_CTRL_REQ)
            {
                XCMP.xcmp_rmt_radio_ctrl_request_t request = new XCMP.xcmp_rmt_radio_ctrl_request_t();
                request.Bytes = message;
                byte[] id = request.rmt_addr.rmt_addr; // least significant byte first, as 016 reads addresses
                RemoteRadioControl(request.feature, (uint)(id[0] | id[1] << 8 | id[2] << 16));
            }
        }

        /// <summary>The radio sends a remote radio control and reports it with the addressed radio's answer.</summary>
        private void RemoteRadioControl(byte feature, uint target)
        {
            // the broadcast's function as 016's XNL_Conn reads it: 0 check, 1 inhibit, 2 uninhibit
            int function = Array.IndexOf(new byte[] { XCMP.SelectiveInhibits.RequestRadioAffiliation, XCMP.SelectiveInhibits.SelInhibit, XCMP.SelectiveInhibits.CancelSelInhibit }, feature);
            if (function < 0)
            {
                Say("remote radio control feature " + feature.ToString("X2") + " for " + target + ": not served by this stand-in");
                return;
            }
            bool answered;
            lock (radiosHeard)
            {
                answered = radiosHeard.Contains(target);
            }
            ByteSetter broadcast = new ByteSetter();
            broadcast.AddByteArray(new byte[14]);
            broadcast.AddUshort((ushort)XCMP.Opcodes.XCMP_RMT_RADIO_CTRL_BRDCST);
            broadcast.AddByte((byte)function);
            broadcast.AddByte((byte)(answered ? 0x10 : 0x00));
            broadcast.AddByteArray(RadioAddress(target).Bytes);
            Broadcast(broadcast.ToArray());
            Say("remote radio control " + function + " to radio " + target + (answered ? ": answered" : ": no answer (radio not heard here)"));
        }

        private static XCMP.xcmp_remote_addr_t RadioAddress(uint id)
        {
            XCMP.xcmp_remote_addr_t address = new XCMP.xcmp_remote_addr_t();
            address.addr_type = 0x01;
            address.addr_size = 3;
            address.rmt_addr = new byte[] { (byte)(id >> 16), (byte)(id >> 8), (byte)id };
            return address;
        }

        private void Broadcast(byte[] xcmp)
        {
            lock (clients)
            {
                foreach (XnlMaster client in clients.Keys)
                {
                    if (client.Connected)
                    {
                        client.SendXcmp((byte[])xcmp.Clone());
                    }
                }
            }
        }

        /// <summary>
        /// Plays one line of traffic to the logged-in clients (# starts a comment):
        ///   wait &lt;milliseconds&gt;
        ///   call type=&lt;call type&gt; state=&lt;CallStates&gt; source=&lt;radio id&gt; target=&lt;radio or group id&gt;
        ///   rrc feature=&lt;SelectiveInhibits&gt; target=&lt;radio id&gt;
        /// The call type is the number 016's XNL_Conn reads (2 call alert, 4 private voice, 6 group
        /// voice, 7 packet data); states and features are the names of XCMP's
        /// xcmp_call_ctrl_broadcast_t.CallStates and SelectiveInhibits.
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
                string[] pair = words[i].Split('=');
                values[pair.Length > 1 ? pair[0] : string.Empty] = pair[pair.Length - 1];
            }
            switch (words[0].ToLowerInvariant())
            {
                case "wait":
                    Thread.Sleep(int.Parse(values[string.Empty], CultureInfo.InvariantCulture));
                    return;
                case "call":
                    XCMP.xcmp_call_ctrl_broadcast_t call = new XCMP.xcmp_call_ctrl_broadcast_t();
                    call.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_CALL_CTRL_BRDCST;
                    call.call_type = byte.Parse(values["type"], CultureInfo.InvariantCulture);
                    call.call_state = (XCMP.xcmp_call_ctrl_broadcast_t.CallStates)Enum.Parse(typeof(XCMP.xcmp_call_ctrl_broadcast_t.CallStates), values["state"], true);
                    uint source = uint.Parse(values["source"], CultureInfo.InvariantCulture);
                    uint target = uint.Parse(values["target"], CultureInfo.InvariantCulture);
                    call.rmt_addr = RadioAddress(source);
                    XCMP.xcmp_group_ID_info group = new XCMP.xcmp_group_ID_info();
                    group.info_size = 3;
                    group.info = RadioAddress(target).rmt_addr;
                    lock (radiosHeard)
                    {
                        radiosHeard.Add(source);
                        if (call.call_type != 6)
                        {
                            radiosHeard.Add(target); // a radio, not a talkgroup
                        }
                    }
                    ByteSetter bytes = new ByteSetter();
                    bytes.AddByteArray(call.Bytes);
                    bytes.AddByteArray(group.Bytes);
                    Broadcast(bytes.ToArray());
                    break;
                case "rrc":
                    RemoteRadioControl((byte)typeof(XCMP.SelectiveInhibits).GetField(values["feature"]).GetValue(null), uint.Parse(values["target"], CultureInfo.InvariantCulture));
                    return;
                default:
                    throw new FormatException("Unknown traffic line: " + text);
            }
            Say("played: " + text + " (to " + ConnectedClients + " client(s))");
        }

        private void Say(string text)
        {
            if (Log != null)
            {
                Log(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + text);
            }
        }
    }
}
