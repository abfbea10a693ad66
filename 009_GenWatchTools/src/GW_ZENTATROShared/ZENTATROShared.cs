/*
 * Int-backed enumerations shared across the tool for channel kinds, call identifier kinds, message
 * and packet kinds, call-processing reason codes, and site or source kinds. The file holds no
 * logic; a member's number is what survives a cast to or from int. Two pairs come in plain and V2
 * forms whose numbering differs, so an int must be read with the same enum that produced it. The
 * V2 reason codes also carry Description attributes that supply display text.
 */
using System;

namespace GenWatchTools.GW_ZENTATROShared
{
	/// <summary>
	/// Members take 0 and 1 implicitly. ChannelTypesV2 below inserts NS at 0, so the same int names
	/// a different channel in each enum: 1 is VoiceChannel here but ControlChannel there.
	/// </summary>
	public enum ChannelTypes : int
	{
		ControlChannel = 0,
		VoiceChannel
	}

	/// <summary>
	/// Casting a ChannelTypes value straight to this type shifts its meaning, so ControlChannel (0)
	/// would read as NS.
	/// </summary>
	public enum ChannelTypesV2 : int
	{
		NS = 0,
		ControlChannel,
		VoiceChannel
	}

	/// <summary>
	/// Numbering is implicit (GROUP 0, PRIVATE 1, PSTN 2), so reordering the members changes their
	/// ints.
	/// </summary>
	public enum CallIdentifier_Type : int
	{
		GROUP = 0,
		PRIVATE,
		PSTN
	}

	public enum MessageTypes : int
	{
		TrunkingSingleBlock = 0,
		LinkControlWord
	}

	/// <summary>
	/// Members are numbered 0 through 10 in declaration order. Appending a new kind keeps existing
	/// values, while inserting one shifts every later value.
	/// </summary>
	public enum PacketTypes : int
	{
		OSP_MESSAGE = 0,
		ISP_MESSAGE,
		GROUPPTTREQUEST,
		GROUPPTTINFORMATIONUPDATE,
		U2UOUTGOING,
		U2UINCOMING,
		U2UINFORMATIONUPDATE,
		SG_REG_MESSAGE,
		SG_DEREG_MESSAGE,
		ISSI_GROUPCALL,
		ISSI_GROUPPTTREQUEST
	}

	/// <summary>
	/// Reason codes for LNSOK/ACKBR/ACKD packets
	/// </summary>
	public enum ReasonCodes : int
	{
		/// <summary>
		/// The same number can mean different things here and in ReasonCodesV2. For example, 2 is
		/// OriginatingSUNotDeclared here but RadioResourceRequestQueuedAtCalledSite there, and 10
		/// is TargetSUnotRegistered here but ServiceNotAvailable there.
		/// </summary>
		Success = 0,
		RadioResourceRequestQueued = 1,
		OriginatingSUNotDeclared = 2,
		OriginatingSUNotRegistered = 3,
		TargetGroupUnknown = 4,
		EndofPTT = 5,
		LackofResource = 6,
		RadioResourceReleased = 7,
		RadioResourcePreempted = 8,
		TargetSUnotDeclared = 9,
		TargetSUnotRegistered = 10,
		WaitingForTargetSUResponse = 11,	// Private Calls & PSTN
		NoAnswerFromTargetSU = 12,			// Private Calls & PSTN
		CallDeniedByTargetSU = 13,			// Private Calls & PSTN
		Refused_AlreadyActiveGroup = 14,	// Group Calls
		Queued_AlreadyActiveGroup = 15,		// Group Calls
		WaitingTimeout = 16,
		WaitingCancelled = 17,
		ServiceUnauthorized = 18,
		ServiceUnavailable = 19,
		Ring = 20
	}

