/*
 * Accepts a failed LSD decode only when it carries no data bytes; otherwise the factory returns
 * null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OLSDFailedDecode : MillenniumPacket
    {
        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
                return new OLSDFailedDecode();
            return null;
        }
    }
}
