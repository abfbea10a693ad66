/*
 * Splits a 13-byte data header packet: byte 0 equal to 1 sets CrcFlag, and any other value clears
 * it. The remaining 12 bytes become Header; other lengths yield null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OPacketDataHeader : MillenniumPacket
    {
        public bool CrcFlag;

        public byte[] Header;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 13)
            {
                OPacketDataHeader op = new OPacketDataHeader();
                op.CrcFlag = packet.Data[0] == 1;
                op.Header = packet.Data.GetRange(1, 12).ToArray();

                return op;
            }
            return null;
        }
    }
}
