/*
 * Builds software diagnostic command packets from a one-byte subcode and presets each command's
 * opcode, subcode, description, radio types and, for some commands, a payload object.
 * CreateSubPacket is the factory: it casts an int to the subcode enum and returns a fresh instance
 * of the matching command class. For an unrecognised value it returns a bare Packet. Each command
 * constructor runs the base constructor first, which sets the diagnostic opcode, and then sets its
 * own subcode, so both are in place once construction ends. Payload classes derive from Data and
 * override Encode or Decode. The two that read data take a big-endian 16-bit count from the first
 * two payload bytes.
 */
using System;

namespace GenWatchTools.Pearl.Software_Diagnostic_Command
{
    public class Software_Diagnostic_CommandPacket : Packet
    {

        /// <summary>
        /// Shows the inherited fSubcode byte as the subcode enum. The setter's cast to byte keeps
        /// only the low eight bits, so a subcode must fit in 0 to 255 to round-trip through this
        /// property.
        /// </summary>
        public Software_Diagnostic_CommandType Subcode
        {
            get { return (Software_Diagnostic_CommandType)fSubcode; }
            set { fSubcode = (byte)value; }
        }

        /// <summary>
        /// The base Packet constructor runs before this body, and every command subclass chains
        /// here before setting Subcode. That order means each subclass instance carries
        /// OpcodeType.Software_Diagnostic_Command without setting it itself.
        /// </summary>
        public Software_Diagnostic_CommandPacket()
            : base()
        {
            Opcode = OpcodeType.Software_Diagnostic_Command;
        }

