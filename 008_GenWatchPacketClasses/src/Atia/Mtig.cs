namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct Mtig
    {
        public sbyte Id;

        public sbyte Tline;

        public sbyte Slot;
    }
}
