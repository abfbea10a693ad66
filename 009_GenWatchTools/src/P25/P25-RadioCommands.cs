/*
 * Defines the numeric codes used to decode the trunked control channel: message direction,
 * outbound opcodes, tone signals, registration results, protected or unprotected access, and the
 * flag sets for advertised system services and control channel service class. Only enumerations
 * are declared, so each value matters only where other code casts a raw field to one of these
 * types or tests its bits.
 */
using System;

namespace GenWatchTools.P25
{
    /// <summary>
    /// Two-value direction code; a raw value other than 0 or 1 still casts without error but has no
    /// name.
    /// </summary>
    public enum PacketType
    {
        InBound = 0x00,
        OutBound = 0x01
    }

    /// <summary>
    /// Standard opcodes run unbroken from 0x00 to 0x3E, and the reserved entries fill every gap, so
    /// casting any six-bit value below 0x3F gives a named member; 0x3F has no member, and ToString
    /// on it returns "63". Extension codes start at 0x9000, above any six-bit value, so they cannot
    /// clash with the standard ones.
    /// </summary>
    public enum OutBoundPacketOpcodeType
    {
        GRP_V_CH_GRANT 			= 0x00,	// gp
        RESERVED_01 			= 0x01,
        GRP_V_CH_GRANT_UPDT 		= 0x02,	// bi
        GRP_V_CH_GRANT_UPDT_EXP 	= 0x03,	// sh
        UU_V_CH_GRANT 			= 0x04,	// sh
        UU_ANS_REQ 			= 0x05,
        UU_V_CH_GRANT_UPDT 		= 0x06,
        RESERVED_07 			= 0x07,
  
        TELE_INT_CH_GRANT 		= 0x08,
        TELE_INT_CH_GRANT_UPDT 		= 0x09,
        TELE_INT_ANS_REQ 		= 0x0A,	// twice on control 
        RESERVED_0B 			= 0x0B,
        RESERVED_0C 			= 0x0C,
        RESERVED_0D 			= 0x0D,
        RESERVED_0E 			= 0x0E,
        RESERVED_0F 			= 0x0F,

        IND_DATA_CH_GRANT 		= 0x10,
        GRP_DATA_CH_GRANT 		= 0x11,	// ?  (one control attempt was rejected by NAK...)
        GRP_DATA_CH_ANN 		= 0x12,
        GRP_DATA_CH_ANN_EXP 		= 0x13,
        SN_DATA_CH_GRANT 		= 0x14,
        SN_DATA_PAGE_REQ 		= 0x15,
        SN_DATA_CH_ANN_EXP 		= 0x16,
        RESERVED_17 			= 0x17,
         
        STS_UPDT 			= 0x18,
        RESERVED_19 			= 0x19,
        STS_Q 				= 0x1A,
        RESERVED_1B 			= 0x1B,

        MSG_UPDT 			= 0x1C,
        RAD_MON_CMD 			= 0x1D,
        RAD_MON_ENH_CMD 		= 0x1E,
        CALL_ALRT 			= 0x1F,
        
        ACK_RSP_FNE 			= 0x20,	// sh
        QUE_RSP 			= 0x21,	// sh (but didnt see any)
        RESERVED_22 			= 0x22,
        RESERVED_23 			= 0x23,

        EXT_FNCT_CMD 			= 0x24,
        RESERVED_25 			= 0x25,
        RESERVED_26 			= 0x26,
        DENY_RSP 			= 0x27,	// sh

        GRP_AFF_RSP 			= 0x28,	// sh
        SCCB_EXP 			= 0x29,	// sh
        GRP_AFF_Q 			= 0x2A,	// same??

        LOC_REG_RSP 			= 0x2B,	// this one is subscriber->repeater ???
        U_REG_RSP 			= 0x2C,
        U_REG_CMD 			= 0x2D,

        AUTH_CMD 			= 0x2E,
        U_DE_REG_ACK 			= 0x2F,

        SYNC_BCST 			= 0x30,
        AUTH_DMD 			= 0x31,
        AUTH_FNE_RESP 			= 0x32,
        IDEN_UP_TDMA 			= 0x33,	// sh  (FDMA??)
        IDEN_UP_VU 			= 0x34,

        TIME_DATE_ANN 	= 0x35,	// sh

        ROAM_ADDR_CMD 	= 0x36,
        ROAM_ADDR_UPDT 	= 0x37,

        SYS_SRV_BCST 	= 0x38,	// sh
        SCCB 		= 0x39,	// sh
        RFSS_STS_BCST 	= 0x3A,	// sh
        NET_STS_BCST 	= 0x3B,	// sh
        ADJ_STS_BCST 	= 0x3C,	// sh
        IDEN_UP 	= 0x3D, // sh	// major doc omission - this exists!
        ADJ_STS_BCST_UNC = 0x3E, //sh
       


