/*
 * Bundles a Wacn, a Lacn and a Zone into one value struct that is copied on assignment.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct ForeignRfss
    {
        public Wacn Wacn;

        public Lacn Lacn;

        public Zone Zone;
    }
}
