namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    /// <summary>
    /// Per-site caps: a short SiteID with call count and minutes, each byte 0 to 255.
    /// </summary>
    public struct InterconnectLimit
    {
        public short SiteID;

        public byte MaxCalls;

        public byte MaxCallDurationInMinutes;
    }
}