        /***-*
            MOTOROLA OPCODES
        ********************************/

        MOT_GRG_ADD_CMD = 0x9000,   // 'prom1'||prom5
        MOT_GRG_DEL_CMD = 0x9001,   // 'prom1'||prom5
        MOT_GRG_CN_GRANT = 0x9002,  // both
        MOT_GRG_CN_GRANT_UPDT = 0x9003, // both
        MOT_EXT_FNCT_CMD = 0x9004,
        MOT_SYS_BCST = 0x9005,
        MOT_QUE_RSP = 0x9006,

        MOT_DENY_RSP = 0x9007,
        MOT_ACK_RSP_FNE = 0x9008,

        MOT_SCN_MRK = 0x9009,

        MOT_EMR_ALRM = 0x900A,

        MOT_BSI_GRANT = 0x900B,

        MOT_ADPT_PWR_CNTRL = 0x900C,
        MOT_IDEN_UP_TDMA = 0x900D,
        MOT_ADJ_SITE_SRCH_HO = 0x900E,

        /// <summary>
        /// Its low byte, 0x3C, is the same as ADJ_STS_BCST.
        /// </summary>
        MOT_ADJ_STS_BCST_SHRT_EXP = 0x903C,
    }

    public enum ToneSignalType
    {
        Emergency = 0x00,
        Acknowledge = 0x01,
        MessageAlert = 0x02,
        ChannelMarker = 0x03,
    }

    /// <summary>
    /// The Description texts give display wording and are read through reflection, not by the enum
    /// itself; REG_ACCEPT shows as "Registration". The four values fill the two-bit range 0 to 3.
    /// </summary>
    public enum RegistrationValueType
    {
        [System.ComponentModel.Description("Registration")]
        REG_ACCEPT = 0x00,
        [System.ComponentModel.Description("Registration Failed")]
        REG_FAIL = 0x01,
        [System.ComponentModel.Description("Registration Denied")]
        REG_DENY = 0x02,
        [System.ComponentModel.Description("Registration Refused")]
        REG_REFUSED = 0x03
    }

    /// <summary>
    /// Zero is Protected, so a default-initialised field of this type reads as Protected.
    /// </summary>
    public enum ServiceAccessPoint
    {
        Protected = 0x00,
        Non_Protected = 0x01
    }

    /// <summary>
    /// TSBK byte[1] (available services byte)
    /// </summary>
    [Flags]
    public enum SystemServices
    {
        /// <summary>
        /// Members span 24 bits, with TYPE_FLAG as bit 23, so a value is built or tested with
        /// bitwise operators or HasFlag; for example, 0x0C0000 is GroupVoice and IndividualVoice
        /// together. Bits 0x100000, 0x008000 and 0x001000 have no member, and if any of them is
        /// set, ToString gives a number instead of names.
        /// </summary>
        TYPE_FLAG = 0x800000,
        EXTENSION_FLAG = 0x400000,
        NetworkActive = 0x200000,

        GroupVoice = 0x080000,
        IndividualVoice = 0x040000,

        PSTN_UnitVoice = 0x0020000,
        Unit_PSTNVoice = 0x0010000,

        GroupData = 0x00004000,
        IndividualData = 0x00002000,

        UnitRegistration = 0x0000800,
        GroupAffiliation = 0x0000400,
        GroupAffiliationQ = 0x0000200,
        Authentication = 0x0000100,
        ProtectionParams = 0x0000080,

        UserStatus = 0x0000040,
        UserMessage = 0x0000020,
        UnitStatus = 0x0000010,
        UserStatusQ = 0x0000008,
        UnitStatusQ = 0x0000004,
        CallAlert = 0x0000002,
        Emergencyalarm = 0x0000001,
    }

    /// <summary>
    /// TSBK byte[1] (available services byte)
    /// </summary>
    [Flags]
    public enum SystemServiceClassType
    {
        /// <summary>
        /// The eight flags fill one byte, so any byte casts to a combination; for example, 0x21
        /// reads as CompositeControlChannel together with VoiceServiceRequestsOnly.
        /// </summary>
        CompositeControlChannel         = 0x01,
        UpdateControlChannelOnly        = 0x02,
        BackupControlChannelOnly        = 0x04,
        Reserved                        = 0x08,

        DataServiceRequestsOnly         = 0x10,
        VoiceServiceRequestsOnly        = 0x20,
        RegistrationServicesOnly        = 0x40,
        AuthenticationServiveOnly       = 0x80
    }
}
