namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;
    using Utilities;

    public struct InterfaceUnit
    {
        public sbyte Id;

        public sbyte Link;
    }
}
