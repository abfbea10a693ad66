namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct ForeignRfss
    {
        public Wacn Wacn;

        public Lacn Lacn;

        public Zone Zone;
    }
}
