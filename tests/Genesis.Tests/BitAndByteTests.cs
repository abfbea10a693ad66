/*
 * Checks the byte codecs against fixed byte arrays. BitProcessor reads and writes big-endian
 * integers of 16, 24, 32 and 64 bits, plus bit fields packed from the low end of each byte.
 * ByteSetter builds a buffer that ByteReader then reads back. Each write test decodes its own
 * output again, so a change to only one side of a codec shows up as a failed round trip.
 */
using Genesis;
using Genesis.Helper_Classes;
using Xunit;

namespace Genesis.Tests
{
    public class BitAndByteTests
    {
        [Fact]
        public void BitProcessorReadsNetworkOrderValuesAndBitFields()
        {
            // The bytes split as 12 34 for the ushort, 00 00 01 02 for the uint (0x0102), AB CD EF
            // for the 24-bit value and B5 for the bit fields; the bit reads use up that last byte,
            // so nothing is left.
            var bp = new BitProcessor(new byte[] { 0x12, 0x34, 0x00, 0x00, 0x01, 0x02, 0xAB, 0xCD, 0xEF, 0xB5 }, false);
            Assert.Equal((ushort)0x1234, bp.GetUShort16());
            Assert.Equal(0x0102u, bp.GetUInt32());
            Assert.Equal(0xABCDEFu, bp.GetUInt24());
            // 0xB5 = 1011 0101: bits are taken from the low end of the byte upwards
            Assert.Equal((byte)0x5, bp.GetByteFromNextBits(3));
            // The five bits above the first three are 10110, which is 0x16.
            Assert.Equal((byte)0x16, bp.GetByteFromNextBits(5));
            Assert.Equal(0, bp.BytesLeft);
        }

        [Fact]
        public void BitProcessorWritesWhatItReads()
        {
            var bp = new BitProcessor();
            bp.PutUShort16(0xBEEF);
            bp.PutUInt24(0x123456);
            // In two's complement, -2 comes out as FF FF FF FE.
            bp.PutInt32(-2);
            bp.PutUInt64(0x0102030405060708UL);
            Assert.Equal(new byte[] { 0xBE, 0xEF, 0x12, 0x34, 0x56, 0xFF, 0xFF, 0xFF, 0xFE, 1, 2, 3, 4, 5, 6, 7, 8 }, bp.ByteList.ToArray());

            var back = new BitProcessor(bp.ByteList.ToArray());
            Assert.Equal((ushort)0xBEEF, back.GetUShort16());
            Assert.Equal(0x123456u, back.GetUInt24());
            Assert.Equal(-2, back.GetInt32());
            Assert.Equal(0x0102030405060708UL, back.GetUInt64());
        }

        [Fact]
        public void BitFieldsThatCrossAByteBoundaryAreWrittenAndReadWhole()
        {
            var bp = new BitProcessor();
            bp.PutBits(5, 21);
            // 21 is 10101 in bits 0-4 (0x15); 13 is 01101, whose low three bits 101 fill bits 5-7
            // (0xA0, making 0xB5) and whose top two bits 01 start the second byte.
            bp.PutBits(5, 13);
            Assert.Equal(new byte[] { 0xB5, 0x01 }, bp.ByteList.ToArray());

            var back = new BitProcessor(bp.ByteList.ToArray());
            Assert.Equal((byte)21, back.GetByteFromNextBits(5));
            Assert.Equal((byte)13, back.GetByteFromNextBits(5));
        }

        [Fact]
        public void ByteSetterAndByteReaderAgreeOnNetworkOrder()
        {
            var bs = new ByteSetter();
            bs.Add_nbo_Int(-5);
            bs.Add_nbo_Ushort(0x0A0B);
            bs.Add_nbo_Uint(0xC0FFEE);
            bs.AddByte(0x7F);
            // Moves back to offset 4, so the next write replaces the 0A 0B of the ushort in place
            // without growing the buffer.
            bs.SetPlace(4);
            bs.OverwriteBytes((ushort)0x0C0D, false); // written high byte first
            byte[] bytes = bs.ToArray();
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFB, 0x0C, 0x0D, 0x00, 0xC0, 0xFF, 0xEE, 0x7F }, bytes);

            var br = new ByteReader(bytes);
            Assert.Equal(-5, br.GetInt_nbo());
            Assert.Equal((ushort)0x0C0D, br.GetUShort_nbo());
            Assert.Equal(0xC0FFEEu, br.GetUInt_nbo());
            Assert.Equal(1, br.BytesRemaining);
            // GetByteRange takes an absolute offset and leaves the read position alone, since the
            // next read still gets 0x7F.
            Assert.Equal(new byte[] { 0x0D, 0x00 }, br.GetByteRange(5, 2));
            Assert.Equal((byte)0x7F, br.GetNextByte());
            Assert.Equal((byte)0xFF, br.GetNextByte()); // past the end
        }
    }
}
