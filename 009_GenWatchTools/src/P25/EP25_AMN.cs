/*
 * Int-backed enumerations for P25 signalling fields: answer responses, capability flags, data unit
 * types, extended function classes and operands, group affiliation results, inbound packet
 * opcodes, manufacturer IDs and multi-block formats. The file holds no logic; each member's hex
 * value is what a cast to or from int yields.
 */
using System;

namespace GenWatchTools.P25
{
	public enum AnswerResponseType : int
	{
		/// <summary>
		/// Explicit values start at 0x20, so 0 or any other unlisted int casts to an unnamed
		/// AnswerResponseType.
		/// </summary>
		Proceed = 0x20,
		Deny	= 0x21,
		Wait	= 0x22
	}

	/// <summary>
	/// [Flags] lets the bits combine, e.g. LVL8 | HalfRate is 0x0C and ToString() lists both names.
	/// Each member holds one bit from 0x01 to 0x40.
	/// </summary>
	[Flags]
	public enum CapabilitiesType : int
	{
		Reserved_0	= 0x01,
		Reserved_1	= 0x02,
		LVL8		= 0x04,
		HalfRate	= 0x08,
		HR_4SLOT	= 0x10,
		HR_2SLOT	= 0x20,
		Valid		= 0x40
	}

	/// <summary>
	/// (P. 96, P25StdRFDataPortRev8.doc) 
	/// </summary>
	public enum DataUnitType : int
	{
		/// <summary>
		/// Members cover every value from 0x00 to 0x0F, reserved ones included, so any 4-bit value
		/// casts to a named member.
		/// </summary>
		Header						= 0x00,
		Reserved_01					= 0x01,
		Reserved_02					= 0x02,
		Terminator					= 0x03,
		Reserved_04					= 0x04,
		Logical_Link_1				= 0x05,
		Reserved_06					= 0x06,
		Single_Block_Packet			= 0x07,
		Reserved_08					= 0x08,
		Reserved_09					= 0x09,
		Logical_Link_2				= 0x0A,
		Reserved_0B					= 0x0B,
		Multiple_Block_Packet		= 0x0C,
		Reserved_0D					= 0x0D,
		Reserved_0E					= 0x0E,
		Terminator_With_Link_Control= 0xF
	}

	public enum ExtendedFunctionClassType : int
	{
		ControlCommand_Unit	= 0x0,
		ControlCommand_Group= 0x1,
		DynamicCommand_Unit	= 0x2,
		DynamicCommand_Group= 0x3,
		ToneSignaling_Unit	= 0x4,
		ToneSignaling_Group	= 0x5
	}

	public enum ExtendedFunctionOperandType : int
	{
		/// <summary>
		/// Each ACK operand is its request with bit 0x80 set; e.g. RadioInhibit 0x7F becomes
		/// RadioInhibitACK 0xFF. A test of (value &amp; 0x80) therefore separates acknowledgements
		/// from requests.
		/// </summary>
		RadioCheck		= 0x00,
		RadioDetach		= 0x7D,
		RadioUninhibit	= 0x7E,
		RadioInhibit	= 0x7F,
		RadioCheckACK	= 0x80,
		RadioDetachACK	= 0xFD,
		RadioUninhibitACK
						= 0xFE,
		RadioInhibitACK	= 0xFF
	}

	public enum GroupAffiliationValueType : int
	{
		/// <summary>
		/// Description attributes give each result its display text, which can be read through
		/// reflection on the enum field.
		/// </summary>
		[System.ComponentModel.Description("Affiliation")]
		AFF_ACCEPT		= 0x00,
		[System.ComponentModel.Description("Affiliation Failed")]
		AFF_FAIL		= 0x01,
		[System.ComponentModel.Description("Affiliation Denied")]
		AFF_DENY		= 0x02,
		[System.ComponentModel.Description("Affiliation Refused")]
		AFF_REFUSED		= 0x03
	}

