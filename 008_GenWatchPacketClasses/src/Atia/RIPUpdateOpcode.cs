/*
 * Ushort update opcodes 0 to 3; zero, NoUpdateReason, is the default, followed by status, site
 * down and site up.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum RIPUpdateOpcode : ushort
    {
        NoUpdateReason                   = 0x0000,
        RIPStatus                        = 0x0001,
        SiteDown                         = 0x0002,
        SiteUp                           = 0x0003,
    }
}
