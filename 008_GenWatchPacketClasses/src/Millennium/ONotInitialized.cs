/*
 * Recognises an empty not-initialized message; CreatePacket returns null if any payload bytes are
 * present.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class ONotInitialized:MillenniumPacket
    {
        public static MillenniumPacket CreatePacket( MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
            {
                return new ONotInitialized();
            }
            else return null;
        }
    }
}
