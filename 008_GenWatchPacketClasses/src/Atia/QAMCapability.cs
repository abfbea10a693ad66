/*
 * Flags enum packing capabilities into a ushort: the low byte holds eight reserved bits and the
 * high byte holds bandwidth, switching and downlink flags.
 */
namespace GenWatchPacketClasses.Atia
{
    using System;
    using GenWatchBase;

    [Flags]
    public enum QAMCapability : ushort
    {
        Reserved0                  = 0x0001,
        Reserved1                  = 0x0002,
        Reserved2                  = 0x0004,
        Reserved3                  = 0x0008,
        Reserved4                  = 0x0010,
        Reserved5                  = 0x0020,
        Reserved6                  = 0x0040,
        Reserved7                  = 0x0080,

        /// <summary>
        /// Bits 8 to 11 each mark one channel width, so several can be set together; for example
        /// 0x0300 is In150kHz | In100kHz.
        /// </summary>
        In150kHz                   = 0x0100,
        In100kHz                   = 0x0200,
        In50kHz                    = 0x0400,
        In25kHz                    = 0x0800,

        FastSwitching              = 0x1000,

        /// <summary>
        /// Bits 13 to 15 name maximum downlink levels as separate bits, so a combined value can
        /// hold more than one.
        /// </summary>
        MaxDownlink16QAM           = 0x2000,
        MaxDownlink64QAM           = 0x4000,
        MaxDownlinkOther           = 0x8000
    }
}
