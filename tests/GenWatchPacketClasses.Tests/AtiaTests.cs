/*
 * Builds ATIA packets as big-endian byte arrays through small writers and two layout builders,
 * Classic and Flex, and feeds them to AtiaPacket.CreatePacket. Every packet carries sequence 4711
 * and, where written, the same time stamp. AssertDisplayed uses this to check the packet class and
 * sequence, and that each display packet has the stamp, the link's WACN and system ID and a packet
 * type. Theories cover the command types of both layouts. Facts trace single fields through a
 * classic end of call and a Flex call activity, check opcode naming and list inputs that are
 * refused.
 */
using System;
using System.Collections.Generic;
using GenWatchPacketClasses.Atia;
using GenWatchTools;
using Xunit;

namespace GenWatchPacketClasses.Tests
{
    // ATIA packets made byte by byte: decoded by AtiaPacket.CreatePacket, then turned into the
    // display packets (GenWatch3DataPacket) with the link's connection settings.
    public class AtiaTests
    {
        /// <summary>
        /// The 500 ms matter: AssertDisplayed compares display times with this value to nine
        /// decimal places of a day.
        /// </summary>
        static readonly DateTime Stamp = new DateTime(2024, 5, 17, 13, 45, 30, 500);

        /// <summary>
        /// Big-endian, high byte first; only the low 16 bits of v are kept.
        /// </summary>
        static void PutU16(byte[] d, int i, int v) { d[i] = (byte)(v >> 8); d[i + 1] = (byte)v; }

        /// <summary>
        /// Upper half first, then lower, so the four bytes are big-endian too.
        /// </summary>
        static void PutU32(byte[] d, int i, uint v) { PutU16(d, i, (int)(v >> 16)); PutU16(d, i + 2, (int)(v & 0xFFFF)); }

        static void PutStamp(byte[] d, int i)
        {
            // Eight bytes: the year in two, then month, day, hour, minute and second in one each;
            // the last byte, 5, is the only part finer than a second, and Stamp carries 500 ms.
            PutU16(d, i, Stamp.Year);
            d[i + 2] = (byte)Stamp.Month; d[i + 3] = (byte)Stamp.Day; d[i + 4] = (byte)Stamp.Hour;
            d[i + 5] = (byte)Stamp.Minute; d[i + 6] = (byte)Stamp.Second; d[i + 7] = 5;
        }

        // Classic: 12-byte header, body up to blockLength, then the sequence number.
        static byte[] Classic(int command, int opcode, int blockLength)
        {
            // The four extra bytes hold the sequence at the end, e.g. Classic(7, 1, 68) gives 72
            // bytes with the sequence at 68 to 71.
            byte[] d = new byte[blockLength + 4];
            // The length field counts the bytes after itself and equals the block length written
            // at 6; BadPacketsAreRefused shows a packet is refused when either disagrees.
            PutU32(d, 0, (uint)blockLength);
            d[4] = 1; d[5] = 7;
            PutU16(d, 6, blockLength); PutU16(d, 8, command); PutU16(d, 10, opcode);
            PutU32(d, blockLength, 4711);
            return d;
        }

        // Flex: 20-byte header (version 1.minor, sequence), the block count and the block offsets,
        // each offset 4 short of its index in the packet; 0 means the block is absent.
        static byte[] Flex(int command, int opcode, int minor, int size, params int[] blocks)
        {
            byte[] d = new byte[size];
            // Again counts the bytes after the length field; bytes 6 and 7 stay zero in this
            // layout.
            PutU32(d, 0, (uint)(size - 4));
            d[4] = 1; d[5] = 7;
            PutU16(d, 8, command); PutU16(d, 10, opcode);
            PutU16(d, 12, 1); PutU16(d, 14, minor);
            PutU32(d, 16, 4711);
            PutU16(d, 20, blocks.Length);
            for (int i = 0; i < blocks.Length; i++)
                PutU16(d, 22 + 2 * i, blocks[i] == 0 ? 0 : blocks[i] - 4);
            return d;
        }

