/*
 * Ushort link status opcodes numbered 0x0065 to 0x0069, not from zero, so a default zero value
 * matches no member, not even NoLinkType.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum LinkStatusUpdateOpcode : ushort
    {
        NoLinkType                       = 0x0065,
        LinkBoot                         = 0x0066,
        LinkShut                         = 0x0067,
        RapiBoot                         = 0x0068,
        RapiShut                         = 0x0069,
    }
}
