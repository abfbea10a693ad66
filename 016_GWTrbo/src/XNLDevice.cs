/*
 * Manages one XNL/XCMP link to a radio: either a control station reached over TCP, or a repeater
 * reached through peer datagrams. Framed messages enter OnXnlMessageProcess. It drives the
 * connection handshake state machine and acknowledges data messages. It passes XCMP payloads to
 * the shared received queue or, for repeaters, to decoders that fill RepeaterInfo and raise
 * DiagReceived. Outgoing XCMP messages get a generic XNL header and are queued by Enqueue_Msg, and
 * the rolling flag and transaction id are stamped just before sending. WorkerThread serves control
 * stations, one unacknowledged message at a time; repeaters keep an OutPackets list whose head
 * awaits its ack.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GenEnumerationLib;
using Genesis;
using Genesis.Helper_Classes;
using Genesis.Collections;
using Genesis.Components;
using Genesis.Database;
using GenWatchHelper;
using GenWatchPacketClasses;

namespace GW_Trbo {
    /// <summary>
    /// One instance per device link. Only OutPackets (through OutPacketsLock) and m_msgQueue are
    /// guarded by locks; every other field is read and written by whichever thread runs the receive
    /// or send path.
    /// </summary>
    public class XNLDevice
    {
        /// <summary>
        /// Passed to EmergencyTimeout as its interval; each time that timer elapses, EmergencyEnded
        /// is raised.
        /// </summary>
        private const int EMERGENCY_TIMEOUT_INTERVAL = 10000;

        public long CurrentCallIndex;
        public bool isRepeater;
        public int ChannelNumber;
        public bool Enabled;
        /// <summary>
        /// Loop condition of WorkerThread; Stop hands it by reference to GWCommon.AbortThread
        /// together with the thread.
        /// </summary>
        private bool WorkerThreadShouldRun;

        /// <summary>
        /// Used only on the control-station path: true while the last sent message awaits its XNL
        /// data ack. WorkerThread sends nothing new until a matching ack clears it or four resends
        /// have passed.
        /// </summary>
        private bool m_bWaitForAck;
        /// <summary>
        /// Counts connection replies with a failing result code. Three retries of the auth key
        /// request are made; after that, failing replies change nothing and the state stays at
        /// XNL_WAIT_CONN_REPLY.
        /// </summary>
        private int conn_retry;
        /// <summary>
        /// Handshake state. OnXnlMessageProcess uses it to decide which opcodes are processed,
        /// partly with &gt;= comparisons that depend on the declared order of the enum values.
        /// </summary>
        private XNL_CONNECTION_STATE m_XnlState;
        private XNLKey Key;

        /// <summary>
        /// Transaction id base assigned by a verified connection reply; it becomes the low byte of
        /// every stamped transaction id.
        /// </summary>
        private byte m_trans_id_base;
        /// <summary>
        /// High byte of stamped transaction ids. It is advanced on each accepted or abandoned
        /// message, and also when byte 14 of an outgoing message is zero. Being a byte, it wraps
        /// from 255 to 0.
        /// </summary>
        private byte m_TxXCMPCount;
        /// <summary>
        /// Rolling XNL flag in the range 0..7, written at offset 5 of every outgoing data message;
        /// an incoming ack is only accepted when it carries the same value.
        /// </summary>
        private byte m_tx_xnl_flag;
        /// <summary>
        /// Flag of the last delivered incoming data message. It starts at 0x08, outside the 0..7
        /// range, so the first data message is always delivered.
        /// </summary>
        private byte m_rx_xnl_flag;
        /// <summary>
        /// Our XNL address: first the temporary one from the auth key reply, then the one assigned
        /// by the connection reply.
        /// </summary>
        private ushort m_xnl_src_addr;
        /// <summary>
        /// Address of the master, taken from the source of its status broadcast; every outgoing
        /// message is addressed to it.
        /// </summary>
        private ushort m_xnl_dst_addr;
        private Thread WorkThread;
        /// <summary>
        /// Control-station path: every delivered XCMP frame is queued here together with IPAddress
        /// and ChannelNumber. Stop disposes it.
        /// </summary>
        private ThreadQueue PacketsReceivedQueue;
        /// <summary>
        /// Repeater path: outgoing datagrams go here. Only the longer constructor sets it, so
        /// repeater instances need that constructor.
        /// </summary>
        private ThreadQueue RDACSendQueue;
        /// <summary>
        /// Passed by reference to GWCommon.LogEvent when data session changes are logged.
        /// </summary>
        private ThreadQueue GenericPacketsOut;
        public bool SubscribedToAlarms;
        public RDACFields RepeaterInfo;
        public byte SessionIDNumber;
        private bool mDataSessionStarted;
        /// <summary>
        /// Reset to zero here only by radio status replies with condition 2.
        /// </summary>
        public int RDACTimeoutCounter;
        public int RDACNotReadyCounter;
        public int XnlNotConnectedCounter;
        public SyncTimer EmergencyTimeout;
        public int isInEmergency;
        private EventLog alog;
        public delegate void DiagEventHandler(object sender, XCMP.alarm_data a);
        private DiagEventHandler DiagEvent;
        public class EmergencyEventArgs
        {
            public EmergencyEventArgs()
            {
            }
        }
        public delegate void EmergencyEventHandler(object sender, EmergencyEventArgs eea);
        private EmergencyEventHandler EmergencyEnd;
        public event EmergencyEventHandler EmergencyEnded
        {
            add
            {
                // Compare-and-swap loop: if another thread changed EmergencyEnd between the read
                // and the swap, it retries with the new value, so concurrent subscriptions are not
                // lost.
                EmergencyEventHandler current = EmergencyEnd;
                EmergencyEventHandler previous = null;
                do
                {
                    previous = current;
                    var combined = (EmergencyEventHandler) Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref EmergencyEnd, combined, previous);
                } while (current != previous);
            }
            remove
            {
                // Same retry loop for removal, so a concurrent add or remove is not overwritten.
                EmergencyEventHandler current = EmergencyEnd;
                EmergencyEventHandler previous = null;
                do
                {
                    previous = current;
                    var combined = (EmergencyEventHandler) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref EmergencyEnd, combined, previous);
                } while (current != previous);
            }
        }
        public PeerIDField GenesisPeerId;
        public uint RdacPort;

        public event DiagEventHandler DiagReceived
        {
            add
            {
                // Same lock-free compare-and-swap pattern, applied to DiagEvent.
                var current = DiagEvent;
                DiagEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (DiagEventHandler) Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref DiagEvent, combined, previous);
                } while (current != previous);
            }
            remove
            {
                var current = DiagEvent;
                DiagEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (DiagEventHandler) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref DiagEvent, combined, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Repeater constructor: runs the base constructor first, then adds the datagram queue, our
        /// peer id and the UDP port used for every repeater send.
        /// </summary>
        public XNLDevice(string ipAddress, uint port, int channelNumber, bool enabled, ref ThreadQueue packetsReceivedQueue, bool repeater, ref ThreadQueue rdacSendQueue, ref ThreadQueue gpo, PeerIDField gw3PeerId, XNLKey key)
            : this(ipAddress, channelNumber, enabled, ref packetsReceivedQueue, repeater, ref gpo, key)
        {
            RDACSendQueue = rdacSendQueue;
            GenesisPeerId = gw3PeerId;
            RdacPort = port;
        }

        public string IPAddress = string.Empty;
        public DateTime StartOfCallTimeStamp = DateTime.Now;
        /// <summary>
        /// Holds the enciphered seed sent in the connection request. Encipher replaces it with an
        /// 8-byte array, and the connection reply is checked against its first 8 bytes.
        /// </summary>
        private byte[] encrypted_seed = new byte[16];
        /// <summary>
        /// Outgoing messages for the control-station path, waiting for WorkerThread; it is also the
        /// lock object for its own access.
        /// </summary>
        private Queue<byte[]> m_msgQueue = new Queue<byte[]>();
        /// <summary>
        /// TCP bytes received from a control station that do not yet make a complete
        /// length-prefixed frame.
        /// </summary>
        private List<byte> m_rxBuffer = new List<byte>();
        /// <summary>
        /// 0xFFFF until a Set_All channel/zone selection reply is decoded.
        /// </summary>
        public ushort RDACZoneNumber = 0xFFFF;
        public ushort RDACChannelNumber = 0xFFFF;
        /// <summary>
        /// Repeater send window: only element 0 has been sent and awaits an ack; the others wait
        /// their turn in order.
        /// </summary>
        private List<RdacOutPacket> OutPackets = new List<RdacOutPacket>();
        private object OutPacketsLock = new object();

        /// <summary>
        /// Base constructor: it stores settings and prepares the timer and the handshake, but it
        /// opens no connection and starts no thread; Start does that for control stations.
        /// </summary>
        public XNLDevice(string ipAddress, int channelNumber, bool enabled, ref ThreadQueue packetsReceivedQueue, bool repeater, ref ThreadQueue gpo, XNLKey key)
        {
            IPAddress = ipAddress;
            ChannelNumber = channelNumber;
            Enabled = enabled;
            PacketsReceivedQueue = packetsReceivedQueue;
            isRepeater = repeater;
            Key = key;
            GenericPacketsOut = gpo;
            RepeaterInfo = new RDACFields();
            alog = GWCommon.CreateEventLog("GW_Trbo", "GenWatch");
            // The handshake only starts moving once a master status broadcast arrives.
            m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_MASTER_BRDCST;
            encrypted_seed[0] = 0x00;
            encrypted_seed[1] = 0x00;
            m_trans_id_base = 0x00;
            m_bWaitForAck = false;
            conn_retry = 0;
            encrypted_seed[0] = 0;
            encrypted_seed[1] = 0;

            m_trans_id_base = 0x00;
            m_TxXCMPCount = 0x00;
            m_tx_xnl_flag = 0x00;
            m_rx_xnl_flag = 0x08;
            m_xnl_src_addr = 0x00;
            m_xnl_dst_addr = 0x00;

            // The timer is created and wired here but not started; its Elapsed handler raises
            // EmergencyEnded.
            EmergencyTimeout = new SyncTimer(true, EMERGENCY_TIMEOUT_INTERVAL);
            EmergencyTimeout.Elapsed += EmergencyTimeout_Elapsed;
        }

        private void EmergencyTimeout_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Copied to a local first, so a handler removed by another thread between the null
            // check and the call cannot cause a null invocation.
            var ee = EmergencyEnd;
            if (ee != null)
            {
                ee(this, new EmergencyEventArgs());
            }
        }

        /// <summary>
        /// Only control stations get a worker thread. Repeater instances depend on other code
        /// passing received frames to OnXnlMessageProcess, and on the OutPackets ack timers for
        /// resends.
        /// </summary>
        public void Start()
        {
            Started = true;
            if (!isRepeater)
            {
                WorkThread = new Thread(WorkerThread);
                WorkerThreadShouldRun = true;
                WorkThread.Start();
            }
            
        }

        public void Stop()
        {
            // The shutdown broadcast is only queued. On the control-station path the worker thread
            // must still be running to send it, which is why the pause comes before the thread is
            // aborted.
            Send_XCMP_Shut_Down_Broadcast();
            Thread.Sleep(100); //give the XCMP shut down message a chance to get sent.
            Started = false;
            Enabled = false;
            SubscribedToAlarms = false;
            Ready = false;
            GWCommon.AbortThread(WorkThread, ref WorkerThreadShouldRun);
            if (tcpClient != null)
            {
                tcpClient.Close();
            }
            // Drops all DiagReceived subscribers, so replies decoded after Stop raise nothing.
            DiagEvent = null;
            PacketsReceivedQueue.Dispose();
            alog.Close();
            alog.Dispose();
            EmergencyTimeout.Stop();
            // Detached before Dispose, so a last tick cannot raise EmergencyEnded on a stopped
            // device.
            EmergencyTimeout.Elapsed -= EmergencyTimeout_Elapsed;
            EmergencyTimeout.Dispose();
        }

        /// <summary>
        /// Entry point for one complete framed XNL message. It reads the 2-byte opcode at offset 2,
        /// just after the 2-byte length prefix, and dispatches it. A master status broadcast is
        /// accepted in any state and restarts the handshake. Other opcodes are dropped silently
        /// unless the handshake has reached the state that expects them.
        /// </summary>
        public void OnXnlMessageProcess(byte[] msg)
        {
            var opcode = new ushort();
            var reader = new ByteReader(msg);
            reader.SetPlace(2);
            opcode = BitConverter.ToUInt16(reader.GetNextBytes(2, true), 0);
            switch (opcode)
            {
                case ((ushort)XNL.Opcodes.XNL_MASTER_STATUS_BROADCAST):
                    Decode_XNL_Master_Status_Broadcast(msg);
                    break;
                case ((ushort)XNL.Opcodes.XNL_AUTH_KEY_REPLY):
                    if (m_XnlState == XNL_CONNECTION_STATE.XNL_WAIT_AUTH_KEY_REPLY)
                    {
                        Decode_XNL_Auth_Key_Reply(msg);
                    }
                    break;
                case ((ushort)XNL.Opcodes.XNL_CONNECTION_REPLY):
                    if (m_XnlState == XNL_CONNECTION_STATE.XNL_WAIT_CONN_REPLY)
                    {
                        Decode_XNL_Connection_Reply(msg);
                    }
                    break;
                case ((ushort)XNL.Opcodes.XNL_SYSMAP_BRDCST):
                    // Sysmap broadcasts and data messages need at least XNL_WAIT_DEV_INIT_STATUS,
                    // so they are ignored until the connection reply has been verified.
                    if (m_XnlState >= XNL_CONNECTION_STATE.XNL_WAIT_DEV_INIT_STATUS)
                    {
                        Decode_XNL_Sysmap_Brdcst(msg);
                    }
                    break;
                case ((ushort)XNL.Opcodes.XNL_DATA_MSG):
                    if (m_XnlState >= XNL_CONNECTION_STATE.XNL_WAIT_DEV_INIT_STATUS)
                    {
                        Decode_XNL_Data_Msg(msg);
                    }
                    break;
                case ((ushort)XNL.Opcodes.XNL_DATA_MSG_ACK):
                    // Acks need at least XNL_WAIT_DEV_INIT_COMPLETE, so an ack that arrives before
                    // the device init exchange is dropped.
                    if (m_XnlState >= XNL_CONNECTION_STATE.XNL_WAIT_DEV_INIT_COMPLETE)
                    {
                        Decode_XNL_Data_Msg_Ack(msg);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adopts the broadcaster as the master address, asks it for an auth key, and moves to
        /// waiting for the auth key reply.
        /// </summary>
        public void Decode_XNL_Master_Status_Broadcast(byte[] buf)
        {
            var msg = new XNL.xnl_master_status_broadcast_t(buf);
            if (msg.msg_hdr.xnl_opcode == XNL.Opcodes.XNL_MASTER_STATUS_BROADCAST)
            {
                m_xnl_dst_addr = msg.msg_hdr.src_addr;
                Send_XNL_Auth_Key_Request();
                m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_AUTH_KEY_REPLY;
            }
        }

        /// <summary>
        /// We have no address yet, so src_addr is 0. msg_len 12 counts the header after the 2-byte
        /// length field, with an empty payload.
        /// </summary>
        private void Send_XNL_Auth_Key_Request()
        {
            var msg = new XNL.xnl_auth_key_request_t();
            msg.msg_hdr.msg_len = 12;
            msg.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_AUTH_KEY_REQ;
            msg.msg_hdr.xnl_flag = 0x00;
            msg.msg_hdr.protocol_id = 0x00;
            msg.msg_hdr.src_addr = 0x00;
            msg.msg_hdr.dst_addr = m_xnl_dst_addr;
            msg.msg_hdr.trans_id = 0x00;
            msg.msg_hdr.payload_len = 0x00;

            Send_XNL_Message(msg.Bytes);
        }

        /// <summary>
        /// Takes the temporary address and the seed from the reply, then answers with a connection
        /// request carrying the enciphered seed.
        /// </summary>
        private void Decode_XNL_Auth_Key_Reply(byte[] buf)
        {
            var msg = new XNL.xnl_auth_key_reply_t(buf);
            if (msg.msg_hdr.xnl_opcode == XNL.Opcodes.XNL_AUTH_KEY_REPLY)
            {
                m_xnl_src_addr = msg.tmp_xnl_addr;
                Send_XNL_Connection_Request(msg.auth_seed);
                m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_CONN_REPLY;
            }
        }

        /// <summary>
        /// msg_len 24 is the 12-byte header plus the 12-byte payload (payload_len).
        /// </summary>
        private void Send_XNL_Connection_Request(byte[] auth_seed)
        {
            var msg = new XNL.xnl_conn_request_t();
            msg.msg_hdr.msg_len = 24;
            msg.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_CONNECTION_REQUEST;
            msg.msg_hdr.xnl_flag = 0x00;
            msg.msg_hdr.protocol_id = 0x00;
            msg.msg_hdr.src_addr = m_xnl_src_addr;
            msg.msg_hdr.dst_addr = m_xnl_dst_addr;
            msg.msg_hdr.trans_id = 0x00;
            msg.msg_hdr.payload_len = 12;
            msg.dev_type = (byte) XNL.DeviceType.XNL_CLIENT;
            msg.auth_index = 0x01;
            // Encipher replaces encrypted_seed with its 8-byte result. Decode_XNL_Connection_Reply
            // later compares against that same field, so it must not be overwritten in between.
            Encipher(ref auth_seed, ref encrypted_seed, Key.auth_key);
            msg.auth_key = encrypted_seed;
            Send_XNL_Message(msg.Bytes);
        }

        public void Send_XNL_Device_Master_Query()
        {
            // Built like the auth key request, but with our current address as source.
            var msg = new XNL.xnl_device_master_query();
            msg.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_DEVICE_MASTER_QUERY;
            msg.msg_hdr.msg_len = 12;
            msg.msg_hdr.protocol_id = 0x00;
            msg.msg_hdr.xnl_flag = 0x00;
            msg.msg_hdr.dst_addr = m_xnl_dst_addr;
            msg.msg_hdr.src_addr = m_xnl_src_addr;
            msg.msg_hdr.trans_id = 0x00;
            msg.msg_hdr.payload_len = 0x00;

            Send_XNL_Message(msg.Bytes);
        }

        /// <summary>
        /// Reads v as two 32-bit words and k as four 32-bit words, then runs 32 rounds with the TEA
        /// round structure, using Key.delta as the round constant; uint arithmetic wraps silently.
        /// v needs at least 8 bytes and k at least 16, and w receives a new 8-byte array.
        /// </summary>
        private void Encipher(ref byte[] v, ref byte[] w, byte[] k)
        {
            var reader = new ByteReader(v);
            uint y = BitConverter.ToUInt32(reader.GetNextBytes(4, true), 0);
            uint z = BitConverter.ToUInt32(reader.GetNextBytes(4, true), 0);

            var keyreader = new ByteReader(k);
            uint kint1 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);
            uint kint2 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);
            uint kint3 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);
            uint kint4 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);

            uint sum = 0;
            uint delta = Key.delta;

            for (int n = 0; n < 32; n++)
            {
                sum += delta;
                y += ((z << 4) + kint1) ^ (z + sum) ^ ((z >> 5) + kint2);
                z += ((y << 4) + kint3) ^ (y + sum) ^ ((y >> 5) + kint4);
            }

            var setter = new ByteSetter();
            setter.AddUint(y, true);
            setter.AddUint(z, true);
            w = setter.ToArray();
        }

        /// <summary>
        /// Inverse of Encipher. sum starts at delta * 32 (wrapping), and the rounds undo z before y
        /// in reverse order, so deciphering the output of Encipher with the same key and delta
        /// gives back the input.
        /// </summary>
        private void Decipher(ref byte[] v, ref byte[] w, byte[] k)
        {
            var reader = new ByteReader(v);
            uint y = BitConverter.ToUInt32(reader.GetNextBytes(4, true), 0);
            uint z = BitConverter.ToUInt32(reader.GetNextBytes(4, true), 0);

            var keyreader = new ByteReader(k);
            uint kint1 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);
            uint kint2 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);
            uint kint3 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);
            uint kint4 = BitConverter.ToUInt32(keyreader.GetNextBytes(4, true), 0);

            uint delta = Key.delta;
            uint sum = delta * 32;

            for (int n = 32; n > 0; n--)
            {
                z -= ((y << 4) + kint3) ^ (y + sum) ^ ((y >> 5) + kint4);
                y -= ((z << 4) + kint1) ^ (z + sum) ^ ((z >> 5) + kint2);
                sum -= delta;
            }

            var setter = new ByteSetter();
            setter.AddUint(y, true);
            setter.AddUint(z, true);
            w = setter.ToArray();
        }

        /// <summary>
        /// Repeater: wraps the frame in an IP_XCMP_XNL_DATA datagram for IPAddress:RdacPort and
        /// returns true. Control station: writes to the TCP stream. An IOException clears the
        /// stream, which raises SlotStateChange(false) and makes WorkerThread reconnect, and the
        /// method returns false.
        /// </summary>
        private bool Send_XNL_Message(byte[] msg)
        {
            if (isRepeater)
            {
                var ipDevice = new IP_XCMP_XNL_DATA(GenesisPeerId.PeerID, msg);
                var datagram = new PeerDatagram(ipDevice.Bytes, System.Net.IPAddress.Parse(IPAddress), RdacPort);
                RDACSendQueue.Enqueue(datagram);
            }
            else
            {
                try
                {
                    DeviceNetworkStream.Write(msg, 0, msg.Length);
                }
                catch (System.IO.IOException)
                {
                    DeviceNetworkStream = null;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Result code 0x01 takes the verification path; any other code retries the auth key
        /// request, three times at most.
        /// </summary>
        private void Decode_XNL_Connection_Reply(byte[] buf)
        {
            var msg = new XNL.xnl_conn_reply_t(buf);
            var encrypt_seed_temp = new byte[16];
            var decrypt_seed_temp = new byte[16];

            if (msg.result_code == 0x01)
            {
                encrypt_seed_temp = msg.encrypted_seed;
                // The master's seed is deciphered and compared with the seed we enciphered. Only
                // on a match of all first 8 bytes are the transaction base and the assigned
                // address adopted; a mismatch sends the handshake back to waiting for a master
                // broadcast.
                Decipher(ref encrypt_seed_temp, ref decrypt_seed_temp, Key.auth_key);

                bool bDataOk = true;
                for (int i = 0; i < 8; i++)
                {
                    if (encrypted_seed[i] != decrypt_seed_temp[i])
                    {
                        bDataOk = false;
                    }
                }

                if (bDataOk)
                {
                    m_trans_id_base = msg.trans_id_base;
                    m_xnl_src_addr = msg.assigned_xnl_addr;
                    m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_DEV_INIT_STATUS;
                }
                else
                {
                    m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_MASTER_BRDCST;
                }
            }
            else
            {
                if (conn_retry < 3)
                {
                    Send_XNL_Auth_Key_Request();
                    m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_AUTH_KEY_REPLY;
                    conn_retry++;
                }
            }
        }

        /// <summary>
        /// Only moves the state when it is exactly XNL_WAIT_SYSMAP_BRDCST; in any later state the
        /// broadcast has no effect.
        /// </summary>
        private void Decode_XNL_Sysmap_Brdcst(byte[] buf)
        {
            var msg = new XNL.xnl_sysmap_brdcst_t(buf);
            if (msg.msg_hdr.xnl_opcode == XNL.Opcodes.XNL_SYSMAP_BRDCST)
            {
                if (m_XnlState == XNL_CONNECTION_STATE.XNL_WAIT_SYSMAP_BRDCST)
                {
                    m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_DEV_INIT_STATUS;
                }
            }
        }

        private void Decode_XNL_Data_Msg(byte[] buf)
        {
            var msg = new XNL.xnl_msg_hdr_t(buf);
            // The ack goes out before any filtering, so every data message is acknowledged: one
            // addressed elsewhere, and also a retransmitted duplicate.
            Send_XNL_Data_Msg_Ack(msg.Bytes);
            // Delivered only when addressed to us or to address 0, and sent by the master.
            if (msg.dst_addr == 0x00 || msg.dst_addr == m_xnl_src_addr)
            {
                if (msg.src_addr == m_xnl_dst_addr)
                {
                    // Duplicate suppression: after a message with flag 3 is delivered, a resend
                    // with flag 3 is acked but not delivered again, while the next message with
                    // flag 4 passes.
                    if (m_rx_xnl_flag != msg.xnl_flag)
                    {
                        OnXCMPMessageProcess(buf);
                        m_rx_xnl_flag = msg.xnl_flag;
                    }
                }
            }
        }

        /// <summary>
        /// Control station: a matching ack releases the wait in WorkerThread and advances the flag.
        /// Repeater: a matching ack retires the head of OutPackets and sends the next one.
        /// </summary>
        private void Decode_XNL_Data_Msg_Ack(byte[] buf)
        {
            var msg = new XNL.xnl_data_msg_ack_t(buf);
            if (!isRepeater)
            {
                // Acks that arrive while nothing is outstanding, or that carry a different flag,
                // are ignored.
                if (m_bWaitForAck && m_tx_xnl_flag == msg.msg_hdr.xnl_flag)
                {
                    IncrementTxXnlFlag();
                    m_bWaitForAck = false;
                }
                return;
            }
            lock (OutPacketsLock)
            {
                if ((OutPackets.Count > 0) && (m_tx_xnl_flag == msg.msg_hdr.xnl_flag))
                {
                    OutPackets[0].Dispose();
                    OutPackets.RemoveAt(0);
                    IncrementTxXnlFlag();

                    if (OutPackets.Count > 0)
                    {
                        // The next packet was stamped when it was enqueued. The flag and the
                        // counter have moved since then, so it is stamped again before its first
                        // send.
                        var setter = SetTxHeaderBytes(OutPackets[0].XnlBytes);
                        var dev = new IP_XCMP_XNL_DATA(GenesisPeerId.PeerID, setter.ToArray());
                        var datagram = new PeerDatagram(dev.Bytes, System.Net.IPAddress.Parse(IPAddress), RdacPort);
                        OutPackets[0].Packet = datagram;
                        OutPackets[0].OnAckTimeout += output_OnAckTimeout;
                        OutPackets[0].Send();
                    }
                }
            }
        }

        /// <summary>
        /// Cycles the flag through 0..7 (7 becomes 0) and advances the transaction counter. Both
        /// sides must stay in step, because the receiver drops a message whose flag repeats.
        /// </summary>
        void IncrementTxXnlFlag()
        {
            if (m_tx_xnl_flag < 7)
            {
                m_tx_xnl_flag++;
            }
            else
            {
                m_tx_xnl_flag = 0;
            }
            m_TxXCMPCount++;
        }

        private void OnXCMPMessageProcess(byte[] buf)
        {
            if (isRepeater)
            {
                OnRdacXCMPMessageProcess(buf);
                return;
            }

            // The whole frame, XNL header included, is queued for the consumer of
            // PacketsReceivedQueue.
            PacketsReceivedQueue.Enqueue(new XNLDataPacket(IPAddress, ChannelNumber, buf));
        }

        /// <summary>
        /// Repeater dispatcher. The XCMP opcode is read at offset 14, just after the 2-byte length
        /// and the 12-byte XNL header. The rest of the buffer is not checked here, so a frame
        /// shorter than 16 bytes is not guarded.
        /// </summary>
        private void OnRdacXCMPMessageProcess(byte[] buf)
        {
            var opcode = new XCMP.Opcodes();

            if (buf == null)
            {
                return;
            }

            var reader = new ByteReader(buf);
            reader.SetPlace(14);
            opcode = (XCMP.Opcodes)BitConverter.ToUInt16(reader.GetNextBytes(2, true), 0);
            switch (opcode)
            {
                case XCMP.Opcodes.XCMP_RADIO_STATUS_REPLY:
                    Decode_XCMP_Radio_Status_Reply(buf);
                    break;
                case XCMP.Opcodes.XCMP_VERSION_INFO_REPLY:
                    Decode_XCMP_Version_Info_Reply(buf);
                    break;
                case XCMP.Opcodes.XCMP_ALARM_CTRL_REPLY:
                    Decode_XCMP_Alm_Ctrl_Rply(buf);
                    // A successful or failed alarm control reply starts the repeater information
                    // queries. Each request is queued behind the OutPackets head, so they go out
                    // one by one as acks arrive.
                    Send_XCMP_Version_Info_Request(0x00);
                    Send_XCMP_Radio_Status_Request(15);
                    Send_XCMP_Radio_Status_Request(14);
                    Send_XCMP_Radio_Status_Request(13);
                    Send_XCMP_Repeater_Operation_Request(XCMP.RosFunctions.Query, RDACFields.EnabledStates.Enable, RDACFields.KnockdownStates.Repeat, RDACFields.LockedStates.Unlocked, RDACFields.RepeatStates.NormalRepeat);
                    Send_XCMP_Chan_Zone_Selection_Request(128, 0, 0);

                    break;
                case XCMP.Opcodes.XCMP_CLONE_READ_REPLY:
                    Decode_XCMP_Clone_Read_Reply(buf);
                    break;
                case XCMP.Opcodes.XCMP_SUPER_BUNDLE_REPLY:
                    Decode_XCMP_Super_Bundle_Rply(buf);
                    break;
                case XCMP.Opcodes.XCMP_ALARM_CTRL_BRDCST:
                    Decode_XCMP_Alm_Ctrl_Brdcst(buf);
                    break;
                case XCMP.Opcodes.XCMP_ROS_CTRL_REPLY:
                    Decode_XCMP_Repeater_Operation_State_Reply(buf);
                    break;
                case XCMP.Opcodes.XCMP_CHAN_SELECTION_REPLY:
                    Decode_XCMP_Chan_Zone_Selection_Reply(buf);
                    // Reads the frequencies for the zone and channel just stored. The zone number
                    // has already been incremented by the decoder.
                    Read_Repeater_Frequencies(RDACZoneNumber, RDACChannelNumber);
                    break;
                case XCMP.Opcodes.XCMP_DEVICE_INIT_STATUS_BRDCST:
                    Decode_XCMP_Dev_Init_Status(buf);
                    // Subscribes to alarms once the device is Ready. SubscribedToAlarms is only
                    // set by a reply with result 0, so after a failed subscription the next init
                    // broadcast tries again.
                    if (Ready && !SubscribedToAlarms)
                    {
                        Send_XCMP_Alm_Ctrl_Req(XCMP.alarm_function.Query);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Init type 0: our own init status is sent only when the device status is 0, but the state
        /// moves to waiting for completion either way. Init type 1 finishes the handshake and sets
        /// Ready; any other type is ignored.
        /// </summary>
        private void Decode_XCMP_Dev_Init_Status(byte[] buf)
        {
            var xcmp = new XCMP.xcmp_dev_init_status_t(buf);
            if (xcmp.msg_hdr.xnl_opcode == XNL.Opcodes.XNL_DATA_MSG)
            {
                if (xcmp.xcmp_opcode == (ushort)XCMP.Opcodes.XCMP_DEVICE_INIT_STATUS_BRDCST)
                {
                    if (xcmp.dev_init_type == 0x00)
                    {
                        if (xcmp.dev_status == 0x00)
                        {
                            Send_XCMP_Dev_Init_Status();
                        }
                        m_XnlState = XNL_CONNECTION_STATE.XNL_WAIT_DEV_INIT_COMPLETE;
                    }
                    else if (xcmp.dev_init_type == 0x01)
                    {
                        m_XnlState = XNL_CONNECTION_STATE.XNL_INIT_COMPLETE;
                        Ready = true;
                    }
                }
            }
        }

        private void Send_XCMP_Dev_Init_Status()
        {
            var msg = new XCMP.xcmp_dev_init_status_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_DEVICE_INIT_STATUS_BRDCST;
            var setter = new ByteSetter();
            setter.AddInt(1, true);
            msg.xcmp_ver = setter.ToArray();
            msg.dev_init_type = (byte)XCMP.init_protocol_type.XNL_INIT_START;
            msg.dev_type = (byte)XNL.DeviceType.XNL_CLIENT;
            msg.dev_status = 0x00;
            // array_size must match the length of dev_descriptor_array, two bytes here.
            msg.array_size = 0x02;

            msg.dev_descriptor_array = new byte[2];
            msg.dev_descriptor_array[0] = 0x00;
            msg.dev_descriptor_array[1] = 0x00;

            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
        }

        /// <summary>
        /// Overwrites the start of buf with a data message header. For a 20-byte buf, msg_len is 18
        /// (everything after the length field) and payload_len is 6 (everything after the 14 header
        /// bytes). The flag and transaction id are left at 0, to be stamped when the message is
        /// actually sent.
        /// </summary>
        private byte[] Init_XNL_Header_Of_XCMP_Msg(byte[] buf)
        {
            var msg = new XNL.xnl_msg_hdr_t();
            msg.msg_len = (ushort)(buf.Length - 2);
            msg.xnl_opcode = XNL.Opcodes.XNL_DATA_MSG;
            msg.protocol_id = 0x01;
            msg.dst_addr = m_xnl_dst_addr;
            msg.src_addr = m_xnl_src_addr;
            msg.payload_len = (ushort)(buf.Length - 14);
            msg.xnl_flag = 0x00;
            msg.trans_id = 0x00;

            var setter = new ByteSetter();
            setter.AddByteArray(buf);
            setter.SetPlace(0);
            setter.OverWrite(msg.Bytes, false);

            return setter.ToArray();
        }

        private bool Send_XCMP_Call_Ctrl_Request(byte function, byte call_type, XCMP.xcmp_remote_addr_t rmt_addr)
        {
            var msg = new XCMP.xcmp_call_ctrl_request_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_CALL_CTRL_REQ;
            msg.function = function;
            msg.call_type = call_type;
            // The address is copied by rebuilding it from its bytes, so the message does not share
            // the caller's structure.
            msg.rmt_addr = new XCMP.xcmp_remote_addr_t(rmt_addr.Bytes);
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        public bool Send_XCMP_Alm_Ctrl_Req(XCMP.alarm_function function)
        {
            var msg = new XCMP.xcmp_alarm_ctrl_request_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_ALARM_CTRL_REQ;
            msg.function = (byte)function;
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        /// <summary>
        /// Wraps a single alarm control request in a super bundle, flagged to stop processing after
        /// a failure.
        /// </summary>
        public bool Send_XCMP_Alm_Ctrl_Req_SuperBundle(XCMP.alarm_function function)
        {
            var alarm = new XCMP.xcmp_alarm_ctrl_request_t();
            alarm.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_ALARM_CTRL_REQ;
            alarm.function = (byte)function;
            var request = new XCMP.xcmp_request(alarm.SuperBundleBytes);

            var msg = new XCMP.xcmp_super_bundle_request();
            msg.num_requests = 1;
            msg.processAfterFailure = XCMP.xcmp_super_bundle_request.ProcessFlags.StopAfterFailure;
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_SUPER_BUNDLE_REQ;
            if (msg.requests == null)
            {
                msg.requests = new List<XCMP.xcmp_request>();
            }
            msg.requests.Add(request);

            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        /// <summary>
        /// Result 0 marks the subscription active. Every alarm in the reply is then raised through
        /// DiagReceived, whatever the result.
        /// </summary>
        public void Decode_XCMP_Alm_Ctrl_Rply(byte[] buf)
        {
            var msg = new XCMP.xcmp_alarm_ctrl_reply_t((buf));
            if (msg.result == 0)
            {
                SubscribedToAlarms = true;
            }
            foreach (XCMP.alarm_data ad in msg.alarmData)
            {
                var diagEvent = DiagEvent;
                if (diagEvent != null)
                {
                    diagEvent(this, ad);
                }
            }
        }

        /// <summary>
        /// Asks for the Rx frequency, the Tx frequency and the alias of one zone/channel in a
        /// single clone read.
        /// </summary>
        public bool Read_Repeater_Frequencies(ushort zonenumber, ushort channelnumber)
        {
            var msg = new XCMP.xcmp_clone_read_request_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_CLONE_READ_REQ;
            msg.block_list = new List<XCMP.clone_data>();
            msg.block_list.Add(new XCMP.clone_data(XCMP.clone_data.BlockIndexes.Zone_Number, zonenumber, XCMP.clone_data.BlockIndexes.Channel_Number, channelnumber, XCMP.clone_data.FieldIDs.RxFrequency));
            msg.block_list.Add(new XCMP.clone_data(XCMP.clone_data.BlockIndexes.Zone_Number, zonenumber, XCMP.clone_data.BlockIndexes.Channel_Number, channelnumber, XCMP.clone_data.FieldIDs.TxFrequency));
            msg.block_list.Add(new XCMP.clone_data(XCMP.clone_data.BlockIndexes.Zone_Number, zonenumber, XCMP.clone_data.BlockIndexes.Channel_Number, channelnumber, XCMP.clone_data.FieldIDs.ChannelAlias));
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        public void Decode_XCMP_Clone_Read_Reply(byte[] buf)
        {
            var reply = new XCMP.xcmp_clone_read_reply_t(buf);
            // Only the two frequency fields are used. The channel alias block is requested but
            // ignored here.
            foreach (XCMP.clone_data_reply cdr in reply.block_list)
            {
                XCMP.clone_data_reply complete = cdr;
                if (complete.BasicCloneData.FieldID == XCMP.clone_data.FieldIDs.RxFrequency)
                {
                    BitProcessor freqProcessor = new BitProcessor(complete.FieldValue, false);
                    uint val = freqProcessor.GetUInt32();
                    // Example: a field value of 30,000,000 gives 150,000,000. Because of uint
                    // arithmetic, values above 858,993,459 wrap.
                    RepeaterInfo.RxFrequency = val * 5; //frequency units of 5hz per this 4-byte value.
                }
                if (complete.BasicCloneData.FieldID == XCMP.clone_data.FieldIDs.TxFrequency)
                {
                    BitProcessor freqProcessor = new BitProcessor(complete.FieldValue, false);
                    uint val = freqProcessor.GetUInt32();
                    RepeaterInfo.TxFrequency = val * 5; //frequency units of 5hz per this 4-byte value.
                }
            }
        }

        /// <summary>
        /// Each bundled reply is rebuilt as the bundle's XNL header followed by that sub-reply's
        /// bytes, so the normal dispatcher finds its opcode at offset 14 again and handles it
        /// recursively.
        /// </summary>
        public void Decode_XCMP_Super_Bundle_Rply(byte[] buf)
        {
            var reply = new XCMP.xcmp_super_bundle_reply(buf);
            foreach (XCMP.xcmp_request xr in reply.requests)
            {
                BitProcessor superbundleprocessor = new BitProcessor(false);
                superbundleprocessor.PutBytes(reply.msg_hdr.Bytes);
                superbundleprocessor.PutBytes(xr.request.ToArray());
                byte[] b = superbundleprocessor.ByteList.ToArray();
                OnRdacXCMPMessageProcess(b);
            }
        }

        public void Decode_XCMP_Alm_Ctrl_Brdcst(byte[] buf)
        {
            var msg = new XCMP.xcmp_alarm_ctrl_broadcast_t(buf);
            var diagEvent = DiagEvent;
            if (diagEvent != null)
            {
                diagEvent(this, msg.alarmData);
            }
        }

        /// <summary>
        /// Only repeater instances use the reply. Condition 2 is the only one that refreshes the
        /// slot RSSI and resets RDACTimeoutCounter; an empty alias is stored as "[No Alias]".
        /// </summary>
        public void Decode_XCMP_Radio_Status_Reply(byte[] buf)
        {
            var msg = new XCMP.xcmp_radio_status_reply_t(buf);
            if (isRepeater)
            {
                if (msg.condition == 2)
                {
                    RepeaterInfo.Slot1RSSI = msg.Slot1RSSI;
                    RepeaterInfo.Slot2RSSI = msg.Slot2RSSI;
                    RDACTimeoutCounter = 0;
                }
                else if (msg.condition == (int)XCMP.xcmp_radio_status_reply_t.Conditions.RadioAlias)
                {
                    if (string.IsNullOrEmpty(msg.radioAlias))
                    {
                        RepeaterInfo.RadioAlias = "[No Alias]";
                    }
                    else
                    {
                        RepeaterInfo.RadioAlias = msg.radioAlias;
                    }
                }
                else if (msg.condition == (int)XCMP.xcmp_radio_status_reply_t.Conditions.SignalingMode)
                {
                    RepeaterInfo.SignalingMode = (RDACFields.SignalingModes)msg.signalingMode;
                }
                else if (msg.condition == (int)XCMP.xcmp_radio_status_reply_t.Conditions.RadioID)
                {
                    RepeaterInfo.RadioID = msg.radioID;
                }
            }
        }

        public void Decode_XCMP_Version_Info_Reply(byte[] buf)
        {
            var msg = new XCMP.xcmp_version_info_reply_t(buf);
            if (isRepeater)
            {
                // A failed query, or an empty version string, leaves the stored firmware version
                // unchanged.
                if ((msg.result == 0) && !string.IsNullOrEmpty(msg.softwareVersion))
                {
                    RepeaterInfo.FirmwareVersion = msg.softwareVersion;
                }
            }
        }

        public void Decode_XCMP_Repeater_Operation_State_Reply(byte[] buf)
        {
            var xcmp = new XCMP.xcmp_ros_ctrl_reply_t(buf);
            // Only successful query replies (function 0) are decoded; replies to other functions
            // leave RepeaterInfo alone.
            if (isRepeater && xcmp.result == 0 && xcmp.function == 0)
            {
                // Bits 0..3 of state give enabled, knockdown, locked and repeat mode. Example:
                // state 0x05 gives enabled 1, knockdown 0, locked 1, repeat mode 0.
                RepeaterInfo.Enabled = (RDACFields.EnabledStates)((int)(xcmp.state & 0x01));
                RepeaterInfo.Knockdown = (RDACFields.KnockdownStates)((int) (xcmp.state & 0x02) >> 1);
                RepeaterInfo.Locked = (RDACFields.LockedStates)((int) (xcmp.state & 0x04) >> 2);
                RepeaterInfo.RepeatMode = (RDACFields.RepeatStates)((int) (xcmp.state & 0x08) >> 3);
            }
        }

        public bool Send_XCMP_Rmt_Radio_Ctrl_Request(byte feature, byte operation, byte addr_type, byte[] rmt_addr)
        {
            var msg = new XCMP.xcmp_rmt_radio_ctrl_request_t();

            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_RMT_RADIO_CTRL_REQ;
            msg.feature = feature;
            msg.operation = operation;
            msg.rmt_addr.addr_type = addr_type;
            // For any addr_type other than 0x01, rmt_addr is not used and the default address
            // bytes are sent with size 3.
            msg.rmt_addr.addr_size = 3;
            if (addr_type == 0x01)
            {
                msg.rmt_addr.addr_size = 3;
                var s = new ByteSetter();
                // Rebuilt as type byte, length byte 3 and then the caller's bytes, so rmt_addr is
                // expected to hold exactly three bytes.
                s.AddByte(addr_type);
                s.AddByte(0x03);
                s.AddByteArray(rmt_addr);
                var newarray = s.ToArray();

                msg.rmt_addr = new XCMP.xcmp_remote_addr_t(newarray);
            }
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        public bool Send_XCMP_Chan_Zone_Selection_Request(byte function, ushort zone_num, ushort chan_num)
        {
            var msg = new XCMP.xcmp_chan_zone_selection_request_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_CHAN_SELECTION_REQ;
            msg.function = function;
            msg.zone_num = zone_num;
            msg.channel_num = chan_num;
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        private void Decode_XCMP_Chan_Zone_Selection_Reply(byte[] buf)
        {
            var msg = new XCMP.xcmp_chan_zone_selection_reply_t(buf);
            // Only Set_All replies are stored; other functions are ignored.
            switch (msg.function)
            {
                case XCMP.xcmp_chan_zone_selection_request.Set_All:
                    // The zone is stored one higher than reported: a reply zone_num of 0 becomes
                    // RDACZoneNumber 1.
                    RDACZoneNumber = (ushort) (msg.zone_num + 1);
                    RDACChannelNumber = msg.channel_num;
                    break;
            }
        }

        public bool Send_XCMP_Radio_Status_Request(byte condition)
        {
            // Sent on demand and as the periodic keep-alive poll from WorkerThread.
            var msg = new XCMP.xcmp_radio_status_request_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_RADIO_STATUS_REQ;
            msg.condition = condition;
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        public bool Send_XCMP_Version_Info_Request(byte function)
        {
            var msg = new XCMP.xcmp_version_info_request_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_VERSION_INFO_REQ;
            msg.function = function;
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;            
        }

        public bool Send_XCMP_Repeater_Operation_Request(XCMP.RosFunctions function, RDACFields.EnabledStates enabled, RDACFields.KnockdownStates knockdown, RDACFields.LockedStates locked, RDACFields.RepeatStates mode)
        {
            var msg = new XCMP.xcmp_ros_ctrl_request_t();
            msg.xcmp_opcode = (ushort) XCMP.Opcodes.XCMP_ROS_CTRL_REQ;
            msg.function = function;
            // The state is built as a zero byte, then the four flag bits and four zero padding
            // bits. The bytes are reversed before BitConverter.ToUInt16, so the layout depends on
            // BitProcessor's bit order and on this reversal together.
            var bitProcessor = new BitProcessor(false);
            bitProcessor.PutByte(0x00);
            bitProcessor.PutBit((byte) enabled);
            bitProcessor.PutBit((byte) knockdown);
            bitProcessor.PutBit((byte) locked);
            bitProcessor.PutBit((byte) mode);
            bitProcessor.PutBits(4, 0);
            var b = bitProcessor.ByteList.ToArray();
            System.Array.Reverse(b);
            msg.state = BitConverter.ToUInt16(b, 0);
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        public bool Send_XCMP_Repeater_Interface_Control_Request(XCMP.xcmp_repeater_interface_control_request.Types type, uint slotNumber, uint radioid)
        {
            var msg = new XCMP.xcmp_repeater_interface_control_request();
            msg.xcmp_opcode = (ushort) XCMP.Opcodes.XCMP_REPEATER_INTERFACE_CTRL_REQ;
            msg.type = type;
            // Tells the receiver that the value fields which follow are 4 bytes wide.
            msg.valueSize = 0x04;
            msg.Slot = slotNumber;
            msg.RadioID = radioid;

            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        /// <summary>
        /// Echoes the flag and transaction id of the received message and addresses the ack to its
        /// sender. The receiver matches acks by these fields, so they must not be restamped.
        /// </summary>
        private void Send_XNL_Data_Msg_Ack(byte[] xcmp_data_msg)
        {
            var msg = new XNL.xnl_data_msg_ack_t();
            var h = new XNL.xnl_msg_hdr_t(xcmp_data_msg);

            msg.msg_hdr.msg_len = 12;
            msg.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_DATA_MSG_ACK;
            msg.msg_hdr.protocol_id = 0x01;
            msg.msg_hdr.xnl_flag = h.xnl_flag;
            msg.msg_hdr.dst_addr = h.src_addr;
            msg.msg_hdr.src_addr = m_xnl_src_addr;
            msg.msg_hdr.trans_id = h.trans_id;
            msg.msg_hdr.payload_len = 0x00;

            Send_XNL_Message(msg.Bytes);
        }

        /// <summary>
        /// Queued like any other request, so it only goes out once the send path processes the
        /// queue.
        /// </summary>
        private void Send_XCMP_Shut_Down_Broadcast()
        {
            var msg = new XCMP.xcmp_shut_down_broadcast_t();
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_SHUTDOWN_BRDCST;
            msg.operation = 0x01;
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
        }

        /// <summary>
        /// Repeater: messages shorter than 15 bytes are dropped, because stamping reads byte 14. A
        /// message is sent at once only when it becomes the sole entry of OutPackets; otherwise it
        /// waits for the ack or the drop of the head. Control station: the message is only queued,
        /// and WorkerThread applies the same length check when it dequeues.
        /// </summary>
        private void Enqueue_Msg(byte[] bytes)
        {
            if (isRepeater)
            {
                if (bytes != null && bytes.Length >= 15)
                {
                    var setter = SetTxHeaderBytes(bytes);

                    var dev = new IP_XCMP_XNL_DATA(GenesisPeerId.PeerID, setter.ToArray());
                    var datagram = new PeerDatagram(dev.Bytes, System.Net.IPAddress.Parse(IPAddress), RdacPort);
                    var outpacket = new RdacOutPacket(setter.ToArray(), datagram, ref RDACSendQueue);
                    lock (OutPacketsLock)
                    {
                        OutPackets.Add(outpacket);
                        if (OutPackets.Count == 1)
                        {
                            OutPackets[0].OnAckTimeout += output_OnAckTimeout;
                            OutPackets[0].Send();
                        }
                    } 
                }                
            }
            else
            {
                lock (m_msgQueue)
                {
                    m_msgQueue.Enqueue(bytes);
                }
            }
        }

        /// <summary>
        /// Copies bytes, writes the current flag at offset 5, and writes the transaction id at
        /// offset 10. It may advance m_TxXCMPCount as a side effect, so it must run exactly once
        /// per stamping. Example: counter 0x05, base 0x3A and byte 14 zero make the counter 0x06
        /// and the id 0x063A.
        /// </summary>
        private ByteSetter SetTxHeaderBytes(byte[] bytes)
        {
            var setter = new ByteSetter();
            setter.AddByteArray(bytes);
            setter.SetPlace(5);
            setter.OverwriteBytes(m_tx_xnl_flag, false);
            setter.SetPlace(10);
            if (bytes[14] == 0x00)
            {
                m_TxXCMPCount++;
            }
            var transid = (ushort) ((((ushort) m_TxXCMPCount) << 8) | m_trans_id_base);
            setter.OverwriteBytes(transid, true);
            return setter;
        }

        /// <summary>
        /// Resends the head packet until its SendAttemptCount reaches 5, then drops it and starts
        /// the next one. Unlike an ack, dropping here leaves the tx flag and the counter unchanged.
        /// </summary>
        private void output_OnAckTimeout(object sender, EventArgs e)
        {
            lock (OutPacketsLock)
            {
                if (OutPackets[0].SendAttemptCount < 5)
                {
                    OutPackets[0].Send();
                }
                else
                {
                    OutPackets[0].Dispose();
                    OutPackets.RemoveAt(0);

                    if (OutPackets.Count > 0)
                    {
                        // Each packet gets the timeout handler only when it becomes the head, so
                        // only one packet's timer drives resends at a time.
                        OutPackets[0].OnAckTimeout += output_OnAckTimeout;
                        OutPackets[0].Send();
                    }
                }
            }
        }

        /// <summary>
        /// Queue.Dequeue throws on an empty queue; WorkerThread checks Count before calling.
        /// </summary>
        private byte[] Dequeue_Msg()
        {
            lock (m_msgQueue)
            {
                return m_msgQueue.Dequeue();
            }
        }

        public bool Send_XCMP_Data_Session_Request()
        {
            // Convenience overload with fixed arguments, no address and an empty payload.
            return Send_XCMP_Data_Session_Request(0x10, XCMP.DataSessionProtocol.DMR_MESSAGE_DATA, 0x00, 0x0000, 0x0000, 0x00, new byte[0]);
        }

        /// <summary>
        /// Only connect, request-open and disconnect get a definition or payload; any other
        /// function sends just the opcode and function. For address type 1, the three bytes after
        /// the first of the four written for address are kept; type 2 keeps all four. The port
        /// follows the address.
        /// </summary>
        public bool Send_XCMP_Data_Session_Request(byte function, XCMP.DataSessionProtocol protocol, byte addr_type, int address, ushort port, byte sessionid, byte[] payload)
        {
            XCMP.xcmp_data_session_request_t msg;
            msg = default(XCMP.xcmp_data_session_request_t);
            msg.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_DATA_SESSION_REQ;
            msg.function = (XCMP.DataSessionFunction)function;
            if (function == (byte)XCMP.DataSessionFunction.DATA_SESSION_CONNECT)
            {
                if (addr_type == 0x00)
                {
                    var s = new ByteSetter();
                    s.AddByte((byte)protocol);
                    s.AddByte(addr_type);
                    s.AddByte((byte)0x00);
                    s.AddBytes((ushort)0x0000, true);
                    byte[] s_array = s.ToArray();

                    msg.definition = new XCMP.xcmp_data_definition_t(s_array);
                }
                else if (addr_type == 0x01)
                {
                    var s = new ByteSetter();
                    s.AddByte((byte)protocol);
                    s.AddByte(addr_type);
                    s.AddByte((byte)0x03);
                    var t1 = new ByteSetter();
                    t1.AddBytes(address, true);
                    var t2 = new ByteReader(t1.ToArray());
                    t2.SetPlace(1);
                    var t3 = t2.GetNextBytes(3, false);
                    s.AddByteArray(t3);
                    s.AddBytes(port, true);
                    var s_array = s.ToArray();

                    msg.definition = new XCMP.xcmp_data_definition_t(s_array);
                }
                else if (addr_type == 0x02)
                {
                    var s = new ByteSetter();
                    s.AddByte((byte)protocol);
                    s.AddByte(addr_type);
                    s.AddByte((byte)0x04);
                    var t1 = new ByteSetter();
                    t1.AddBytes(address, true);
                    var t2 = new ByteReader(t1.ToArray());
                    var t3 = t2.GetNextBytes(4, false);
                    s.AddByteArray(t3);
                    s.AddBytes(port, true);
                    var s_array = s.ToArray();

                    msg.definition = new XCMP.xcmp_data_definition_t(s_array);
                }

                // The connect payload is a 0 byte, a 2-byte length, then the data: a 5-byte
                // payload gives 8 bytes.
                var t = new ByteSetter();
                t.AddByte(0);
                t.AddBytes((ushort) payload.Length, true);
                t.AddByteArray(payload);
                var t_array = t.ToArray();

                msg.payload = new XCMP.xcmp_data_session_payload_t(t_array);
            }
            if (function == (byte) XCMP.DataSessionFunction.DATA_SESSION_REQUEST_OPEN)
            {
                if (addr_type == 0x00)
                {
                    var s = new ByteSetter();
                    s.AddByte((byte)protocol);
                    s.AddByte(addr_type);
                    s.AddByte(0x00);
                    s.AddBytes(port,true);
                    var s_array = s.ToArray();

                    msg.definition = new XCMP.xcmp_data_definition_t(s_array);
                }
                else if (addr_type == 0x01)
                {
                    var s = new ByteSetter();
                    s.AddByte((byte)protocol);
                    s.AddByte(addr_type);
                    s.AddByte(0x03);
                    var t1 = new ByteSetter();
                    t1.AddBytes(address, true);
                    var t2 = new ByteReader(t1.ToArray());
                    t2.SetPlace(1);
                    var t3 = t2.GetNextBytes(3, false);
                    s.AddByteArray(t3);
                    s.AddBytes(port, true);
                    var s_array = s.ToArray();

                    msg.definition = new XCMP.xcmp_data_definition_t(s_array);
                }
                else if (addr_type == 0x02)
                {
                    var s = new ByteSetter();
                    s.AddByte((byte)protocol);
                    s.AddByte(addr_type);
                    s.AddByte(0x04);
                    var t1 = new ByteSetter();
                    t1.AddBytes(address, true);
                    var t2 = new ByteReader(t1.ToArray());
                    var t3 = t2.GetNextBytes(4, false);
                    s.AddByteArray(t3);
                    s.AddBytes(port, true);
                    var s_array = s.ToArray();

                    msg.definition = new XCMP.xcmp_data_definition_t(s_array);
                }
            }
            if (function == (byte)XCMP.DataSessionFunction.DATA_SESSION_DISCONNECT)
            {
                // The disconnect payload is the session id followed by two zero bytes.
                var s = new ByteSetter();
                s.AddByte(sessionid);
                s.AddBytes((ushort)0x0000, true);
                var s_array = s.ToArray();

                msg.payload = new XCMP.xcmp_data_session_payload_t(s_array);
            }

            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            Enqueue_Msg(msg.Bytes);
            return true;
        }

        /// <summary>
        /// Sent straight through Send_XNL_Message, bypassing the queue and the ack wait, so no flag
        /// or counter is stamped. The transaction id is supplied by the caller.
        /// </summary>
        public bool Send_XCMP_Data_Session_Reply(ushort transId, byte session)
        {
            var msg = new XCMP.xcmp_data_session_reply_t();
            msg.xcmp_opcode = (ushort) XCMP.Opcodes.XCMP_DATA_SESSION_REPLY;
            msg.result = 0x00;
            msg.function = (byte) XCMP.DataSessionFunction.DATA_SESSION_START;
            msg.sessionid = session;
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            msg.msg_hdr.trans_id = transId;
            return Send_XNL_Message(msg.Bytes);
        }

        /// <summary>
        /// Also sent directly, without queueing or stamping; the session id comes from
        /// SessionIDNumber.
        /// </summary>
        public bool Send_XCMP_Data_Session_Broadcast(byte state, ushort datalength, byte[] payload)
        {
            var msg = new XCMP.xcmp_data_session_broadcast_t();
            msg.xcmp_opcode = (ushort) XCMP.Opcodes.XCMP_DATA_SESSION_BRDCST;
            msg.state = (XCMP.DataSessionState) state;
            msg.payload.sessionid = SessionIDNumber;
            msg.payload.datalength = datalength;
            msg.payload.payload = payload;
            msg.Bytes = Init_XNL_Header_Of_XCMP_Msg(msg.Bytes);
            return Send_XNL_Message(msg.Bytes);
        }
        public bool Started { get; set; }

        /// <summary>
        /// Only meaningful on the control-station path; repeater instances never set the stream, so
        /// this stays false for them.
        /// </summary>
        public bool Connected
        {
            get
            {
                return DeviceNetworkStream != null;
            }
        }
        /// <summary>
        /// Connects to port 8002 of IPAddress, closing any earlier client first. On an unparsable
        /// address or a failed connect, the client and the stream end up null; a successful connect
        /// sets the stream, which raises SlotStateChange(true).
        /// </summary>
        public void StartTCPClient()
        {
            System.Net.IPAddress ipa;
            if (System.Net.IPAddress.TryParse(this.IPAddress, out ipa))
            {
                var ipe = new IPEndPoint(ipa, 8002);
                if (tcpClient != null)
                {
                    tcpClient.Close();
                }
                tcpClient = new TcpClient();

                try
                {
                    tcpClient.Connect(ipe);
                }
                catch (Exception)
                {
                    tcpClient.Close();
                    tcpClient = null;
                    DeviceNetworkStream = null;
                    return;
                }

                try
                {
                    DeviceNetworkStream = tcpClient.GetStream();
                }
                catch (System.InvalidOperationException)
                {
                    tcpClient.Close();
                    tcpClient = null;
                    DeviceNetworkStream = null;
                }
            }
            else
            {
                tcpClient = null;
                DeviceNetworkStream = null;
            }
        }
        public bool SlotOccupied;
        public bool Ready;
        public event SlotStateChangeEventHandler SlotStateChange;
        public delegate void SlotStateChangeEventHandler(object sender, SlotStateEventArgs e);
        private TcpClient tcpClient;
        private NetworkStream dnStream;

        /// <summary>
        /// The setter raises SlotStateChange(false) when a stream goes away, and
        /// SlotStateChange(true) when one appears or is replaced. Setting the same value, or null
        /// over null, raises nothing.
        /// </summary>
        private NetworkStream DeviceNetworkStream
        {
            get
            {
                return dnStream;
            }
            set
            {
                if (dnStream != null && value == null)
                {
                    //previously online; now offline
                    //network stream just went null; disconnect
                    dnStream = value;
                    if (SlotStateChange != null)
                    {
                        SlotStateChange(this, new SlotStateEventArgs(false, IPAddress));
                    }
                }
                else if (dnStream == null && value != null)
                {
                    //previously offline, now online
                    //network stream just established; connect
                    dnStream = value;
                    if (SlotStateChange != null)
                    {
                        SlotStateChange(this, new SlotStateEventArgs(true, IPAddress));
                    }
                }
                else if (dnStream != value)
                {
                    //both vars are not null; but not equal
                    //some other change in net stream
                    //update and check if change event needs to be sent
                    dnStream = value;
                    if (SlotStateChange != null)
                    {
                        SlotStateChange(this, new SlotStateEventArgs(true, IPAddress));
                    }
                }                
            }
        }


        /// <summary>
        /// Writing this changes the high byte of the next stamped transaction ids.
        /// </summary>
        public byte TxXCMPCount
        {
            get
            {
                return m_TxXCMPCount;
            }
            set
            {
                m_TxXCMPCount = value;
            }
        }

        /// <summary>
        /// Logs only on a transition: setting the same value again writes no log entry.
        /// </summary>
        public bool DataSessionStarted
        {
            get
            {
                return mDataSessionStarted;
            }
            set
            {
                if (value && !mDataSessionStarted)
                {
                    var message = "Data Session started on control station radio with IP address " + IPAddress + ".";
                    GWCommon.LogEvent(ref GenericPacketsOut, alog, SysLogPacket.SysLogLevels.LOG_INFO, "GW_Trbo", "Notification", message);
                }
                if (!value && mDataSessionStarted)
                {
                    var message = "Data Session terminated on control station radio with IP address " + IPAddress + ".";
                    GWCommon.LogEvent(ref GenericPacketsOut, alog, SysLogPacket.SysLogLevels.LOG_INFO, "GW_Trbo", "Notification", message);
                }
                mDataSessionStarted = value;
            }
        }

        /// <summary>
        /// Builds the XCMP request for the packet provided and queues it for the control station.
        /// </summary>
        public void SendXCMPMessage(ISWPacketQueueObject iswpkt)
        {
            // The ID field is turned into bytes by Add_nbo_Int; skipping its first byte leaves the
            // three bytes used as the radio address.
            var packettype = GWCommon.GetArrayString("Packet Type", iswpkt.Packet.Decoder.Fields);
            var id = GWCommon.GetArrayInt("ID", iswpkt.Packet.Decoder.Fields);
            var idbs = new ByteSetter();
            idbs.Add_nbo_Int(id);
            var idbr = new ByteReader(idbs.ToArray());
            idbr.SetPlace(1);
            var radioID = idbr.GetNextBytes(3, false);

            // Packet types other than the two handled here, and extended function names not
            // listed, send nothing.
            if (GWCommon.StringCompare(packettype, "Extended Function"))
            {
                var ExtendedFunction = GWCommon.GetArrayString("Extended Function",
                                                               iswpkt.Packet.Decoder.Fields);
                byte function = XCMP.SelectiveInhibits.RequestRadioAffiliation;
                if (GWCommon.StringCompare(ExtendedFunction, "Request Radio Affiliation"))
                {
                    function = XCMP.SelectiveInhibits.RequestRadioAffiliation;
                    Send_XCMP_Rmt_Radio_Ctrl_Request(function, 0x01, 0x01, radioID);
                }
                else if (GWCommon.StringCompare(ExtendedFunction, "Selective Inhibit"))
                {
                    function = XCMP.SelectiveInhibits.SelInhibit;
                    Send_XCMP_Rmt_Radio_Ctrl_Request(function, 0x01, 0x01, radioID);
                }
                else if (GWCommon.StringCompare(ExtendedFunction, "Cancel Selective Inhibit"))
                {
                    function = XCMP.SelectiveInhibits.CancelSelInhibit;
                    Send_XCMP_Rmt_Radio_Ctrl_Request(function, 0x01, 0x01, radioID);
                }
                else if (GWCommon.StringCompare(ExtendedFunction, "Frequency Command RM/RT"))
                {
                    function = XCMP.SelectiveInhibits.FreqCmdRmRt;
                    Send_XCMP_Rmt_Radio_Ctrl_Request(function, 0x01, 0x01, radioID);
                }
            }
            else if (GWCommon.StringCompare(packettype, "Call Alert"))
            {
                var targetId = GWCommon.GetArrayUInt("Target ID", iswpkt.Packet.Decoder.Fields);
                var processor = new BitProcessor(false);
                // Address block: type byte, length byte, then the 24-bit target id, parsed back as
                // an xcmp_remote_addr_t.
                processor.PutByte(0x01); //known radio type
                processor.PutByte(0x03); //3 bytes length for radio ID
                processor.PutUInt24(targetId);
                var bytearray = processor.ByteList.ToArray();
                var rmt_addr = new XCMP.xcmp_remote_addr_t(bytearray);
                // The address bytes are reversed in place before sending, so their order on the
                // wire is the opposite of what PutUInt24 wrote.
                Array.Reverse(rmt_addr.rmt_addr);
                Send_XCMP_Call_Ctrl_Request(0x01, 0x02, rmt_addr);

            }
        }

        /// <summary>
        /// Reads incoming data from the control station and sends the queued
        /// packets on a regular interval.
        /// </summary>
        public void WorkerThread()
        {
            bool lastsendstatus = true;
            byte[] data = new byte[1];
            byte[] lastmsg = new byte[1];

            var lastPacketAttemptTime = DateTime.Now;

            var counter = 0;
            var bytes = 0;
            var pingcounter = 0;

            while (WorkerThreadShouldRun)
            {
                try
                {
                    if (!isRepeater)
                    {
                        //not targeted at a repeater; it's a control station radio instead.
                        if (DeviceNetworkStream == null)
                        {
                            m_rxBuffer.Clear();
                            StartTCPClient();
                        }
                        if (DeviceNetworkStream == null)
                        {
                            // No connection yet: wait, then retry the connect on the next pass.
                            Thread.Sleep(500);
                            continue;
                        }
                        if (DeviceNetworkStream.DataAvailable)
                        {                            
                            // Reads everything the client reports as available; frame boundaries
                            // are rebuilt below.
                            int tmpsize = tcpClient.Available;
                            data = new byte[tmpsize];

                            try
                            {
                                bytes = DeviceNetworkStream.Read(data, 0, tmpsize);
                            }
                            catch (System.IO.IOException)
                            {
                                DeviceNetworkStream = null;
                                continue;
                            }

                            if (bytes > 0)
                            {
                                for (int i = 0; i < bytes; i++)
                                {
                                    m_rxBuffer.Add(data[i]);
                                }
                                // Each frame is a 2-byte length plus that many bytes. A prefix of
                                // 12 means a 14-byte frame. When fewer bytes are buffered, the
                                // loop stops and waits for more data.
                                while (m_rxBuffer.Count >= 2)
                                {
                                    var lenReader = new ByteReader(m_rxBuffer.GetRange(0, 2).ToArray());
                                    int msgTotal = BitConverter.ToUInt16(lenReader.GetNextBytes(2, true), 0) + 2;
                                    if (m_rxBuffer.Count < msgTotal)
                                    {
                                        break;
                                    }
                                    var msgBytes = m_rxBuffer.GetRange(0, msgTotal).ToArray();
                                    m_rxBuffer.RemoveRange(0, msgTotal);
                                    OnXnlMessageProcess(msgBytes);
                                }
                            }
                        }
                        else
                        {
                            // After 250 idle passes of at least 50 ms each (12.5 s or more), a
                            // status request is queued as a keep-alive poll.
                            pingcounter++;
                            if (pingcounter == 250)
                            {
                                Send_XCMP_Radio_Status_Request((byte) XCMP.RadioConditions.Manufacturer);
                                pingcounter = 0;
                            }
                        }
                    }

                    //If we are in sync send the next packet from the queue
                    //Otherwise, wait for a reply to process the queue.
                    if (!m_bWaitForAck)
                    {
                        // Count is read outside the queue lock, but Dequeue_Msg locks and only
                        // this thread removes items.
                        if (m_msgQueue.Count > 0)
                        {
                            var bytes2 = Dequeue_Msg();
                            // Messages shorter than 15 bytes are discarded, because stamping reads
                            // byte 14.
                            if (bytes2 != null && bytes2.Length >= 15)
                            {
                                var setter = new ByteSetter();
                                setter.AddByteArray(bytes2);
                                setter.SetPlace(5);
                                setter.OverwriteBytes(m_tx_xnl_flag, false);
                                setter.SetPlace(10);
                                if (bytes2[14] == 0x00)
                                {
                                    m_TxXCMPCount++;
                                }
                                var transid = (ushort)((((ushort)m_TxXCMPCount) << 8) | m_trans_id_base);
                                setter.OverwriteBytes(transid, true);
                                // Kept so that the same stamped bytes, with the same flag and
                                // transaction id, are resent if no ack arrives.
                                lastmsg = setter.ToArray();
                                lastsendstatus = Send_XNL_Message(setter.ToArray());
                                // A failed write leaves m_bWaitForAck false, so this message is
                                // not retried; the next pass takes the next queued message.
                                if (lastsendstatus)
                                {
                                    m_bWaitForAck = true;
                                    counter = 0;
                                    lastPacketAttemptTime = DateTime.Now; //wait for 500 ms before sending next packet, or checking status again.
                                }
                            }
                        }
                    }
                    else
                    {
                        //We are not in sync wait for the reply or time out
                        var curtime = DateTime.Now;
                        // Resends the held message every 500 ms while waiting for its ack.
                        if (curtime.Subtract(lastPacketAttemptTime).TotalMilliseconds >= 500)
                        {
                            lastsendstatus = Send_XNL_Message(lastmsg);
                            if (lastsendstatus)
                            {

                                lastPacketAttemptTime = curtime; // this resets the time we are waiting to retry.
                                counter++;
                                // On the fourth successful resend the message is abandoned. The
                                // flag and counter advance exactly as an ack would make them, so
                                // the next message uses a new flag.
                                if (counter == 4)
                                {
                                    m_bWaitForAck = false;
                                    //this packet is garbage, send the next.
                                    if (m_tx_xnl_flag < 7)
                                    {
                                        m_tx_xnl_flag++;
                                    }
                                    else
                                    {
                                        m_tx_xnl_flag = 0;
                                    }
                                    m_TxXCMPCount++;
                                    counter = 0;
                                }
                            }
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                }
                finally
                {
                    // The pause runs even after a continue or an exception, so the loop never
                    // spins.
                    Thread.Sleep(50);           //we don't use a synctimer here because we don't care to miss seconds in a 50 ms delay.
                }
            }
            // After the loop ends, the stream is cleared, which raises SlotStateChange(false), and
            // the client is closed.
            if (DeviceNetworkStream != null)
            {
                DeviceNetworkStream.Dispose();
                DeviceNetworkStream = null;
            }
            if (tcpClient != null && tcpClient.Connected)
            {
                tcpClient.Close();
            }
        }
    }
}
