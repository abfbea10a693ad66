using System.Linq;
using GenWatchPacketClasses.Millennium;
using Xunit;

namespace GenWatchPacketClasses.Tests
{
    public class MillenniumTests
    {
        // What the connection does with a de-stuffed frame: read its header, then make the typed packet.
        private static MillenniumPacket Parse(byte[] frame)
        {
            MillenniumPacket packet = new MillenniumPacket();
            packet.FillProperties(frame);
            return MillenniumPacket.CreatePacket(packet);
        }

        // A frame as the modem sends it: SOM, length, sequence, opcode, data, checksum.
        private static byte[] Frame(byte sequence, MillenniumPacket.PacketTypes opcode, params byte[] data)
        {
            byte[] frame = new byte[data.Length + 5];
            frame[0] = MillenniumPacket.SOM;
            frame[1] = (byte)data.Length;
            frame[2] = sequence;
            frame[3] = (byte)opcode;
            data.CopyTo(frame, 4);
            frame[frame.Length - 1] = MillenniumPacket.GetCheckSum(frame);
            return frame;
        }

        [Fact]
        public void RadioCommandIsEncodedAndParsedBack()
        {
            IRadioCommandMessage command = new IRadioCommandMessage();
            command.RadioCommand = MillenniumPacket.RadioControlCommands.SetRadioFrequency;
            command.Parameter = 0x1234;
            command.OptionalData = new byte[] { 0x7E, 0x10 };

            byte[] frame = command.GetBytes(5);

            Assert.Equal(new byte[] { 0x7E, 5, 5, 0x87, 1, 0x12, 0x34, 0x7E, 0x10 }, frame.Take(9).ToArray());
            Assert.Equal(0, frame.Skip(1).Sum(b => b) % 256);
            IRadioCommandMessage parsed = Assert.IsType<IRadioCommandMessage>(Parse(frame));
            Assert.Equal(MillenniumPacket.RadioControlCommands.SetRadioFrequency, parsed.RadioCommand);
            Assert.Equal(0x1234, parsed.Parameter);
            Assert.Equal(new byte[] { 0x7E, 0x10 }, parsed.OptionalData);
            Assert.Equal(5, parsed.Sequence);
            // Sent on the line, every 0x7E and 0x10 after the start of message gets a 0x10 before it.
            Assert.Equal(new byte[] { 0x7E, 5, 5, 0x87, 1, 0x12, 0x34, 0x10, 0x7E, 0x10, 0x10 },
                MillenniumPacket.AddDLEs(frame).Take(11).ToArray());
        }

        [Fact]
        public void PacketDataFrameCountsItsDataBytes()
        {
            IPacketData data = new IPacketData();
            data.Header = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
            data.BlockCount = 1;
            data.Blocks.Add(Enumerable.Range(21, 12).Select(i => (byte)i).ToArray());

            byte[] frame = data.GetBytes(3);

            Assert.Equal(25, frame[1]);
            IPacketData parsed = Assert.IsType<IPacketData>(Parse(frame));
            Assert.Equal(data.Header, parsed.Header);
            Assert.Equal(data.Blocks[0], parsed.Blocks[0]);
        }

        [Fact]
        public void ReceivedFramesBecomeTheirTypesAndWrongLengthsNothing()
        {
            byte[] tsbk = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
            OTSBK packet = Assert.IsType<OTSBK>(Parse(Frame(9, MillenniumPacket.PacketTypes.OTSBK, new byte[] { 1 }.Concat(tsbk).ToArray())));
            Assert.True(packet.BadDecode);
            Assert.Equal(tsbk, packet.TSBK);

            Assert.Null(Parse(Frame(9, MillenniumPacket.PacketTypes.OTSBK, tsbk)));
            Assert.Null(Parse(Frame(9, MillenniumPacket.PacketTypes.OKeyRequestAckMessage, new byte[31])));
            // An opcode the protocol does not know stays the plain packet.
            Assert.Equal(typeof(MillenniumPacket), Parse(Frame(9, (MillenniumPacket.PacketTypes)99, 1, 2)).GetType());
        }

        [Fact]
        public void UnlockHandshakeAnswersTheModemsChallenge()
        {
            IKeyRequest keyRequest = new IKeyRequest();
            Assert.IsType<IKeyRequest>(Parse(keyRequest.GetBytes(1)));

            byte[] challenge = Enumerable.Range(0, 32).Select(i => (byte)(i * 7)).ToArray();
            OKeyRequestAckMessage ack = Assert.IsType<OKeyRequestAckMessage>(Parse(Frame(1, MillenniumPacket.PacketTypes.OKeyRequestAckMessage, challenge)));
            Assert.Equal(challenge, ack.Key);

            byte[] key = ack.GetEncryptedKey();
            byte[] unlock = new IUnlockRequest().GetBytes(2, key);

            Assert.Equal(37, unlock.Length);
            IUnlockRequest sent = Assert.IsType<IUnlockRequest>(Parse(unlock));
            Assert.Equal(key, sent.Key);
            Assert.IsType<OUnlockRequestAckMessage>(Parse(Frame(2, MillenniumPacket.PacketTypes.OUnlockRequestAckMessage)));
        }
    }
}
