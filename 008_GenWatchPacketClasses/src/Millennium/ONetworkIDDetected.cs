/*
 * Decodes a two-byte packet into a 16-bit network access code; other lengths yield null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class ONetworkIDDetected : MillenniumPacket
    {
        public int NetworkAccessCode;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 2)
            {
                ONetworkIDDetected op = new ONetworkIDDetected();
                int h = packet.Data[0];
                int l = packet.Data[1];
                // Data[0] is the high byte: 0x02 then 0x93 give 0x0293, which is 659.
                op.NetworkAccessCode = (h << 8) | l;
                return op;
            }
            return null;
        }
    }
}
