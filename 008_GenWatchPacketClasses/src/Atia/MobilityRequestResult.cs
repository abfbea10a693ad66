/*
 * Byte-backed outcomes of a mobility request; zero is Accepted, so a default value reads as
 * success.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum MobilityRequestResult : byte
    {
        Accepted                         = 0x00,
        Failed                           = 0x01,
        Denied                           = 0x02,
        Refused                          = 0x03,

        /// <summary>
        /// Registration succeeded but affiliation failed, so this value is neither plain success
        /// nor plain failure.
        /// </summary>
        RegistrationAcceptedAffiliationFailed = 0x04,
        AuthenticationFailed             = 0x05,
        AuthenticationTimeout            = 0x06,
        AuthenticationReject             = 0x07
    }
}
