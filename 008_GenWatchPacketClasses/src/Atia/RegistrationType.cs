/*
 * Byte-backed registration outcomes; RegisteredByISP is zero, so a default value reads as
 * registered, and most other members name a deregistration cause.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum RegistrationType : byte
    {
        RegisteredByISP                          = 0x00,
        DeregisteredByISP                        = 0x01,
        DeregisteredByDeletion                   = 0x02,
        DeregisteredByTimer                      = 0x03,
        /// <summary>
        /// Codes 0x04 and 0x06 have no member, so those raw bytes still cast to this type but
        /// Enum.IsDefined rejects them; the named values run 0x00 to 0x0E otherwise.
        /// </summary>
        DeregisteredByIllegalRoam                = 0x05,
        DeregisteredByUpdateLocationReject       = 0x07,
        DeregisteredByMultipleZoneDuplicateIDs   = 0x08,
        DeregisteredByISPBecauseOfWrongZone      = 0x09,
        DeregisteredByCancelLocation             = 0x0A,
        DeregisteredByISPReject                  = 0x0B,
        DeregisteredBySiteUpdate                 = 0x0C,
        RegistrationBySiteUpload                 = 0x0D,
        RegistrationBySiteUploadWithConflict     = 0x0E,
    }
}
