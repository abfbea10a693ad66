/*
 * Pairs a channel number with a capability bit mask; its text form shows only the mask, never the
 * number.
 */
namespace GenWatchPacketClasses.Atia
{
    public struct ChannelCapabilities
    {
        public byte Number;
        public ChannelCapability CapabilityBitMask;

        public override string ToString()
        {
            string result = string.Empty;

            result = CapabilityBitMask.ToString();

            return result;
        }
    }
}
