/*
 * Two ushort opcodes separate unit from group registration updates; zero has no named member.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum HomeZoneUpdateOpcode : ushort
    {
        UnitRegistrationUpdate           = 0x0001,
        GroupRegistrationUpdate          = 0x0002,
    }
}
