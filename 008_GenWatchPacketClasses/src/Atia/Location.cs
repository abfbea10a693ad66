namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct Location
    {
        public Site Site;

        public Zone Zone;

        public Site PreviousSite;
    }
}