        static List<GenWatch3DataPacket> Display(AtiaPacket p)
        {
            // Set before conversion: SystemID 0x1A2 shows up as the text '1A2' in the display
            // packets' settings, beside WacnID 'BEE00'.
            p.ConnectionSettings = new AtiaConnectionSettings { ZoneID = 3, SystemID = 0x1A2, WacnID = "BEE00", band = "800" };
            return p.ToGenWatch3DataPacket();
        }

        static string Field(GenWatch3DataPacket p, string name)
        {
            string v = null;
            RawDataDecoder.GetField(p.Decoder.Fields, name, ref v);
            return v;
        }

        static void AssertDisplayed(AtiaPacket p, string type)
        {
            Assert.NotNull(p);
            Assert.Equal(type, p.GetType().Name);
            Assert.Equal(4711u, p.Sequence);
            List<GenWatch3DataPacket> list = Display(p);
            // One packet may turn into several display packets, and each one is checked.
            Assert.NotEmpty(list);
            foreach (GenWatch3DataPacket g in list)
            {
                Assert.Equal("GW_ATIA", g.Namespace);
                // Nine decimal places of a day are well under a second, so the 500 ms of the stamp
                // must come through.
                Assert.Equal(Stamp.ToOADate(), g.TimeStamp, 9);
                Assert.Equal("BEE00", g.Decoder.Settings["Wacn ID"]);
                Assert.Equal("1A2", g.Decoder.Settings["System ID"]);
                Assert.False(string.IsNullOrEmpty(Field(g, "Packet Type")));
            }
        }

        // Every Flex command type (TSBK layout, conventional and the types that only come as Flex),
        // with its time stamp where its decoder reads it: in block 1 or 2, after `skip` bytes.
        [Theory]
        [InlineData(101, "RadioCommand", 2, 0)]
        [InlineData(102, "CommandStatus", 2, 0)]
        [InlineData(103, "CommandControl", 2, 0)]
        [InlineData(104, "DatabaseRequest", 2, 4)]
        [InlineData(105, "DatabaseResponse", 2, 0)]
        [InlineData(106, "CallActivityUpdate", 2, 0)]
        [InlineData(107, "EndOfCall", 2, 0)]
        [InlineData(108, "RadioStatusTraffic", 2, 0)]
        [InlineData(111, "SystemActivityUpdate", 2, 0)]
        [InlineData(112, "SystemActivityRequest", 2, 0)]
        [InlineData(113, "DfbChannelUpdate", 2, 0)]
        [InlineData(114, "ControllingZoneUpdate", 2, 0)]
        [InlineData(115, "ResourceRemovedUpdate", 2, 0)]
        [InlineData(116, "MobilityUpdate", 2, 0)]
        [InlineData(117, "AccessMethodTypeUpdate", 1, 0)]
        [InlineData(131, "InterconnectCallInfo", 2, 0)]
        [InlineData(132, "LinkStatusUpdate", 1, 0)]
        [InlineData(133, "SecureKeyAck", 2, 0)]
        [InlineData(134, "AuthenticationLog", 2, 0)]
        [InlineData(135, "CallActivityUpdate", 2, 0)]
        [InlineData(136, "EndOfCall", 2, 0)]
        [InlineData(137, "MobilityUpdate", 2, 0)]
        [InlineData(138, "RadioStatusTraffic", 2, 0)]
        [InlineData(140, "SubscriberTaggingActivity", 2, 0)]
        [InlineData(141, "DynamicConfigUpdate", 2, 0)]
        [InlineData(142, "SiteMonitorUpdate", 2, 0)]
        [InlineData(143, "HomeZoneUpdate", 2, 0)]
        [InlineData(144, "IntersystemSessionUpdate", 2, 0)]
        [InlineData(145, "ControllingZoneUpdate", 2, 0)]
        [InlineData(146, "SiteDataLoadUpdate", 2, 0)]
        public void FlexPacketOfEachCommandTypeIsDecodedAndDisplayed(int command, string type, int block, int skip)
        {
            // The block starts at 30, right after the offsets, with 256 bytes behind it; an offset
            // of 0 leaves block 1 absent for the types read from block 2. Minor version 100
            // throughout.
            byte[] d = block == 1 ? Flex(command, 1, 100, 30 + 256, 30) : Flex(command, 1, 100, 30 + 256, 0, 30);
            // skip moves the stamp inside the block, e.g. DatabaseRequest has it at 34.
            PutStamp(d, 30 + skip);

            AssertDisplayed(AtiaPacket.CreatePacket(d, true), type);
        }