	public enum InBoundPacketOpcodeType : int
	{
		/// <summary>
		/// Opcodes 0x00 to 0x3F are listed without gaps, with reserved values named, so any 6-bit
		/// opcode maps to a member.
		/// </summary>
		GRP_V_REQ		= 0x00,
		RESERVED_01		= 0x01,
		RESERVED_02		= 0x02,
		RESERVED_03		= 0x03,
		UU_V_REQ		= 0x04,
		UU_ANS_RSP		= 0x05,
		RESERVED_06		= 0x06,
		RESERVED_07		= 0x07,
		TELE_INT_DIAL_REQ=0x08,
		TELE_INT_PSTN_REQ=0x09,
		TELE_INT_ANS_RSP=0x0A,
		RESERVED_0B		= 0x0B,
		RESERVED_0C		= 0x0C,
		RESERVED_0D		= 0x0D,
		RESERVED_0E		= 0x0E,
		RESERVED_0F		= 0x0F,
		IND_DATA_REQ	= 0x10,
		GRP_DATA_REQ	= 0x11,
		SN_Data_CHN_REQ	= 0x12,
		SN_DATA_PAGE_RES= 0x13,
		SN_REC_REQ		= 0x14,
		RESERVED_15		= 0x15,
		RESERVED_16		= 0x16,
		RESERVED_17		= 0x17,
		STS_UPDT_REQ	= 0x18,
		STS_Q_RSP		= 0x19,
		STS_Q_REQ		= 0x1A,
		RESERVED_1B		= 0x1B,
		MSG_UPDT_REQ	= 0x1C,
		RAD_MON_REQ		= 0x1D,
		RAD_MON_ENH_REQ	= 0x1E,
		CALL_ALRT_REQ	= 0x1F,
		ACK_RSP_U		= 0x20,
		RESERVED_21		= 0x21,
		RESERVED_22		= 0x22,
		CAN_SRV_REQ		= 0x23,
		EXT_FNCT_RSP	= 0x24,
		RESERVED_25		= 0x25,
		RESERVED_26		= 0x26,
		EMRG_ALRM_REQ	= 0x27,
		GRP_AFF_REQ		= 0x28,
		GRP_AFF_Q_RSP	= 0x29,
		RESERVED_2A		= 0x2A,
		U_DE_REG_REQ	= 0x2B,
		U_REG_REQ		= 0x2C,
		LOC_REG_REQ		= 0x2D,
		AUTH_Q			= 0x2E,
		AUTH_RSP		= 0x2F,
		P_PARM_REQ		= 0x30,
		RESERVED_31		= 0x31,
		IDEN_UP_REQ		= 0x32,
		RESERVED_33		= 0x33,
		RESERVED_34		= 0x34,
		RESERVED_35		= 0x35,
		ROAM_ADDR_REQ	= 0x36,
		ROAM_ADDR_RSP	= 0x37,
		RESERVED_38		= 0x38,
		RESERVED_39		= 0x39,
		RESERVED_3A		= 0x3A,
		RESERVED_3B		= 0x3B,
		RESERVED_3C		= 0x3C,
		RESERVED_3D		= 0x3D,
		RESERVED_3E		= 0x3E,
		RESERVED_3F		= 0x3F,
		/// <summary>
		/// At 0x9000 plus 0, 1 or 2, these three lie outside 0x00 to 0x3F, so a 6-bit opcode never
		/// casts to them. Their high byte 0x90 equals one of the MFID values below.
		/// </summary>
		MOT_GEG_V_REQ   = 0x9000,
		MOT_EXT_FNCT_RSP= 0x9001,
		MOT_INC_DREG    = 0x9002
	}

	public enum MFID : int
	{
		/// <summary>
		/// Values are not sequential, and the one entry below 0x10 is declared last, so the list is
		/// not ordered by value. An unlisted ID casts to an unnamed MFID.
		/// </summary>
		Relm_BK		= 0x10,
		Cycomm		= 0x20,
		Efratom		= 0x28,
		ComNet_Ericsson=0x30,
		Datron		= 0x38,
		Icom		= 0x40,
		Garmin		= 0x48,
		GTE			= 0x50,
		IFR_Systems = 0x55,
		GEC_Marconi	= 0x60,
		Kenwood		= 0x68,
		Glenayre	= 0x70,
		Japan_Radio = 0x74,
		Kokusai		= 0x78,
		Maxon		= 0x7C,
		Midland		= 0x80,
		Daniels		= 0x86,
		Motorola	= 0x90,
		Thales		= 0xA0,
		MA_COM		= 0xA4,
		Torvitec	= 0xB0,
		SEA			= 0xC0,
		Securicor	= 0xC8,
		ADI			= 0xD0,
		Tait		= 0x08,
		Teletec		= 0xE0,
		Transcrypt	= 0xF0
	}

	public enum MultiBlockFormat : int
	{
		/// <summary>
		/// Unconfirmed is zero, so a default-initialised field reads as Unconfirmed.
		/// </summary>
		Unconfirmed	= 0x00,
		Alternate	= 0x01
	}
}
