/*
 * Returns an empty string unless Presence is set, in which case it gives the QAM capability mask's
 * text.
 */
namespace GenWatchPacketClasses.Atia
{
    public struct QAMCapabilities
    {
        public bool Presence;
        public QAMCapability CapabilityBitMask;

        public override string ToString()
        {
            var text = string.Empty;

            if (!Presence) return text;

            text = CapabilityBitMask.ToString();
            return text;
        }
    }
}
