/*
 * Deny response reason codes stored as single bytes, each carrying display text in a Description
 * attribute. The high four bits group the codes: 0x1 for the requesting unit, 0x2 for the target
 * unit and authentication, 0x3 for target groups, 0x4 for dialing, 0x5 for call and resource
 * outcomes, 0x6 for site access and 0xF for service options.
 */
using System.ComponentModel;

namespace DALMEZA
{
    /// <summary>
    /// No member is zero, so a default value or any unlisted byte still casts to this type but
    /// matches no name and no description.
    /// </summary>
    public enum DenyResponseReasonCodeType : byte
    {
        [Description("Requesting SU not valid")]
        RequestingSUnotvalid = 0x10,
        [Description("Requesting SU not authorized for this service")]
        RequestingSUnotauthorizedforthisservice = 0x11,
        [Description("Requesting SU is not registered with its home")]
        RequestingSUisnotregisteredwithitshome = 0x12,
        /// <summary>
        /// Requesting-unit codes 0x10 to 0x12 come before these; a value such as 0x13 has no
        /// member.
        /// </summary>
        [Description("Target SU is not valid")]
        TargetSUisnotvalid = 0x20,
        [Description("Target SU is not authorized for this service")]
        TargetSUisnotauthorizedforthisservice = 0x21,
        [Description("SU has failed authentication")]
        SUhasfailedauthentication = 0x22,
        [Description("FNE has failed authentication")]
        FNEhasfailedauthentication = 0x23,
        [Description("SU could not be authenticated at this time")]
        SUcouldnotbeauthenticatedatthistime = 0x24,
        [Description("Target unit is not registered with its home")]
        Targetunitisnotregisteredwithitshome = 0x25,
        [Description("Target unit's home RFSS is not known")]
        TargetunitshomeRFSSisnotknown = 0x26,
        [Description("Target unit is currently unavailable")]
        Targetunitiscurrentlyunavailable = 0x27,
        /// <summary>
        /// 0x2F closes the target-unit range, leaving 0x28 to 0x2E unassigned.
        /// </summary>
        [Description("Target unit has refused this call")]
        Targetunithasrefusedthiscall = 0x2F,
        [Description("Target group is not valid")]
        Targetgroupisnotvalid = 0x30,
        [Description("Target group is not authorized for this service")]
        Targetgroupisnotauthorizedforthisservice = 0x31,
        /// <summary>
        /// 0x40 to 0x42 cover dialed numbers and telephone addresses.
        /// </summary>
        [Description("Invalid dialing")]
        Invaliddialing = 0x40,
        [Description("Telephone number is not authorized")]
        Telephonenumberisnotauthorized = 0x41,
        [Description("PSTN address is not valid")]
        PSTNaddressisnotvalid = 0x42,
        /// <summary>
        /// Codes 0x50 to 0x55 and 0x5F report call endings and resource shortages.
        /// </summary>
        [Description("Call timeout has occurred")]
        Calltimeouthasoccurred = 0x50,
        [Description("Landline has terminated this call")]
        Landlinehasterminatedthiscall = 0x51,
        [Description("The SU has terminated this call")]
        TheSUhasterminatedthiscall = 0x52,
        [Description("No network resources available to support request")]
        Nonetworkresourcesavailabletosupportrequest = 0x53,
        [Description("No RF resources available to support request")]
        NoRFresourcesavailabletosupportrequest = 0x54,
        [Description("The requested resource is already being initiated by another party")]
        Therequestedresourceisalreadybeinginitiatedbyanotherparty = 0x55,
        [Description("Call has been pre-empted")]
        Callhasbeenpreempted = 0x5F,
        [Description("Site access denial")]
        Siteaccessdenial = 0x60,
        /// <summary>
        /// 0xF0 to 0xF3 reject the options a request carried, while 0xFF rejects the service as a
        /// whole.
        /// </summary>
        [Description("The call options are not valid for this service")]
        Thecalloptionsarenotvalidforthisservice = 0xF0,
        [Description("Protection service option is not valid")]
        Protectionserviceoptionisnotvalid = 0xF1,
        [Description("Duplex service option is not valid")]
        Duplexserviceoptionisnotvalid = 0xF2,
        [Description("Circuit or packet mode service option is not valid")]
        Circuitorpacketmodeserviceoptionisnotvalid = 0xF3,
        [Description("The system does not support this service")]
        Thesystemdoesnotsupportthisservice = 0xFF,
    }
}
