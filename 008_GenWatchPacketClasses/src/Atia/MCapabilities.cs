/*
 * Renders the capability bit mask as text only when Presence is set; otherwise it yields an empty
 * string.
 */
namespace GenWatchPacketClasses.Atia
{
    public struct MCapabilities
    {
        public bool Presence;
        public MCapability CapabilityBitMask;

        public override string ToString()
        {
            var text = string.Empty;

            if (!Presence) return text;

            text = CapabilityBitMask.ToString();
            return text;
        }
    }
}
