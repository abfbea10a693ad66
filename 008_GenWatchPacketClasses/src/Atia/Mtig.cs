/*
 * Groups three signed byte fields, each ranging from -128 to 127, into one mutable value type.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct Mtig
    {
        public sbyte Id;

        public sbyte Tline;

        public sbyte Slot;
    }
}
