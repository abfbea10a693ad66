/*
 * Accepts a late-entry voice notice only when it carries no data bytes; otherwise the factory
 * returns null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OLateEntryVoiceDetected : MillenniumPacket
    {
        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
                return new OLateEntryVoiceDetected();
            return null;
        }
    }
}