        /// <summary>
        /// The cast from int to the enum does no range check, so any integer is accepted and
        /// matched against the listed members. Each call builds a new object, so callers never
        /// share payload state between packets.
        /// </summary>
        public static Packet CreateSubPacket(int subcode)
        {
            // Each case returns at once, so the switch has no fall-through, and the first matching
            // member decides the packet class.
            switch ((Software_Diagnostic_CommandType)subcode)
            {
                case Software_Diagnostic_CommandType.TRACE_UPLOAD: return new TRACE_UPLOAD_Command();
                case Software_Diagnostic_CommandType.REPORT_TRACE_SIZE: return new REPORT_TRACE_SIZE_Command();
                case Software_Diagnostic_CommandType.TRACE_ACK: return new TRACE_ACK_Command();
                case Software_Diagnostic_CommandType.TRACE_DATA: return new TRACE_DATA_Command();
                case Software_Diagnostic_CommandType.TRACE_UPLOAD_DONE: return new TRACE_UPLOAD_DONE_Command();
                case Software_Diagnostic_CommandType.TRACE_START: return new TRACE_START_Command();
                case Software_Diagnostic_CommandType.TRACE_STOP: return new TRACE_STOP_Command();
                case Software_Diagnostic_CommandType.TRACE_CLEAR: return new TRACE_CLEAR_Command();
                case Software_Diagnostic_CommandType.ROUTE_MESSAGE: return new ROUTE_MESSAGE_Command();
                case Software_Diagnostic_CommandType.SET_ERROR_OPTIONS: return new SET_ERROR_OPTIONS_Command();
                case Software_Diagnostic_CommandType.REPORT_ERROR: return new REPORT_ERROR_Command();
                case Software_Diagnostic_CommandType.ERROR_UPLOAD: return new ERROR_UPLOAD_Command();
                case Software_Diagnostic_CommandType.REPORT_NUMBER_OF_ERRORS: return new REPORT_NUMBER_OF_ERRORS_Command();
                case Software_Diagnostic_CommandType.ERROR_DATA: return new ERROR_DATA_Command();
                case Software_Diagnostic_CommandType.START_ERROR_LOGGING: return new START_ERROR_LOGGING_Command();
                case Software_Diagnostic_CommandType.STOP_ERROR_LOGGING: return new STOP_ERROR_LOGGING_Command();
                case Software_Diagnostic_CommandType.CLEAR_ERROR_LOG: return new CLEAR_ERROR_LOG_Command();
                case Software_Diagnostic_CommandType.SET_TESTING_OPTIONS: return new SET_TESTING_OPTIONS_Command();
                case Software_Diagnostic_CommandType.TRACE_UPLOAD_ACK: return new TRACE_UPLOAD_ACK_Command();
                case Software_Diagnostic_CommandType.UPLOAD_TASK_LIST: return new UPLOAD_TASK_LIST_Command();
                case Software_Diagnostic_CommandType.REPORT_NUMBER_OF_TASKS: return new REPORT_NUMBER_OF_TASKS_Command();
                case Software_Diagnostic_CommandType.TASK_INFO: return new TASK_INFO_Command();
                case Software_Diagnostic_CommandType.GET_ERRNO_STRING: return new GET_ERRNO_STRING_Command();
                case Software_Diagnostic_CommandType.REPORT_ERRNO_STRING: return new REPORT_ERRNO_STRING_Command();
                case Software_Diagnostic_CommandType.GET_MEMORY_USAGE: return new GET_MEMORY_USAGE_Command();
                case Software_Diagnostic_CommandType.REPORT_MEMORY_USAGE: return new REPORT_MEMORY_USAGE_Command();
                case Software_Diagnostic_CommandType.REPORT_RX_ACTIVE: return new REPORT_RX_ACTIVE_Command();
                case Software_Diagnostic_CommandType.REPORT_TX_ACTIVE: return new REPORT_TX_ACTIVE_Command();
                case Software_Diagnostic_CommandType.RESET_TIMESTAMP: return new RESET_TIMESTAMP_Command();
                case Software_Diagnostic_CommandType.GET_SIGNALLING_ERROR_RATE: return new GET_SIGNALLING_ERROR_RATE_Command();
                case Software_Diagnostic_CommandType.REPORT_SIGNALLING_ERROR_RATE: return new REPORT_SIGNALLING_ERROR_RATE_Command();
                case Software_Diagnostic_CommandType.GET_TRACE_PROTOCOL_VERSION: return new GET_TRACE_PROTOCOL_VERSION_Command();
                case Software_Diagnostic_CommandType.REPORT_TRACE_PROTOCOL_VERSION: return new REPORT_TRACE_PROTOCOL_VERSION_Command();
                case Software_Diagnostic_CommandType.GET_TIMESTAMPING_INFO: return new GET_TIMESTAMPING_INFO_Command();
                case Software_Diagnostic_CommandType.REPORT_TIMESTAMPING_INFO: return new REPORT_TIMESTAMPING_INFO_Command();
                case Software_Diagnostic_CommandType.REPORT_LED_STATE: return new REPORT_LED_STATE_Command();
                case Software_Diagnostic_CommandType.REPORT_LED_STATE_RESPONSE: return new REPORT_LED_STATE_RESPONSE_Command();
                case Software_Diagnostic_CommandType.REPORT_SELF_TEST_COMPLETE: return new REPORT_SELF_TEST_COMPLETE_Command();
                case Software_Diagnostic_CommandType.GET_RADIO_STATE: return new GET_RADIO_STATE_Command();
                case Software_Diagnostic_CommandType.REPORT_RADIO_STATE: return new REPORT_RADIO_STATE_Command();
                // Unknown subcodes come back as a plain Packet, not a diagnostic packet, so this
                // code sets neither the diagnostic opcode nor a subcode on it.
                default: return new Packet();
            }

        }

    }

