/*
 * Lists sub-codes for the System_Ops_Command opcode name, mostly switches that turn one kind of
 * reporting on or off, plus the report codes that follow them.
 */
namespace GenWatchTools.Pearl.System_Ops_Command
{
    /// <summary>
    /// Each OFF code is its ON code plus one, such as 0x0004 and 0x0005 for OSW reporting, and the
    /// matching report code usually comes right after.
    /// </summary>
    public enum System_Ops_CommandType : int
    {
        SET_SITE_DATA_REPORTING_ON = 0x0000,
        SET_SITE_DATA_REPORTING_OFF = 0x0001,
        SITE_DATA = 0x0002,
        CLEAR_SITE_ARRAY = 0x0003,
        SET_OSW_REPORTING_ON = 0x0004,
        SET_OSW_REPORTING_OFF = 0x0005,
        REPORT_OSW_DATA = 0x0006,
        SET_VOICE_CHANNEL_DATA_REPORTING_ON = 0x0007,
        SET_VOICE_CHANNEL_DATA_REPORTING_OFF = 0x0008,
        REPORT_LC = 0x0009,
        REPORT_DIGITAL_STATUS = 0x000A,
        REPORT_CRYPT_SYNC = 0x000B,
        REPORT_IMBE_DATA = 0x000C,
        SET_MN_DATA_REPORTING_ON = 0x000D,
        SET_MN_DATA_REPORTING_OFF = 0x000E,
        REPORT_MN_DATA = 0x000F,
        SET_OSP_REPORTING_ON = 0x0010,
        SET_OSP_REPORTING_OFF = 0x0011,
        REPORT_OSP_DATA = 0x0012,
        REPORT_RSSI_MEASUREMENT = 0x0013,
    }
}
