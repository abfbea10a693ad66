/*
 * Byte-backed reason codes numbered 0x00 to 0x08 without gaps, each naming a registration,
 * deregistration or deletion cause; zero is NoReason, the value any default-initialised field of
 * this type takes.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum HZUGenericReason : byte
    {
        NoReason                         = 0x00,
        ForeignSystemUnitRegistration    = 0x01,
        ForeignSystemUnitDeregistration  = 0x02,
        LocalRegistrationRequest         = 0x03,
        IndividualDeletion               = 0x04,
        UnitDeregistrationByUpload       = 0x05,
        ForeignSystemGroupRegistrationUpdate = 0x06,
        TalkgroupDeletion                = 0x07,
        GroupDeregistrationByUpload      = 0x08,
    }
}
