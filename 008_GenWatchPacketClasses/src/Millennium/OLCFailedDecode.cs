/*
 * Accepts a failed LC decode only when it carries no data bytes; otherwise the factory returns
 * null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OLCFailedDecode : MillenniumPacket
    {
        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
                return new OLCFailedDecode();
            return null;
        }
    }
}
