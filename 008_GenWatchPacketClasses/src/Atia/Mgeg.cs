namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct Mgeg
    {
        public sbyte Id;

        public sbyte Aeb;

        public sbyte Tline;

        public sbyte Slot;
    }
}
