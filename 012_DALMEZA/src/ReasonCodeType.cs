/*
 * Call reason codes stored as single bytes with Description text, split by comments into proceed,
 * completion and reject groups. The groups do not occupy separate numeric ranges: proceed uses
 * 0x00 to 0x04 and 0x32, completion uses 0x05 to 0x09, 0x0b and 0x33, and reject uses 0x0a, 0x0c
 * to 0x31 and 0x34, so a code's group cannot be found by comparing it with bounds.
 */
using System;
using System.ComponentModel;

namespace DALMEZA
{
    /// <summary>
    /// Values 0x0f, 0x17, 0x18, 0x23, 0x28 and 0x2e have no member; casting one of them yields a
    /// value with no name or description.
    /// </summary>
    public enum ReasonCodeType : byte
    {
        // Proceed Reason Codes

        [Description("Success")]
        Success = 0x00,
        [Description("Radio Resource Request Queued")]
        RadioResourceRequestQueued = 0x01,
        [Description("Radio Resource Request Queued At Called Radio Site")]
        RadioResourceRequestQueuedAtCalledRadioSite = 0x02,
        [Description("Waiting For SU Response")]
        WaitingForSUResponse = 0x03,
        [Description("Called SU Is Ringing")]
        CalledSUIsRinging = 0x04,
        /// <summary>
        /// The three values 0x32, 0x33 and 0x34 hold one catch-all per group, above every specific
        /// code.
        /// </summary>
        [Description("Other Proceed Reason Code")]
        OtherProceedReasonCode = 0x32,

        // Completion Reason Codes

        [Description("End Of Ptt")]
        EndOfPtt = 0x05,
        /// <summary>
        /// 0x0b belongs here although it falls between the reject codes 0x0a and 0x0c; members are
        /// listed by group, not in numeric order.
        /// </summary>
        [Description("End Of Call: Service Temporarily Not Available")]
        EndOfCall_ServiceTempNotAvail = 0x0b,
        [Description("End Of Call: Cancelation")]
        EndOfCall_Cancelation = 0x06,
        [Description("End Of Call: Radio Resource Released")]
        EndOfCall_RadioResourceReleased = 0x07,
        [Description("End Of Call: Radio Resource Preempted")]
        EndOfCall_RadioResourcePreempted = 0x08,
        [Description("End Of Call: Distant")]
        EndOfCall_Distant = 0x09,
        [Description("End Of Call: Other")]
        EndOfCall_Other = 0x33,

        // Reject Reason Codes

        [Description("Service Not Available")]
        ServiceNotAvailable = 0x0a,
        /// <summary>
        /// 0x0b is skipped in this group because it is the completion code above.
        /// </summary>
        [Description("Refused: Already Active Talkgroup")]
        Refused_AlreadyActiveTalkgroup = 0x0c,
        [Description("Talkgroup Not Authorized")]
        SGNotAuthorized = 0x0d,
        [Description("Unknown Talkgroup")]
        UnknownSG = 0x0e,
        [Description("SU Not Registered")]
        SUNotRegistered = 0x10,
        [Description("SU Inhibited")]
        SUInhibited = 0x11,
        [Description("SU Not Affiliated To SG")]
        SUNotAffiliatedToSG = 0x12,
        [Description("SU Not Authorized To Activate SG")]
        SUNotAuthorizedToActivateSG = 0x13,
        [Description("Console Not Registered to SG")]
        ConsoleNotRegisteredSG = 0x14,
        [Description("No RTP Resource")]
        NoRTPResource = 0x15,
        [Description("Colliding Call")]
        CollidingCall = 0x16,
        /// <summary>
        /// 0x17 and 0x18 are unassigned, so the numbering jumps from 0x16 to 0x19.
        /// </summary>
        [Description("Lack Of Resource Distant")]
        LackOfResourceDistant = 0x19,
        [Description("Lack Of Resource Local")]
        LackOfResourceLocal = 0x1a,
        [Description("Unknown Calling SU")]
        UnknownCallingSU = 0x1b,
        [Description("Calling SU Not Registered")]
        CallingSUNotRegistered = 0x1c,
        [Description("Calling SU Inhibited")]
        CallingSUInhibited = 0x1d,
        [Description("Calling SU Not Authorized")]
        CallingSUNotAuthorized = 0x1e,
        [Description("Invalid Dialling")]
        InvalidDialling = 0x1f,
        [Description("Called SU In Another Unit Call")]
        CalledSUInAnotherUnitCall = 0x20,
        [Description("Inter RFSS Rights")]
        InterRFSSRights = 0x21,
        [Description("License Check Failure")]
        LicenseCheckFailure = 0x22,
        [Description("Unit Call Setup Timeout Distance")]
        UnitCallSetupTimeout_Distance = 0x24,
        [Description("Unknown Called SU")]
        UnknownCalledSU = 0x25,
        [Description("Called SU Not Registered")]
        CalledSUNotRegistered = 0x26,
        /// <summary>
        /// 0x2b is listed ahead of 0x27; 0x28 and 0x2e stay unassigned in this range.
        /// </summary>
        [Description("Called SU Inhibited")]
        CalledSUInhibited = 0x2b,
        [Description("Called SU NotA uthorized")]
        CalledSUNotAuthorized = 0x27,
        [Description("Unit Call Setup Timeout Local")]
        UnitCallSetupTimeout_Local = 0x29,
        [Description("Calling SU Cancelled")]
        CallingSUCancelled = 0x2a,
        [Description("Unknown Called RFSS")]
        UnknownCalledRFSS = 0x2c,
        [Description("Service Not Supported By System")]
        ServiceNotSupportedBySystem = 0x2d,
        [Description("Call Refused By Called SU")]
        CallRefusedByCalledSU = 0x2f,
        [Description("No Answer By Called SU")]
        NoAnswerByCalledSU = 0x30,
        [Description("Failure At Remote RFSS")]
        FailureAtRemoteRFSS = 0x31,
        /// <summary>
        /// 0x34 follows the proceed and completion catch-alls 0x32 and 0x33 rather than the last
        /// specific reject code 0x31.
        /// </summary>
        [Description("Other Failure")]
        OtherFailure = 0x34,
    }
}
