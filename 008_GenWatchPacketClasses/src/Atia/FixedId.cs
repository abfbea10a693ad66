namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct FixedId
    {
        public int Id;
        public Wacn Wacn;

        public Lacn Lacn;
    }
}
