/*
 * Splits a 13-byte TSBK packet into BadDecode, set when byte 0 is 1, and the 12 TSBK bytes that
 * follow; other lengths give null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OTSBK : MillenniumPacket
    {
        public bool BadDecode;
        public byte[] TSBK;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 13)
            {
                OTSBK op = new OTSBK();
                op.BadDecode = packet.Data[0] == 1;

                op.TSBK = packet.Data.GetRange(1, 12).ToArray();
                return op;
            }
            return null;
        }
    }
}
