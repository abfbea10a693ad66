/*
 * Names the numeric operation codes for mobility updates, such as registration, affiliation and
 * deregistration, from 0x00 to 0x0B.
 */
namespace DorneFen.Packets.Archiving.GET.Enums
{
    public enum MobilityUpdateOpCodes
    {
        /// <summary>
        /// Zero is also the enum's default, so an uninitialized value reads as Unknown.
        /// </summary>
        Unknown = 0x00,
        UnitRegistration = 0x01,
        ConsoleRegistration = 0x02,
        RequestforRegistration = 0x03,
        GroupAffiliation = 0x04,
        GroupAffiliationQuery = 0x05,
        LocationRegistration = 0x06,
        Deregistration = 0x07,
        IncorrectSystemDeregistration = 0x08,
        GroupAffiliationQueryResponse = 0x09,
        SiteTrunkingRegistrationAffiliationMaintenance = 0x0A,
        GroupDeaffililation = 0x0B,
    }
}
