/*
 * Four signed-byte fields, Id, Module, Slot and Port, held as one value type.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct Mbx
    {
        public sbyte Id;

        public sbyte Module;

        public sbyte Slot;

        public sbyte Port;
    }
}
