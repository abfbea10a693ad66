/*
 * Drives FitRSP25 with no serial port: Pearl frames are built by hand, pushed into the
 * connection's private DataQ, and decoded by calling DataMethod until the queue is empty, after
 * which the display packets are taken from MessageQ. An identifier update is sent first so that a
 * grant's channel number can be turned into a frequency; without it, the grant is marked corrupt.
 * The tests check the decoded fields, the call index each call or busy receives, and the
 * end-of-call packets raised when a talkgroup moves channel. Each test builds its own connection,
 * so no decoder state carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Genesis.Collections;
using Xunit;

namespace SylaRen.Tests
{
    /// <summary>
    /// The P25 connection class started directly (the licence gate stays closed): serial Pearl
    /// frames from the receiver, decoded into the display packets the window shows.
    /// </summary>
    public class P25ConnectionTests
    {
        private static FitRSP25 Connection()
        {
            // The connection type goes into a memory store, so the user settings are not touched.
            var properties = new MemoryProperties();
            properties.SetSetting(SylaRenSetting.Connection, "Serial");
            return new FitRSP25(new XElement("Connection", new XElement("ID", "1"), new XElement("WACNID", "BEE00"), new XElement("SystemID", "1A2"),
                new XElement("RFSSID", "1"), new XElement("SiteID", "3"), new XElement("Channels", ""), new XElement("DisableFillerPacketThrottle", "True")), properties);
        }

        /// <summary>A Report OSP Data frame holding one TSBK (CRC left 0), escaped as the receiver sends it.</summary>
        private static byte[] PearlFrame(params byte[] tsbk)
        {
            var data = new List<byte> { 0x00, 0x29, 0x37 };   // block type, NID: NAC 0x293, DUID 7 (TSBK)
            data.AddRange(tsbk);
            data.AddRange(new byte[] { 0x00, 0x00, 0x00 });     // CRC, checksum
            var frame = new List<byte> { 0xBA, 0x01, 0x7F, 0x08, 0x12 };
            // Only the data is escaped: 0xBA becomes 10 00, 0x7E becomes 10 01 and 0x10 becomes 10
            // 02. The header bytes go in as they are and a raw 0x7E closes the frame, so none of
            // those three values appears unescaped inside the data.
            foreach (byte b in data)
            {
                if (b == 0xBA) frame.AddRange(new byte[] { 0x10, 0x00 });
                else if (b == 0x7E) frame.AddRange(new byte[] { 0x10, 0x01 });
                else if (b == 0x10) frame.AddRange(new byte[] { 0x10, 0x02 });
                else frame.Add(b);
            }
            frame.Add(0x7E);
            return frame.ToArray();
        }

        private static List<MessagePacket> Receive(FitRSP25 connection, byte[] bytes)
        {
            // DataQ is a non-public field of the FitConnection base, so it is read by reflection.
            var dataQ = (ThreadQueue)typeof(FitConnection).GetField("DataQ", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(connection);
            // The serial port hands over whatever it has read; a frame may be split.
            dataQ.Enqueue(bytes);
            while (dataQ.Count > 0) connection.DataMethod();
            // Everything decoded so far is drained, so each call returns only the packets that its
            // own bytes produced.
            var packets = new List<MessagePacket>();
            while (connection.MessageQ.Count > 0) packets.Add((MessagePacket)connection.MessageQ.Dequeue());
            return packets;
        }

        // IDEN_UP: identifier 1, spacing 100 x 125 Hz, base 851.00625 MHz (in 5 Hz units; its 0x10 is escaped).
        private static readonly byte[] IdentifierUpdate = { 0x3D, 0x00, 0x10, 0x00, 0x00, 100, 0x0A, 0x25, 0x10, 0xA2 };
        // GRP_V_CH_GRANT: channel 1-4, talkgroup 100, source 1234.
        private static readonly byte[] GroupGrant = { 0x00, 0x00, 0x00, 0x10, 0x04, 0x00, 0x64, 0x00, 0x04, 0xD2 };

        [Fact]
        public void SerialFramesBecomeAChannelAssignmentOnTheAnnouncedFrequency()
        {
            var connection = Connection();
            byte[] grant = PearlFrame(GroupGrant);

            var packets = Receive(connection, PearlFrame(IdentifierUpdate));
            // The split falls after seven bytes (the five header bytes plus two data bytes), so
            // the decoder has to carry a partial frame across DataMethod calls; the two packet
            // types asserted below show the grant was decoded once.
            packets.AddRange(Receive(connection, grant.Take(7).ToArray()));
            packets.AddRange(Receive(connection, grant.Skip(7).ToArray()));

            Assert.Equal(new[] { "Identification Update", "Channel Assignment" }, packets.ConvertAll(p => p.PacketType).ToArray());
            var assignment = packets[1].apacket.Decoder.Fields;
            // Base 851.00625 MHz plus channel 4 × 12.5 kHz (100 × 125 Hz) gives 851.05625 MHz,
            // reported in hertz.
            Assert.Equal("851056250", assignment["Frequency"]);
            Assert.Equal("100", assignment["Talkgroup"]);
            Assert.Equal("1234", assignment["ID"]);
            Assert.Equal("0", assignment["Corrupt"]);
            // The system ID comes from the settings element, not from the frames.
            Assert.Equal("1A2", packets[1].apacket.Decoder.Settings["System ID"]);
            connection.Dispose();
        }

        [Fact]
        public void ABusyAfterACallGetsAnIndexOfItsOwn()
        {
            var connection = Connection();
            Receive(connection, PearlFrame(IdentifierUpdate));
            var grant = Receive(connection, PearlFrame(GroupGrant)).Single();
            // QUE_RSP: group voice request (information valid), channel resources not available, talkgroup 200, unit 5678.
            var busy = Receive(connection, PearlFrame(0x21, 0x00, 0x80, 0x40, 0x00, 0x00, 0xC8, 0x00, 0x16, 0x2E)).Single();

            Assert.Equal("Busy", busy.PacketType);
            // Call indexes count up across this connection's calls: the grant gets 1 and the busy
            // after it gets 2.
            Assert.Equal("1", grant.apacket.Decoder.Fields["Call Index"]);
            Assert.Equal("2", busy.apacket.Decoder.Fields["Call Index"]);
            connection.Dispose();
        }

        [Fact]
        public void ANewCallOnABusyChannelAlsoEndsTheCallOfItsTalkgroupElsewhere()
        {
            var connection = Connection();
            Receive(connection, PearlFrame(IdentifierUpdate));
            Receive(connection, PearlFrame(GroupGrant));                                                   // talkgroup 100 on channel 1-4
            Receive(connection, PearlFrame(0x00, 0x00, 0x00, 0x10, 0x05, 0x00, 0xC8, 0x00, 0x04, 0xD3));   // talkgroup 200 on channel 1-5
            Receive(connection, PearlFrame(0x02, 0x00, 0x10, 0x05, 0x00, 0xC8, 0x10, 0x05, 0x00, 0xC8));   // its grant update
            // Talkgroup 100 now takes channel 1-5, which still carries talkgroup 200, so the
            // decoder ends both 100's call on 1-4 and 200's call on 1-5.
            var packets = Receive(connection, PearlFrame(0x00, 0x00, 0x00, 0x10, 0x05, 0x00, 0x64, 0x00, 0x04, 0xD4)); // talkgroup 100 on 1-5

            // Sorting makes the check independent of the order in which the two end packets were
            // queued.
            var ends = packets.Where(p => p.PacketType == "End Of Call").Select(p => p.apacket.Decoder.Fields["Talkgroup"]).OrderBy(t => t);
            Assert.Equal(new[] { "100", "200" }, ends.ToArray());
            connection.Dispose();
        }

        [Fact]
        public void AGrantOnAnUnannouncedChannelIsMarkedCorrupt()
        {
            var connection = Connection();
            // No identifier update comes before this grant, so channel 1-4 has no base frequency
            // to resolve against.
            var packets = Receive(connection, PearlFrame(GroupGrant));

            var fields = packets[0].apacket.Decoder.Fields;
            Assert.Equal("1", fields["Corrupt"]);
            Assert.Equal("Channel Information Not Received", fields["Reason"]);
            connection.Dispose();
        }
    }
}
