/*
 * Accepts a network-ID-lost notice only when it carries no data bytes; otherwise the factory
 * returns null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class ONetworkIDUndetected : MillenniumPacket
    {
        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
                return new ONetworkIDUndetected();
            return null;
        }
    }
}
