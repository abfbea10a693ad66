/*
 * Combines a current Site and Zone with a PreviousSite into one value struct.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct Location
    {
        public Site Site;

        public Zone Zone;

        public Site PreviousSite;
    }
}
