/*
 * Lists sub-codes grouped under the Software_Diagnostic_Command opcode name, running without gaps
 * from 0x0000 to 0x0027 for trace, error log, task, memory, signalling and state requests.
 */
namespace GenWatchTools.Pearl.Software_Diagnostic_Command
{
    /// <summary>
    /// Requests and answers sit next to each other, with the answer one above the request:
    /// GET_MEMORY_USAGE 0x18 is followed by REPORT_MEMORY_USAGE 0x19, and GET_RADIO_STATE 0x26 by
    /// REPORT_RADIO_STATE 0x27. Casting 0x28 or more gives an unnamed value.
    /// </summary>
    public enum Software_Diagnostic_CommandType : int
    {
        TRACE_UPLOAD = 0x0000,
        REPORT_TRACE_SIZE = 0x0001,
        TRACE_ACK = 0x0002,
        TRACE_DATA = 0x0003,
        TRACE_UPLOAD_DONE = 0x0004,
        TRACE_START = 0x0005,
        TRACE_STOP = 0x0006,
        TRACE_CLEAR = 0x0007,
        ROUTE_MESSAGE = 0x0008,
        SET_ERROR_OPTIONS = 0x0009,
        REPORT_ERROR = 0x000A,
        ERROR_UPLOAD = 0x000B,
        REPORT_NUMBER_OF_ERRORS = 0x000C,
        ERROR_DATA = 0x000D,
        START_ERROR_LOGGING = 0x000E,
        STOP_ERROR_LOGGING = 0x000F,
        CLEAR_ERROR_LOG = 0x0010,
        SET_TESTING_OPTIONS = 0x0011,
        TRACE_UPLOAD_ACK = 0x0012,
        UPLOAD_TASK_LIST = 0x0013,
        REPORT_NUMBER_OF_TASKS = 0x0014,
        TASK_INFO = 0x0015,
        GET_ERRNO_STRING = 0x0016,
        REPORT_ERRNO_STRING = 0x0017,
        GET_MEMORY_USAGE = 0x0018,
        REPORT_MEMORY_USAGE = 0x0019,
        REPORT_RX_ACTIVE = 0x001A,
        REPORT_TX_ACTIVE = 0x001B,
        RESET_TIMESTAMP = 0x001C,
        GET_SIGNALLING_ERROR_RATE = 0x001D,
        REPORT_SIGNALLING_ERROR_RATE = 0x001E,
        GET_TRACE_PROTOCOL_VERSION = 0x001F,
        REPORT_TRACE_PROTOCOL_VERSION = 0x0020,
        GET_TIMESTAMPING_INFO = 0x0021,
        REPORT_TIMESTAMPING_INFO = 0x0022,
        REPORT_LED_STATE = 0x0023,
        REPORT_LED_STATE_RESPONSE = 0x0024,
        REPORT_SELF_TEST_COMPLETE = 0x0025,
        GET_RADIO_STATE = 0x0026,
        REPORT_RADIO_STATE = 0x0027,
    }
}
