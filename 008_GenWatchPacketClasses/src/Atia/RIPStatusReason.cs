/*
 * Ushort reason codes 0 to 4 for RIP status changes, including switches between single and dual
 * mode; zero is NoReason.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum RIPStatusReason : ushort
    {
        NoReason                         = 0x0000,
        SingleToDualMode                 = 0x0001,
        DualToSingleMode                 = 0x0002,
        RIPNoSystem                      = 0x0003,
        InvalidSite                      = 0x0004,
    }
}