	/// <summary>
	/// Reason codes for LNSOK/ACKBR/ACKD packets
	/// </summary>
	public enum ReasonCodesV2 : int
	{
		/// <summary>
		/// Each DescriptionAttribute holds the text meant for display. Reading it needs reflection
		/// on the enum field, because ToString() returns the member name, not this text.
		/// </summary>
		[System.ComponentModel.Description("Success")]
		Success = 0,
		[System.ComponentModel.Description("Radio Resource Request Queued")]
		RadioResourceRequestQueued = 1,
		[System.ComponentModel.Description("Radio Resource Request Queued At Called Site")]
		RadioResourceRequestQueuedAtCalledSite = 2,
		[System.ComponentModel.Description("Waiting For Called Unit Response")]
		WaitingForCalledSUResponse = 3,					// Private Calls & PSTN
		[System.ComponentModel.Description("Called Unit Ringing")]
		CalledSURinging = 4,							// Private Calls & PSTN

		[System.ComponentModel.Description("End Of PTT")]
		EndOfPTT = 5,

		[System.ComponentModel.Description("Call Ended (Call Cancellation)")]
		EndOfCall_CallCancellation = 6,
		[System.ComponentModel.Description("Call Ended (Radio Resource Released)")]
		EndOfCall_RadioResourceReleased = 7,
		[System.ComponentModel.Description("Call Ended (Radio Resource Preemption)")]
		EndOfCall_RadioResourcePreemption = 8,
		[System.ComponentModel.Description("Call Ended (Distant)")]
		EndOfCall_Distant = 9,

		[System.ComponentModel.Description("Service Not Available")]
		ServiceNotAvailable = 10,
		[System.ComponentModel.Description("Call Ended (Service Temp Not Available)")]
		EndOfCall_ServiceTempNotAvailable = 11,

		[System.ComponentModel.Description("Target Group Already Active")]
		Refused_AlreadyActiveGroup = 12,

		[System.ComponentModel.Description("SG Not Authorized")]
		SGNotAuthorized = 13,						// Group Calls
		/// <summary>
		/// Display text and member name differ here: UnknownSG is shown as "SG Not Declared".
		/// </summary>
		[System.ComponentModel.Description("SG Not Declared")]
		UnknownSG = 14,								// Group Calls

		/// <summary>
		/// Numbering skips 15 here, and later skips 23, 24, 35, 40 and 46. An int from those gaps
		/// still casts to this type but matches no member and has no Description.
		/// </summary>
		[System.ComponentModel.Description("Unit Not Registered")]
		SUNotRegistered = 16,						// ISSI ONLY
		[System.ComponentModel.Description("Unit Inhibited")]
		SUInhibited = 17,							// ISSI ONLY
		[System.ComponentModel.Description("Unit Not Affiliated to the SG")]
		SUNotAffiliatedToTheSG = 18,				// Group Calls
		[System.ComponentModel.Description("Unit Not Authorized to Activate the SG")]
		SUNotAuthorizedToActivatetheSG = 19,		// Group Calls
		[System.ComponentModel.Description("Console Not Registered to the SG")]
		ConsoleNotRegisteredToTheSG = 20,			// Console Group Calls

		[System.ComponentModel.Description("No RTP Resource Available")]
		NoRTPResourceAvailable = 21,				// ISSI ONLY
		[System.ComponentModel.Description("Colliding Call")]
		CollidingCall = 22,							// ISSI ONLY

		[System.ComponentModel.Description("Lack of Radio Resource Distant")]
		LackOfRadioResourceDistant = 25,
		[System.ComponentModel.Description("Lack of Radio Resource Local")]
		LackOfRadioResourceLocal = 26,