    /// <summary>
    /// Request command with a TRACE_UPLOAD_Data payload attached at construction.
    /// </summary>
    public class TRACE_UPLOAD_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_UPLOAD_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_UPLOAD;
            Description = "Upload the current trace data.";
            // RadioType values are combined with bitwise OR, so the command is flagged for both
            // portable and mobile radios at once. Every command in this namespace uses the same
            // pair.
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            // Data is assigned in the constructor, so a packet made by the factory already holds a
            // payload object of the right type.
            this.Data = new TRACE_UPLOAD_Data();
        }
    }

    /// <summary>
    /// Holds the upload parameters MaxEntries and NumBuffer as plain properties. Encode is
    /// overridden with an empty body and does not call the base implementation.
    /// </summary>
    public class TRACE_UPLOAD_Data : Data
    {
        int fMaxEntries;
        /// <summary>
        /// Stored as a byte, so values are limited to 0 to 255.
        /// </summary>
        byte fNumBuffer;

        public int MaxEntries
        {
            get
            {
                return fMaxEntries;
            }
            set
            {
                fMaxEntries = value;
            }
        }

        public byte NumBuffer
        {
            get
            {
                return fNumBuffer;
            }
            set
            {
                fNumBuffer = value;
            }
        }

        public TRACE_UPLOAD_Data()
            : base()
        {
        }

        /// <summary>
        /// An empty override that does not call the base Encode.
        /// </summary>
        public override void Encode()
        {
        }
    }

    /// <summary>
    /// Reply command whose payload decodes the reported trace size.
    /// </summary>
    public class REPORT_TRACE_SIZE_Command : Software_Diagnostic_CommandPacket
    {
        public REPORT_TRACE_SIZE_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.REPORT_TRACE_SIZE;
            Description = "The radio's reply with the current size of the trace.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_TRACE_SIZE_Data();
        }
    }

    public class REPORT_TRACE_SIZE_Data : Data
    {

        /// <summary>
        /// Filled only by Decode below. Because the value comes from two bytes, it lies between 0
        /// and 65535.
        /// </summary>
        int fTraceSize;

        public int TraceSize
        {
            get
            {
                return fTraceSize;
            }
            set
            {
                fTraceSize = value;
            }
        }

        public REPORT_TRACE_SIZE_Data()
            : base()
        {

        }

        /// <summary>
        /// Reads payload bytes 0 and 1 as a big-endian 16-bit value. For example, bytes 0x01 and
        /// 0x2C give (0x01 &lt;&lt; 8) | 0x2C = 300. It always returns 0 and touches no other
        /// bytes, so any bytes after the second are ignored.
        /// </summary>
        public override int Decode()
        {
            // The plain assignment must come first, because it replaces any earlier TraceSize and
            // leaves the low eight bits zero for the OR that follows.
            TraceSize = this[0] << 8;
            // Merges the low byte into the already-shifted high byte. The two bytes cannot overlap
            // because the high byte sits in bits 8 to 15.
            TraceSize |= this[1];
            return 0;
        }
    }

    /// <summary>
    /// Acknowledgement command with no payload object assigned here, so Data stays whatever the
    /// base constructor leaves.
    /// </summary>
    public class TRACE_ACK_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_ACK_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_ACK;
            Description = "A positive response to a software diagnosticc command.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }

    }

    public class TRACE_DATA_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_DATA_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_DATA;
            Description = "A reply when asked for the trace data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new TRACE_DATA_Data();
        }
    }

    /// <summary>
    /// DataSize is plain storage. Decode below does not read the payload, so DataSize keeps its
    /// default of 0 unless a caller sets it.
    /// </summary>
    public class TRACE_DATA_Data : Data
    {
        int fDataSize;

        public int DataSize
        {
            get
            {
                return fDataSize;
            }
            set
            {
                fDataSize = value;

            }
        }

        public TRACE_DATA_Data()
            : base()
        {
        }

        /// <summary>
        /// Returns 0 without reading any payload bytes.
        /// </summary>
        public override int Decode()
        {
            return 0;
        }
    }

    /// <summary>
    /// The completion, start, stop and clear trace commands that follow carry no payload object,
    /// only their subcode, description and radio types.
    /// </summary>
    public class TRACE_UPLOAD_DONE_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_UPLOAD_DONE_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_UPLOAD_DONE;
            Description = "A message signifying that the upload has completed.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class TRACE_START_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_START_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_START;
            Description = "A message sent telling the radio to begin tracing data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class TRACE_STOP_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_STOP_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_STOP;
            Description = "A message sent tellign the radio to stop tracing data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class TRACE_CLEAR_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_CLEAR_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_CLEAR;
            Description = "A message sent tellign the radio to clear all tracing data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }


    /// <summary>
    /// Command whose payload type exposes the sender, message number and data length.
    /// </summary>
    public class ROUTE_MESSAGE_Command : Software_Diagnostic_CommandPacket
    {
        public ROUTE_MESSAGE_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.ROUTE_MESSAGE;
            Description = "Force a route from the message.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new ROUTE_MESSAGE_Data();
        }
    }

    /// <summary>
    /// The three properties are plain storage, and Decode returns 0 without reading bytes, so they
    /// keep their defaults unless a caller assigns them.
    /// </summary>
    public class ROUTE_MESSAGE_Data : Data
    {
        int fSender;
        int fMessageNumber;
        int fDataLen;

        public int Sender
        {
            get
            {
                return fSender;
            }
            set
            {
                fSender = value;
            }
        }

        public int MessageNumber
        {
            get
            {
                return fMessageNumber;
            }
            set
            {
                fMessageNumber = value;
            }
        }

        public int DataLen
        {
            get
            {
                return fDataLen;
            }
            set
            {
                fDataLen = value;
            }
        }

        /// <summary>
        /// Has no explicit base() call, but C# still calls the parameterless Data constructor
        /// implicitly, so construction matches the other payload classes.
        /// </summary>
        public ROUTE_MESSAGE_Data()
        {

        }

        public override int Decode()
        {
            return 0;
        }
    }

    /// <summary>
    /// Command whose payload carries an integer Flags value.
    /// </summary>
    public class SET_ERROR_OPTIONS_Command : Software_Diagnostic_CommandPacket
    {
        public SET_ERROR_OPTIONS_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.SET_ERROR_OPTIONS;
            Description = "Set the error options of PCTrace.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new SET_ERROR_OPTIONS_Data();
        }

    }

    public class SET_ERROR_OPTIONS_Data : Data
    {
        int fFlags;

        public int Flags
        {
            get
            {
                return fFlags;
            }
            set
            {
                fFlags = value;
            }
        }

        public SET_ERROR_OPTIONS_Data()
            : base()
        {
        }

        /// <summary>
        /// An empty override that does not call the base Encode, so Flags is not written by this
        /// class.
        /// </summary>
        public override void Encode()
        {
        }
    }

    public class REPORT_ERROR_Command : Software_Diagnostic_CommandPacket
    {
        public REPORT_ERROR_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.REPORT_ERROR;
            Description = "Reports a unit error to the PC";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_ERROR_Data();
        }
    }

    /// <summary>
    /// Payload with no fields of its own. Decode returns 0 and leaves the raw bytes to whatever the
    /// Data base exposes.
    /// </summary>
    public class REPORT_ERROR_Data : Data
    {
        public REPORT_ERROR_Data()
            : base()
        {
        }

        public override int Decode()
        {
            return 0;
        }
    }

    /// <summary>
    /// Request command with no payload object, unlike the reply commands that follow it.
    /// </summary>
    public class ERROR_UPLOAD_Command : Software_Diagnostic_CommandPacket
    {
        public ERROR_UPLOAD_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.ERROR_UPLOAD;
            Description = "Query the radio to send the error data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class REPORT_NUMBER_OF_ERRORS_Command : Software_Diagnostic_CommandPacket
    {
        public REPORT_NUMBER_OF_ERRORS_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.REPORT_NUMBER_OF_ERRORS;
            Description = "Tell the PC how many errors have been logged.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_NUMBER_OF_ERRORS_Data();
        }
    }

    /// <summary>
    /// Decodes the count of logged errors in the same big-endian layout as REPORT_TRACE_SIZE_Data.
    /// </summary>
    public class REPORT_NUMBER_OF_ERRORS_Data : Data
    {

        int fNumError;

        public int NumError
        {
            get
            {
                return fNumError;
            }
            set
            {
                fNumError = value;
            }
        }

        public REPORT_NUMBER_OF_ERRORS_Data()
            : base()
        {
        }

        /// <summary>
        /// Bytes 0x00 and 0x05 give (0x00 &lt;&lt; 8) | 0x05 = 5. The largest count it can express
        /// is 65535, from bytes 0xFF and 0xFF.
        /// </summary>
        public override int Decode()
        {
            NumError = this[0] << 8;
            NumError |= this[1];
            return 0;
        }
    }

    public class ERROR_DATA_Command : Software_Diagnostic_CommandPacket
    {
        public ERROR_DATA_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.ERROR_DATA;
            Description = "Returns the current error data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new ERROR_DATA_Data();
        }
    }

    /// <summary>
    /// Declares no fields and overrides nothing, so it encodes and decodes exactly as the Data base
    /// does.
    /// </summary>
    public class ERROR_DATA_Data : Data
    {
        public ERROR_DATA_Data()
        {
        }
    }

    /// <summary>
    /// The three error-logging control commands that follow carry no payload object.
    /// </summary>
    public class START_ERROR_LOGGING_Command : Software_Diagnostic_CommandPacket
    {
        public START_ERROR_LOGGING_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.START_ERROR_LOGGING;
            Description = "Tell the radio to begin error logging.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class STOP_ERROR_LOGGING_Command : Software_Diagnostic_CommandPacket
    {
        public STOP_ERROR_LOGGING_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.STOP_ERROR_LOGGING;
            Description = "Tell the radio to stop error logging.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class CLEAR_ERROR_LOG_Command : Software_Diagnostic_CommandPacket
    {
        public CLEAR_ERROR_LOG_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.CLEAR_ERROR_LOG;
            Description = "Tell the radio to clear the error log.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class SET_TESTING_OPTIONS_Command : Software_Diagnostic_CommandPacket
    {
        public SET_TESTING_OPTIONS_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.SET_TESTING_OPTIONS;
            Description = "Set the testing options for the current session.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new SET_TESTING_OPTIONS_Data();
        }
    }

    /// <summary>
    /// Options is plain storage. With no Encode or Decode override here, any transfer of it depends
    /// on the Data base.
    /// </summary>
    public class SET_TESTING_OPTIONS_Data : Data
    {
        int fOptions;

        public int Options
        {
            get
            {
                return fOptions;
            }
            set
            {
                fOptions = value;
            }
        }

        public SET_TESTING_OPTIONS_Data()
            : base()
        {
        }

    }

    /// <summary>
    /// Reply command whose payload holds the index it refers to.
    /// </summary>
    public class TRACE_UPLOAD_ACK_Command : Software_Diagnostic_CommandPacket
    {
        public TRACE_UPLOAD_ACK_Command()
            : base()
        {
            Subcode = Software_Diagnostic_CommandType.TRACE_UPLOAD_ACK;
            Description = "Positive reply allowing the radio to upload the trace data with the supplied index.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new TRACE_UPLOAD_ACK_Data();
        }
    }

    public class TRACE_UPLOAD_ACK_Data : Data
    {
        int fIndex;

        public int Index
        {
            get
            {
                return fIndex;
            }
            set
            {
                fIndex = value;
            }
        }

        public TRACE_UPLOAD_ACK_Data()
            : base()
        {
        }

        /// <summary>
        /// An empty override that does not call the base Encode, so Index is not written by this
        /// class.
        /// </summary>
        public override void Encode()
        {
        }
    }
}
