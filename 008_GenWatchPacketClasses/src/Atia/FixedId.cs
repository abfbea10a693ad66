/*
 * Groups an integer Id with a Wacn and a Lacn into one value type, copied whole on assignment.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct FixedId
    {
        public int Id;
        public Wacn Wacn;

        public Lacn Lacn;
    }
}
