/*
 * Part of the TRBO device stand-ins (the master repeater here, the control-station radio in
 * stubs/TrboControlStation): the XNL master side of one XNL client, as a repeater or radio plays it,
 * built on 016's own XNL/XCMP classes. It answers a device master query with its status broadcast,
 * hands out an authentication seed, checks the client's enciphered seed with the device's TEA key
 * (from the GenSecureBase stand-in, through 016's XNLKey: test keys, no secret) and answers with
 * the seed enciphered once more, then starts the XCMP device initialisation and completes it when
 * the client reports its own. Every XCMP data message is acknowledged and a repeated one (same flag)
 * is taken once; the device's own messages go out one at a time, each with the next flag, 100 ms
 * apart (016's XNLDevice takes each read of a stream as one message, and handles a message only
 * after the one before it). What the device answers to an XCMP request is up to its owner.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Genesis.Helper_Classes;
using GW_Trbo;

namespace TrboRepeater
{
    public class XnlMaster : IDisposable
    {
        /// <summary>The device's own XNL address.</summary>
        public const ushort MasterAddress = 0x0001;
        private static int nextClientAddress = 0x0100;

        private readonly XNLKey key;
        private readonly Action<byte[]> write;
        private readonly BlockingCollection<byte[]> outgoing = new BlockingCollection<byte[]>();
        private readonly Thread sender;
        private readonly byte[] seed = new byte[8];
        private ushort clientAddress;
        private byte txFlag = 7;
        private byte rxFlag = 0xFF;

        /// <summary>Whether the client passed the login.</summary>
        public bool Connected { get; private set; }
        /// <summary>An XCMP message of the client (the whole XNL data message), taken once.</summary>
        public event Action<XCMP.Opcodes, byte[]> XcmpReceived;
        public event Action<string> Log;

        /// <param name="write">Sends one XNL message to the client.</param>
        public XnlMaster(XNLKey key, Action<byte[]> write)
        {
            this.key = key;
            this.write = write;
            sender = new Thread(SendMessages);
            sender.IsBackground = true;
            sender.Start();
        }

        public void SendMasterStatus()
        {
            XNL.xnl_master_status_broadcast_t status = new XNL.xnl_master_status_broadcast_t();
            status.xnl_ver = 0x00010000;
            status.master_logical_id = MasterAddress;
            Queue(status.Bytes, XNL.Opcodes.XNL_MASTER_STATUS_BROADCAST, 0, 0, 0);
        }

        /// <summary>One XNL message of the client.</summary>
        public void Receive(byte[] message)
        {
            XNL.xnl_msg_hdr_t header = new XNL.xnl_msg_hdr_t(message);
            switch (header.xnl_opcode)
            {
                case XNL.Opcodes.XNL_DEVICE_MASTER_QUERY:
                    SendMasterStatus();
                    break;
                case XNL.Opcodes.XNL_AUTH_KEY_REQ:
                    new Random().NextBytes(seed);
                    clientAddress = (ushort)Interlocked.Increment(ref nextClientAddress);
                    XNL.xnl_auth_key_reply_t keyReply = new XNL.xnl_auth_key_reply_t();
                    keyReply.tmp_xnl_addr = clientAddress;
                    keyReply.auth_seed = (byte[])seed.Clone();
                    Queue(keyReply.Bytes, XNL.Opcodes.XNL_AUTH_KEY_REPLY, 0, 0, header.trans_id);
                    break;
                case XNL.Opcodes.XNL_CONNECTION_REQUEST:
                    XNL.xnl_conn_request_t request = new XNL.xnl_conn_request_t();
                    request.Bytes = message;
                    Connected = BitConverter.ToString(Encipher(seed)) == BitConverter.ToString(request.auth_key);
                    XNL.xnl_conn_reply_t reply = new XNL.xnl_conn_reply_t();
                    reply.result_code = Connected ? XNL.XNL_SUCESS : XNL.XNL_FAILURE;
                    reply.trans_id_base = 1;
                    reply.assigned_xnl_addr = clientAddress;
                    reply.logical_addr = clientAddress;
                    reply.encrypted_seed = Encipher(request.auth_key);
                    Queue(reply.Bytes, XNL.Opcodes.XNL_CONNECTION_REPLY, clientAddress, 0, header.trans_id);
                    Say("XNL login of client " + clientAddress.ToString("X4") + ": " + (Connected ? "accepted" : "refused (wrong key)"));
                    if (Connected)
                    {
                        SendXcmp(DeviceInitStatus(0));
                    }
                    break;
                case XNL.Opcodes.XNL_DATA_MSG:
                    Queue(new byte[14], XNL.Opcodes.XNL_DATA_MSG_ACK, header.src_addr, header.protocol_id, header.trans_id, header.xnl_flag);
                    if (header.xnl_flag == rxFlag || !Connected)
                    {
                        return;
                    }
                    rxFlag = header.xnl_flag;
                    XCMP.Opcodes opcode = (XCMP.Opcodes)(message[14] << 8 | message[15]);
                    if (opcode == XCMP.Opcodes.XCMP_DEVICE_INIT_STATUS_BRDCST)
                    {
                        SendXcmp(DeviceInitStatus(1)); // the client reported itself: initialisation complete
                    }
                    else if (XcmpReceived != null)
                    {
                        XcmpReceived(opcode, message);
                    }
                    break;
            }
        }

        /// <summary>Sends an XCMP message (its first 14 bytes are the XNL header's room) to the client.</summary>
        public void SendXcmp(byte[] xcmp, ushort transId = 0)
        {
            Queue(xcmp, XNL.Opcodes.XNL_DATA_MSG, clientAddress, 1, transId);
        }

        private static byte[] DeviceInitStatus(byte initType)
        {
            XCMP.xcmp_dev_init_status_t status = new XCMP.xcmp_dev_init_status_t();
            status.xcmp_opcode = (ushort)XCMP.Opcodes.XCMP_DEVICE_INIT_STATUS_BRDCST;
            status.xcmp_ver = new byte[] { 0, 0, 0, 1 };
            status.dev_init_type = initType;
            status.dev_descriptor_array = new byte[0];
            return status.Bytes;
        }

        private void Queue(byte[] message, XNL.Opcodes opcode, ushort destination, byte protocol, ushort transId, byte flag = 0)
        {
            XNL.xnl_msg_hdr_t header = new XNL.xnl_msg_hdr_t();
            header.msg_len = (ushort)(message.Length - 2);
            header.xnl_opcode = opcode;
            header.protocol_id = protocol;
            header.xnl_flag = flag;
            header.dst_addr = destination;
            header.src_addr = MasterAddress;
            header.trans_id = transId;
            header.payload_len = (ushort)(message.Length - 14);
            Array.Copy(header.Bytes, message, 14);
            try
            {
                outgoing.Add(message);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void SendMessages()
        {
            try
            {
                foreach (byte[] message in outgoing.GetConsumingEnumerable())
                {
                    if (new XNL.xnl_msg_hdr_t(message).xnl_opcode == XNL.Opcodes.XNL_DATA_MSG)
                    {
                        txFlag = (byte)((txFlag + 1) % 8);
                        message[5] = txFlag;
                    }
                    write(message);
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                Say("XNL client gone: " + ex.Message);
                Connected = false;
            }
        }

        /// <summary>TEA, 32 rounds, on a block of two big-endian words, with the device's key and delta.</summary>
        private byte[] Encipher(byte[] block)
        {
            ByteReader v = new ByteReader(block);
            uint y = BitConverter.ToUInt32(v.GetNextBytes(4, true), 0);
            uint z = BitConverter.ToUInt32(v.GetNextBytes(4, true), 0);
            ByteReader k = new ByteReader(key.auth_key);
            uint[] words = new uint[4];
            for (int i = 0; i < 4; i++)
            {
                words[i] = BitConverter.ToUInt32(k.GetNextBytes(4, true), 0);
            }
            uint sum = 0;
            for (int n = 0; n < 32; n++)
            {
                sum += key.delta;
                y += ((z << 4) + words[0]) ^ (z + sum) ^ ((z >> 5) + words[1]);
                z += ((y << 4) + words[2]) ^ (y + sum) ^ ((y >> 5) + words[3]);
            }
            ByteSetter w = new ByteSetter();
            w.AddUint(y, true);
            w.AddUint(z, true);
            return w.ToArray();
        }

        private void Say(string text)
        {
            if (Log != null)
            {
                Log(text);
            }
        }

        public void Dispose()
        {
            Connected = false;
            outgoing.CompleteAdding();
            sender.Join(1000);
        }
    }
}
