/*
 * Defines the constants of a TCP protocol: two port numbers, byte-sized opcode and subcode sets
 * for request-response and async traffic, a status set, and an event kind. Subcode numbers repeat
 * across the sets, so a subcode byte only has meaning together with the opcode it belongs to.
 */
using System.Windows.Forms;
using Microsoft.Win32;


namespace GenWatchHelper.TopazHelper
{
    /// <summary>
    /// The port names pair with the two opcode sets below: 9130 for request-response and 9131 for
    /// async.
    /// </summary>
    public enum TOPAZ_PORTS
    {
        TOPAZ_TCP_REQ_RESP_PORT = 9130,
        TOPAZ_TCP_ASYNC_PORT = 9131
    }

    /// <summary>
    /// The numbering skips 1. Casting a byte of 1 still succeeds, but it gives a value with no
    /// named member.
    /// </summary>
    public enum OpcodeType : byte
    {
        Radio_Respond          = 0,
        Code_Download_Command  = 2,
        User_Parms_Command     = 3,
        Platform_Config_Command = 4,
        Remote_Control_Command = 5,
        Platform_Diagnostic_Command = 6,
        Software_Diagnostic_Command = 7,
        System_Ops_Command = 8,
        Operation_Mode_Command = 9,
        Keyload_Command        = 10,
        P25_Data_Access_Command = 11,
        Keyfill_Interface_Command = 12,
        GPS_Data = 13
    }

    public enum EventType
    {
        Session,
        Information,
        Error
    }

    /// <summary>
    /// This set runs 0 to 3, so the byte 2 means TOPAZ_REMOTE_DATA here but Code_Download_Command
    /// in OpcodeType. The reader must know which set applies.
    /// </summary>
    public enum TOPAZ_OPCODES : byte
    {
        TOPAZ_SESSION           = 0,
        TOPAZ_REMOTE_CONTROL    = 1,
        TOPAZ_REMOTE_DATA       = 2,
        TOPAZ_SEND_P25_DATA     = 3
    }

    public enum TOPAZ_OPCODES_ASYNC : byte
    {
        TOPAZ_ASYNC_REMOTE_DATA = 0,
    }

    /// <summary>
    /// The subcodes pair a request with its response: each even value is a request and the odd
    /// value after it is the reply. For example, BEGIN_SESSION is 0 and BEGIN_SESSION_RESP is 1,
    /// and END is 2 with END_RESP 3.
    /// </summary>
    public enum TOPAZ_SESSION_SUBCODE : byte
    {
        TOPAZ_SUBCODE_BEGIN_SESSION     = 0,
        TOPAZ_SUBCODE_BEGIN_SESSION_RESP  = 1,
        TOPAZ_SUBCODE_END_SESSION         = 2,
        TOPAZ_SUBCODE_END_SESSION_RESP    = 3
    }

    public enum TOPAZ_REMOTE_CONTROL_SUBCODE : byte
    {
        TOPAZ_SUBCODE_REMOTE_CONTROL_REQ  = 0,
        TOPAZ_SUBCODE_REMOTE_CONTROL_RESP = 1
    }

    public enum TOPAZ_REMOTE_DATA_SUBCODES : byte
    {
        TOPAZ_SUBCODE_BEGIN_REMOTE_DATA    = 0,
        TOPAZ_SUBCODE_BEGIN_REMOTE_DATA_RESP = 1,
        TOPAZ_SUBCODE_END_REMOTE_DATA      = 2,
        TOPAZ_SUBCODE_END_REMOTE_DATA_RESP = 3
    }

    /// <summary>
    /// Names five async payload kinds, numbered 0 to 4.
    /// </summary>
    public enum TOPAZ_SUBCODES_ASYNC : byte
    {
        TOPAZ_SUBCODE_ASYNC_REMOTE_DATA_DISPLAY = 0,
        TOPAZ_SUBCODE_AYSNC_REMOTE_DATA_STATUS = 1,
        TOPAZ_SUBCODE_ASYNC_REMOTE_DATA_VOICE = 2,
        TOPAZ_SUBCODE_AYSNC_REMOTE_DATA_P25_DATA = 3,
        TOPAZ_SUBCODE_AYSNC_REMOTE_DATA_OSP_OSW = 4
    }

    public enum TOPAZ_SEND_P25_DATA : byte
    {
        TOPAZ_SUBCODE_SEND_P25_REQ = 0,
        TOPAZ_SUBCODE_SEND_P25_RESP = 1,
    }

    /// <summary>
    /// OK is 0, so a zero or default status reads as success, while the other values, 1 to 15, name
    /// error conditions.
    /// </summary>
    public enum TOPAZ_STATUS : byte
    {
        OK                      = 0,
        GENERAL_ERROR           = 1,
        ITEM_DOES_NOT_EXIST     = 2,
        INVALID_MAC             = 3,
        INVALID_MN              = 4,
        MEMORY_ERROR            = 5,
        HARDWARE_ERROR          = 6,
        VALUE_IS_OUT_OF_RANGE   = 7,
        INVALID_MESSAGE_SIZE    = 8,
        INVALID_RAW_VOICE_TYPE  = 9,
        LICENSE_ERROR           = 10,
        SESSION_DENIED_IP       = 11,
        SESSION_DENIED_GENERAL  = 12,
        INVALID_PARMS_FORMAT    = 13,
        INVALID_P25_CHECKSUM_ERROR = 14,  // The checksum in the P25 Data transmission was invalid
        INVALID_P25_DATA_CHANNEL   = 15
    }
}
