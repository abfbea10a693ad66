/*
 * Pairs two signed-byte values, an Id and a Link, in one struct.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct InterfaceUnit
    {
        public sbyte Id;

        public sbyte Link;
    }
}
