namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct InterconnectLimit
    {
        public short SiteID;

        public byte MaxCalls;

        public byte MaxCallDurationInMinutes;
    }
}