        // Classic fixed layouts, including the types that only come classic and the Extended ones.
        [Theory]
        [InlineData(1, "RadioCommand", 104, 96)]
        [InlineData(7, "EndOfCall", 68, 16)]
        [InlineData(12, "SystemActivityRequest", 56, 48)]
        [InlineData(17, "CallActivityUpdate", 480, 44)]
        [InlineData(18, "ControllingZoneUpdate", 282, 58)]
        [InlineData(19, "ResourceRemovedUpdate", 314, 110)]
        [InlineData(29, "RipUpdate", 58, 16)]
        [InlineData(30, "SiteAnnouncement", 116, 12, 36)]
        [InlineData(32, "LinkStatusUpdate", 54, 46)]
        public void ClassicPacketOfEachLayoutIsDecodedAndDisplayed(int command, string type, int blockLength, int stampAt, int dataStampAt = 0)
        {
            // blockLength is the size the command's layout expects, and stampAt places the stamp
            // within it.
            byte[] d = Classic(command, 1, blockLength);
            PutStamp(d, stampAt);
            // Only SiteAnnouncement passes a second position, 36, for a further stamp.
            if (dataStampAt > 0)
                PutStamp(d, dataStampAt);

            AssertDisplayed(AtiaPacket.CreatePacket(d, true), type);
        }

        [Fact]
        public void ClassicEndOfCallFieldsFollowTheHeader()
        {
            byte[] d = Classic(7, 1, 68);
            // Fields start at 12, right after the header; the stamp fills 16 to 23, byte 24 stays
            // zero, and the reason is written but not checked.
            PutU16(d, 12, 1234);        // call number
            d[14] = 2;                  // reason
            d[15] = 3;                  // local zone
            PutStamp(d, 16);
            d[25] = 4;                  // controlling zone
            PutU32(d, 26, 987654);      // universal call number

            // Taking [0] relies on the conversion yielding at least one display packet, as
            // AssertDisplayed also requires.
            GenWatch3DataPacket g = Display(AtiaPacket.CreatePacket(d, false))[0];

            Assert.Equal("EndOfCall", Field(g, "Block Opcode"));
            Assert.Equal("1234", Field(g, "Call Number"));
            Assert.Equal("3", Field(g, "Local Zone"));
            Assert.Equal("4", Field(g, "Controlling Zone"));
            Assert.Equal("987654", Field(g, "Universal Call Number"));
        }