		[System.ComponentModel.Description("Unknown Calling Unit")]
		UnknownCallingSU = 27,						// Private Calls & PSTN
		[System.ComponentModel.Description("Calling Unit Not Registered")]
		CallingSUNotRegistered = 28,				// Private Calls & PSTN
		[System.ComponentModel.Description("Calling Unit Inhibited")]
		CallingSUInhibited = 29,					// Private Calls & PSTN
		[System.ComponentModel.Description("Calling Unit Not Authorized for the Service")]
		CallingSUNotAuthorizedForTheService = 30,	// Private Calls & PSTN
		[System.ComponentModel.Description("Invalid Dialing")]
		InvalidDialing = 31,
		[System.ComponentModel.Description("Called Unit Participating to Another Unit Call")]
		CalledSUParticipatingToAnotherUnitCall = 32,	// Private Calls & PSTN
		[System.ComponentModel.Description("Inter RFSS Rights")]
		InterRFSSRights = 33,							// Private Calls & PSTN
		[System.ComponentModel.Description("License Check Failure")]
		LicenseCheckFailure = 34,						// Private Calls ONLY

		[System.ComponentModel.Description("Unit Call Setup Timeout Distant")]
		UnitCallSetupTimeout_Distant = 36,				// ISSI ONLY & PSTN
		[System.ComponentModel.Description("Unknown Called Unit")]
		UnknownCalledSU = 37,							// Private Calls & PSTN
		[System.ComponentModel.Description("Called Unit Not Registered")]
		CalledSUNotRegistered = 38,						// Private Calls & PSTN
		[System.ComponentModel.Description("Called Unit Not Authorized")]
		CalledSUNotAuthorized = 39,						// Private Calls & PSTN
		[System.ComponentModel.Description("Unit Call Setup Timeout Local")]
		UnitCallSetupTimeout_Local = 41,				// ISSI ONLY

		[System.ComponentModel.Description("Calling Unit Has Cancelled the Call")]
		CallingSUHasCancelledTheCall = 42,				// Private Calls & PSTN
		[System.ComponentModel.Description("Called Unit Inhibited")]
		CalledSUInhibited = 43,							// Private Calls & PSTN
		[System.ComponentModel.Description("Unknown Called RFSS")]
		UnknownCalledRFSS = 44,							// Private Calls & PSTN
		[System.ComponentModel.Description("The System Does Not Support this Service")]
		TheSystemDoesNotSupportThisService = 45,		// Private Calls & PSTN
		[System.ComponentModel.Description("Call Refused by the Called Unit")]
		CallRefusedByTheCalledSU = 47,					// ISSI ONLY
		[System.ComponentModel.Description("No Answer From the Called Unit")]
		NoAnswerFromTheCalledSU = 48,					// ISSI ONLY
		[System.ComponentModel.Description("Failure at Remote RFSS")]
		FailureAtRemoteRFSS = 49,						// Private Calls & PSTN
		/// <summary>
		/// Codes 50 to 52 are catch-all codes split by outcome: proceeding, end of call, and
		/// failure.
		/// </summary>
		[System.ComponentModel.Description("Other Proceed Reason Code")]
		OtherProceedReasonCode = 50,
		[System.ComponentModel.Description("Other End of Call Reason Code")]
		OtherEndOfCallReasonCode = 51,
		[System.ComponentModel.Description("Other Failure Reason Code")]
		OtherFailureReasonCode = 52,
		[System.ComponentModel.Description("Calling Unit Not Declared in Any RFSS")]
		CallingSUNotDeclaredInAnyRFSS = 53,
		[System.ComponentModel.Description("Calling Unit Declared in Another RFSS")]
		CallingSUDeclaredInAnotherRFSS = 54
	}

	/// <summary>
	/// Site Types
	/// </summary>
	public enum SiteTypes : int
	{
		/// <summary>
		/// SiteTypes and SourceTypes below both use 0, 1 and 2 for the same three kinds, so a cast
		/// through int maps one onto the other.
		/// </summary>
		Radio_Site = 0,
		Console = 1,
		ISSI = 2,
	}

	/// <summary>
	/// MGW/NET_CORE_SERVER/NS Send Types
	/// </summary>
	public enum SourceTypes : int
	{
		/// <summary>
		/// Members take 0, 1 and 2 implicitly, matching SiteTypes member for member.
		/// </summary>
		RadioSite = 0,
		Console,
		ISSI
	}

}
