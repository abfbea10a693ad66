/*
 * Wraps a single ushort Id, giving Lacn values a type distinct from plain numbers.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct Lacn
    {
        public ushort Id;
    }
}
