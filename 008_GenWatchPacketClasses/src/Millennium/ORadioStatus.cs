/*
 * Decodes a two-byte status packet into a frequency band and an interface version; other lengths
 * yield null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class ORadioStatus : MillenniumPacket
    {
        public FrequencyBands FrequencyBand;
        public byte InterfaceVersion;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 2)
            {
                ORadioStatus op = new ORadioStatus();
                // The enum cast does not validate, so a byte above 18 becomes an unnamed
                // FrequencyBands value rather than failing.
                op.FrequencyBand = (FrequencyBands)packet.Data[0];
                op.InterfaceVersion = packet.Data[1];
                return op;
            }
            return null;
        }
    }
}
