/*
 * Byte-backed interconnect call types whose nonzero values are sparse, so a raw byte cannot be
 * validated by a simple range check.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum InterconnectCallType : byte
    {
        NoInterconnectCallType           = 0x00,
        LandToMobile                     = 0x4C,
        MobileToLand                     = 0x4D,
        LandToTalkgroup                  = 0x54,
    }
}
