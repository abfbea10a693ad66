/*
 * Byte-backed deaffiliation reason codes numbered 0x00 to 0x06 without gaps; zero is NoReason, so
 * an unset field or default(GenericReason) reads as NoReason.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum GenericReason : byte
    {
        NoReason                         = 0x00,
        DeaffiliatedByISW                = 0x01,
        DeaffiliatedByDeletion           = 0x02,
        DeaffiliatedByTimer              = 0x03,
        DeaffiliatedDueToDeviceMismatch  = 0x04,
        DeaffiliatedDueToIllegalRoam     = 0x05,
        DeaffiliatedDueToDefaultAccessProhibited = 0x06,
    }
}
