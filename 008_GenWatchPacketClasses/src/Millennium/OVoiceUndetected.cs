/*
 * Recognises an empty voice-undetected message; CreatePacket returns null when any payload bytes
 * are present.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class OVoiceUndetected : MillenniumPacket
    {
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
            {
                return new OVoiceUndetected();
            }
            else return null;
        }
    }
}