        [Fact]
        public void FlexCallActivityListsSitesChannelsAndSlots()
        {
            // Block 2 (call set, 48 bytes) at 42, block 10 (site set) at 90.
            byte[] d = Flex(106, 1, 51, 120, 0, 42, 0, 0, 0, 0, 0, 0, 0, 90);
            // Ten offsets fill bytes 22 to 41, so block 2 starts right after them at 42 and opens
            // with the stamp; minor version 51 here.
            PutStamp(d, 42);
            PutU32(d, 50, 123456);              // universal call number
            d[58] = 2;                          // call type: group
            // The site set at 90 is packed without alignment, so fields fall on odd indexes such
            // as 105.
            PutU16(d, 90, 5);                   // site set: five elements
            PutU16(d, 92, 12); PutU16(d, 98, 15); PutU16(d, 100, 25);
            // 0x05 is binary 101, bits 0 and 2 set, and is expected as sites 1 and 3.
            PutU16(d, 102, 1); d[104] = 0x05;   // requested sites bitmap
            PutU16(d, 105, 2);                  // two site/channel pairs
            // The pairs (5, 3) and (7, 12) are expected as '5-3,7-12'.
            PutU16(d, 107, 5); PutU16(d, 109, 3); PutU16(d, 111, 7); PutU16(d, 113, 12);
            // Slot byte 0x01 has bit 0 set, giving (1); 0x03 has bits 0 and 1, giving (1:2).
            PutU16(d, 115, 2); d[117] = 0x01; d[118] = 0x03;   // their slots

            GenWatch3DataPacket g = Display(AtiaPacket.CreatePacket(d, false))[0];

            Assert.Equal("123456", Field(g, "Universal Call Number"));
            Assert.Equal("1,3", Field(g, "Requested Sites"));
            Assert.Equal("5-3,7-12", Field(g, "Active Site/Channels"));
            Assert.Equal("5-3(1),7-12(1:2)", Field(g, "Site Channel (Slot) List"));
        }

        [Fact]
        public void FlexCallActivityWithoutItsCallSetIsStillDisplayed()
        {
            // Only block 1: the call set with the multicast addresses is absent.
            List<GenWatch3DataPacket> list = Display(AtiaPacket.CreatePacket(Flex(106, 1, 100, 40, 30), false));

            // Block 1 alone, at 30 in a 40-byte packet, still converts, and the multicast field
            // comes back empty instead of failing.
            Assert.True(string.IsNullOrEmpty(Field(list[0], "Primary Multicast IP Address")));
        }

        [Fact]
        public void HeaderNamesTheOpcodeThroughItsOwnCommandType()
        {
            // A Flex packet with no blocks: command 144, IntersystemSessionUpdate in the theory
            // above, names opcode 3 EndOfSession, so opcodes are named within their command type.
            AtiaPacket p = AtiaPacket.CreatePacket(Flex(144, 3, 100, 30), false);

            Assert.Equal("EndOfSession", p.PacketHeader.GetOpcodeString());
            Assert.Equal("EndOfSession", p.OpcodeString);
        }

        [Fact]
        public void BadPacketsAreRefusedAndUnknownTypesKeptPlain()
        {
            byte[] good = Classic(7, 1, 68);
            PutStamp(good, 16);
            Assert.NotNull(AtiaPacket.CreatePacket(good, false));

            Assert.Null(AtiaPacket.CreatePacket(new byte[12], false));             // no room for a header
            byte[] longer = new byte[good.Length + 1];
            Array.Copy(good, longer, good.Length);
            // The copy keeps the length field at 68 while the array holds 73 bytes.
            Assert.Null(AtiaPacket.CreatePacket(longer, false));                   // length field disagrees
            byte[] wrongBlock = (byte[])good.Clone();
            PutU16(wrongBlock, 6, 70);
            Assert.Null(AtiaPacket.CreatePacket(wrongBlock, false));               // block length of another layout
            byte[] badDate = (byte[])good.Clone();
            // Byte 18 is the month of the stamp written at 16.
            badDate[18] = 13;
            Assert.Null(AtiaPacket.CreatePacket(badDate, false));                  // month 13
            Assert.Null(AtiaPacket.CreatePacket(Flex(107, 1, 100, 30, 0, 500), false)); // block outside the packet

            // Command 9 is not a known type; the base class comes back, though no stamp was
            // written.
            AtiaPacket unknown = AtiaPacket.CreatePacket(Classic(9, 1, 20), false);
            Assert.Equal(typeof(AtiaPacket), unknown.GetType());
            Assert.Equal("NoCommandType", unknown.CommandType.ToString());
        }
    }
}
