/*
 * Accepts an initialization acknowledgment only when it has no data bytes; otherwise the factory
 * returns null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OAckInitialization : MillenniumPacket
    {
        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
                return new OAckInitialization();
            return null;
        }
    }
}
