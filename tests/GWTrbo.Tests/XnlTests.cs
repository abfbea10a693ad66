/*
 * Exercises XNLDevice's XNL login, its message framing and its XCMP status decoding. In the first
 * two tests a repeater-mode device sends into the sent queue, the test feeds it XNL messages
 * through OnXnlMessageProcess or Decode_XCMP_Radio_Status_Reply, and XnlPayload unwraps whatever
 * the device sends back. The framing test instead stands up a TCP listener as a control station
 * and reads the device's replies off the wire.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Genesis.Collections;
using GW_Trbo;
using Xunit;

namespace GWTrbo.Tests
{
    public class XnlTests
    {
        /// <summary>
        /// Only sent is handed back; the received and packetsOut queues are local and never read.
        /// </summary>
        private static XNLDevice NewRepeaterDevice(XNLKey key, ref ThreadQueue sent)
        {
            ThreadQueue received = new ThreadQueue();
            ThreadQueue packetsOut = new ThreadQueue();
            return new XNLDevice("127.0.0.1", 50001u, 1, true, ref received, true, ref sent, ref packetsOut, new PeerIDField(0, 100), key);
        }

        private static byte[] XnlPayload(ThreadQueue sent)
        {
            // Takes the next datagram the device sent and unwraps the XNL message inside its
            // IP_XCMP_XNL_DATA payload.
            PeerDatagram datagram = (PeerDatagram)sent.Dequeue();
            return new IP_XCMP_XNL_DATA(datagram.Data).Payload.ToArray();
        }

        [Fact]
        public void XnlLoginEnciphersTheSeedWithTea()
        {
            // TEA's published vector: key 0, block 0, delta 0x9E3779B9, 32 rounds -> 41EA3A0A 94BAA940
            XNLKey key = new XNLKey(TrboConnection.Sources.IPSC);
            key.auth_key = new byte[16];
            key.delta = 0x9E3779B9;
            ThreadQueue sent = new ThreadQueue();
            XNLDevice device = NewRepeaterDevice(key, ref sent);

            XNL.xnl_master_status_broadcast_t master = new XNL.xnl_master_status_broadcast_t();
            master.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_MASTER_STATUS_BROADCAST;
            master.msg_hdr.src_addr = 0x0006;
            // A master status broadcast from address 0x0006 starts the login, and the device
            // answers with an auth key request addressed back to that source.
            device.OnXnlMessageProcess(master.Bytes);
            XNL.xnl_msg_hdr_t request = new XNL.xnl_msg_hdr_t(XnlPayload(sent));
            Assert.Equal(XNL.Opcodes.XNL_AUTH_KEY_REQ, request.xnl_opcode);
            Assert.Equal(0x0006, request.dst_addr);

            XNL.xnl_auth_key_reply_t reply = new XNL.xnl_auth_key_reply_t();
            reply.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_AUTH_KEY_REPLY;
            reply.tmp_xnl_addr = 0x1234;
            // A seed of 8 zero bytes makes the enciphered seed equal to the TEA vector's output
            // block.
            reply.auth_seed = new byte[8];
            device.OnXnlMessageProcess(reply.Bytes);

            XNL.xnl_conn_request_t connection = new XNL.xnl_conn_request_t();
            connection.Bytes = XnlPayload(sent);
            Assert.Equal(XNL.Opcodes.XNL_CONNECTION_REQUEST, connection.msg_hdr.xnl_opcode);
            // The connection request has to come from the temporary address that the reply handed
            // out.
            Assert.Equal(0x1234, connection.msg_hdr.src_addr);
            Assert.Equal(new byte[] { 0x41, 0xEA, 0x3A, 0x0A, 0x94, 0xBA, 0xA9, 0x40 }, connection.auth_key);
        }

        [Fact]
        public void XcmpRadioStatusRepliesFillTheRepeatersAliasAndId()
        {
            ThreadQueue sent = new ThreadQueue();
            XNLDevice device = NewRepeaterDevice(new XNLKey(TrboConnection.Sources.IPSC), ref sent);

            XCMP.xcmp_radio_status_reply_t alias = new XCMP.xcmp_radio_status_reply_t();
            alias.condition = (byte)XCMP.xcmp_radio_status_reply_t.Conditions.RadioAlias;
            // The alias is padded with NULs, and the decoded alias has to come out without them.
            alias.statusBytes = Encoding.ASCII.GetBytes("Site 1 Rpt\0\0");
            device.Decode_XCMP_Radio_Status_Reply(alias.Bytes);

            XCMP.xcmp_radio_status_reply_t id = new XCMP.xcmp_radio_status_reply_t();
            id.condition = (byte)XCMP.xcmp_radio_status_reply_t.Conditions.RadioID;
            id.statusBytes = new byte[] { 0x00, 0x01, 0x02, 0x03 };
            device.Decode_XCMP_Radio_Status_Reply(id.Bytes);

            Assert.Equal("Site 1 Rpt", device.RepeaterInfo.RadioAlias);
            // The four status bytes 00 01 02 03 read big-endian give 0x00010203, which is
            // 0x010203.
            Assert.Equal(0x010203, device.RepeaterInfo.RadioID);
        }

        [Fact]
        public void AControlStationsMessagesThatComeInOneReadAreEachTaken()
        {
            TcpListener station = new TcpListener(IPAddress.Parse("127.0.0.8"), 8002);
            station.Start();
            ThreadQueue received = new ThreadQueue();
            ThreadQueue packetsOut = new ThreadQueue();
            XNLDevice device = new XNLDevice("127.0.0.8", 1, true, ref received, false, ref packetsOut, new XNLKey(TrboConnection.Sources.RfControlStation));
            device.Start();
            try
            {
                using (TcpClient client = station.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    XNL.xnl_master_status_broadcast_t master = new XNL.xnl_master_status_broadcast_t();
                    master.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_MASTER_STATUS_BROADCAST;
                    // msg_len leaves out the two-byte length word itself, and NextXnlOpcode reads
                    // the frame the same way.
                    master.msg_hdr.msg_len = (ushort)(master.Bytes.Length - 2);
                    XNL.xnl_auth_key_reply_t reply = new XNL.xnl_auth_key_reply_t();
                    reply.msg_hdr.xnl_opcode = XNL.Opcodes.XNL_AUTH_KEY_REPLY;
                    reply.auth_seed = new byte[8];
                    reply.msg_hdr.msg_len = (ushort)(reply.Bytes.Length - 2);
                    byte[] both = master.Bytes.Concat(reply.Bytes).ToArray();
                    stream.Write(both, 0, both.Length); // one write: the radio's two messages in one read

                    BinaryReader radio = new BinaryReader(stream);
                    Assert.Equal(XNL.Opcodes.XNL_AUTH_KEY_REQ, NextXnlOpcode(radio));
                    // Getting both replies shows that the device split the single read into two
                    // messages.
                    Assert.Equal(XNL.Opcodes.XNL_CONNECTION_REQUEST, NextXnlOpcode(radio));
                }
            }
            finally
            {
                // The device and the listener are stopped even when an assertion or
                // AcceptTcpClient throws.
                device.Stop();
                station.Stop();
            }
        }

        /// <summary>The opcode of the next XNL message the radio gets, read by its length word.</summary>
        private static XNL.Opcodes NextXnlOpcode(BinaryReader radio)
        {
            byte[] length = radio.ReadBytes(2);
            // The length word is big-endian, so bytes 00 0C mean a 12-byte message; the opcode is
            // that message's first two bytes, also big-endian.
            byte[] message = radio.ReadBytes(length[0] << 8 | length[1]);
            return (XNL.Opcodes)(message[0] << 8 | message[1]);
        }
    }
}
