namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct Lacn
    {
        public ushort Id;
    }
}
