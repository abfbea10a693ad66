/*
 * Four signed-byte fields, Id, Aeb, Tline and Slot, grouped as one value type.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct Mgeg
    {
        public sbyte Id;

        public sbyte Aeb;

        public sbyte Tline;

        public sbyte Slot;
    }
}
