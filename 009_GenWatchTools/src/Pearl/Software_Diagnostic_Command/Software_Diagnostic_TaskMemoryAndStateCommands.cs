using System;

namespace GenWatchTools.Pearl.Software_Diagnostic_Command
{
	/// <summary>
	/// This command is used to upload the current task list.  
	/// </summary>
	public class UPLOAD_TASK_LIST_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public UPLOAD_TASK_LIST_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.UPLOAD_TASK_LIST;
			this.Description = "Request the radio supply the current task list.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This command is a response to the requested task list.  
	/// </summary>
	public class REPORT_NUMBER_OF_TASKS_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_NUMBER_OF_TASKS_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_NUMBER_OF_TASKS;
			this.Description = "The radio reports the number of current tasks.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_NUMBER_OF_TASKS_Data();
		}
	}

	/// <summary>
	/// This command is a response to the requested task list.  
	/// </summary>
	public class REPORT_NUMBER_OF_TASKS_Data : Data
	{
		private int fNumTask;

		public int NumTask
		{
			get { return fNumTask; }
			set { fNumTask = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_NUMBER_OF_TASKS_Data() {}

		public override void Encode()
		{
			// Nothing to encode
		}

	}

	/// <summary>
	/// This message is sent to the PC to supply a task's information.  
	/// </summary>
	public class TASK_INFO_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public TASK_INFO_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.TASK_INFO;
			this.Description = "Sends the current task info to the PC.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new TASK_INFO_Data();
		}
	}

	/// <summary>
	/// This message is sent to the PC to supply a task's information.  
	/// </summary>
	public class TASK_INFO_Data : Data
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public TASK_INFO_Data() {}
	}

	/// <summary>
	/// This command is used to get the error string based on the error number
	/// </summary>
	public class GET_ERRNO_STRING_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public GET_ERRNO_STRING_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.GET_ERRNO_STRING;
			this.Description = "Query the radio for the string given the error number.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new GET_ERRNO_STRING_Data();
		}
	}

	/// <summary>
	/// This command is used to get the error string based on the error number  
	/// </summary>
	public class GET_ERRNO_STRING_Data : Data
	{
		private int fErrorNo;

		public int ErrorNo
		{
			get { return fErrorNo; }
			set { fErrorNo = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public GET_ERRNO_STRING_Data() {}
	}

	/// <summary>
	/// This command is a response to the get_errno_string command  
	/// </summary>
	public class REPORT_ERRNO_STRING_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public REPORT_ERRNO_STRING_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_ERRNO_STRING;
			this.Description = "Returns the error string requested by GET_ERRNO_STRING";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_ERRNO_STRING_Data();
		}
	}

	/// <summary>
	/// This command is a response to the get_errno_string command  
	/// </summary>
	public class REPORT_ERRNO_STRING_Data : Data
	{
		private String fErrorString;

		public String ErrorString
		{
			get { return fErrorString; }
			set { fErrorString = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_ERRNO_STRING_Data() {}

		public override int Decode()
		{
			ErrorString = ToString();
			return 0;
		}
	}

	/// <summary>
	/// This command is used to check available memory space  
	/// </summary>
	public class GET_MEMORY_USAGE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public GET_MEMORY_USAGE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.GET_MEMORY_USAGE;
			this.Description = "Query the radio for current memory usage.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This command is a response to the get_memory_usage command  
	/// </summary>
	public class REPORT_MEMORY_USAGE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public REPORT_MEMORY_USAGE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_MEMORY_USAGE;
			this.Description = "Expected response for a GET_MEMORY_USAGE query.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_MEMORY_USAGE_Data();
		}
	}

	/// <summary>
	/// This command is a response to the get_memory_usage command  
	/// </summary>
	public class REPORT_MEMORY_USAGE_Data : Data
	{
		private int fAllocated;

		private int fFree;

		public int Allocated
		{
			get { return fAllocated; }
			set { fAllocated = value; }
		}
		
		public int Free
		{
			get { return fFree; }
			set { fFree = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_MEMORY_USAGE_Data() {}

		public override int Decode()
		{
			Allocated	= (int)this[0] << 24;
			Allocated	|= (int)this[1] << 16;
			Allocated	|= (int)this[2] << 8;
			Allocated	|= (int)this[3];

			Free		= (int)this[4] << 24;
			Free		|= (int)this[5] << 16;
			Free		|= (int)this[6] << 8;
			Free		|= (int)this[7];

			return 0;
		}
	}

	/// <summary>
	/// This command is sent to the PC when the radio is starting to receive  
	/// </summary>
	public class REPORT_RX_ACTIVE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_RX_ACTIVE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_RX_ACTIVE;
			this.Description = "A message sent to the PC if the radio is curently receiving.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This command is sent to the PC when the radio is starting to transmit  
	/// </summary>
	public class REPORT_TX_ACTIVE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public REPORT_TX_ACTIVE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_TX_ACTIVE;
			this.Description = "A message sne tot the PC of the radio is currently transmitting.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This message is sent to reset the timestamp to 0. 
	/// </summary>
	public class RESET_TIMESTAMP_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public RESET_TIMESTAMP_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.RESET_TIMESTAMP;
			this.Description = "Resets the current timestamp.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This command is used to get the signalling error rate 
	/// </summary>
	public class GET_SIGNALLING_ERROR_RATE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public GET_SIGNALLING_ERROR_RATE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.GET_SIGNALLING_ERROR_RATE;
			this.Description = "Request the current signalling error rate.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This command is the response to the get_signalling_error_rate command. 
	/// </summary>
	public class REPORT_SIGNALLING_ERROR_RATE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public REPORT_SIGNALLING_ERROR_RATE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_SIGNALLING_ERROR_RATE;
			this.Description = "Expected reply to a GET_SIGNALLING ERROR_RATE query.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_SIGNALLING_ERROR_RATE_Data();
		}
	}

	/// <summary>
	/// This command is the response to the get_signalling_error_rate command. 
	/// </summary>
	public class REPORT_SIGNALLING_ERROR_RATE_Data : Data
	{
		private int fNumErrPackets;

		private int fNumPackets;

		public int NumErrPackets
		{
			get { return fNumErrPackets; }
			set { fNumErrPackets = value; }
		}
		
		public int NumPackets
		{
			get { return fNumPackets; }
			set { fNumPackets = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_SIGNALLING_ERROR_RATE_Data() {}

		public override int Decode()
		{
			NumErrPackets	= (int)this[0] << 24;
			NumErrPackets	|= (int)this[1] << 16;
			NumErrPackets	|= (int)this[2] << 8;
			NumErrPackets	|= (int)this[3];

			NumPackets		= (int)this[4] << 24;
			NumPackets		|= (int)this[5] << 16;
			NumPackets		|= (int)this[6] << 8;
			NumPackets		|= (int)this[7];

			return 0;
		}
	}

	/// <summary>
	/// This command is used to get the trace protocol version 
	/// </summary>
	public class GET_TRACE_PROTOCOL_VERSION_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public GET_TRACE_PROTOCOL_VERSION_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.GET_TRACE_PROTOCOL_VERSION;
			this.Description = "Query the radio for the current Trace protocol version.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This command is a response to the get_trace_protocol_version command. 
	/// </summary>
	public class REPORT_TRACE_PROTOCOL_VERSION_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_TRACE_PROTOCOL_VERSION_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_TRACE_PROTOCOL_VERSION;
			this.Description = "Expected reply to a GET_TRACE_PROTOCOL_VERSION query.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_TRACE_PROTOCOL_VERSION_Data();
		}
	}

	/// <summary>
	/// This command is a response to the get_trace_protocol_version command. 
	/// </summary>
	public class REPORT_TRACE_PROTOCOL_VERSION_Data : Data
	{
		private int fVersionNumber;

		private int fTimestampFreq;

		private int fTimestampPeriod;

		private int fNumRows;

		public int VersionNumber
		{
			get { return fVersionNumber; }
			set { fVersionNumber = value; }
		}

		public int TimestampFreq
		{
			get { return fTimestampFreq; }
			set { fTimestampFreq = value; }
		}

		public int TimestampPeriod
		{
			get { return fTimestampPeriod; }
			set { fTimestampPeriod = value; }
		}

		public int NumRows
		{
			get { return fNumRows; }
			set { fNumRows = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_TRACE_PROTOCOL_VERSION_Data() {}

		public override int Decode()
		{
			VersionNumber		= (int)this[0] << 8;
			VersionNumber		|= (int)this[1];

			TimestampFreq		= (int)this[2] << 24;
			TimestampFreq		|= (int)this[3] << 16;
			TimestampFreq		|= (int)this[4] << 8;
			TimestampFreq		|= (int)this[5];

			TimestampPeriod		= (int)this[6] << 24;
			TimestampPeriod		|= (int)this[7] << 16;
			TimestampPeriod		|= (int)this[8] << 8;
			TimestampPeriod		|= (int)this[9];

			return 0;
		}
	}

	/// <summary>
	/// This command is used to get the timestamping info 
	/// </summary>
	public class GET_TIMESTAMPING_INFO_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public GET_TIMESTAMPING_INFO_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.GET_TIMESTAMPING_INFO;
			this.Description = "Query the radio for the current timestamp information.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	/// <summary>
	/// This command is a response to the get_timestamping_info command. 
	/// </summary>
	public class REPORT_TIMESTAMPING_INFO_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_TIMESTAMPING_INFO_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_TIMESTAMPING_INFO;
			this.Description = "Expected reply to a GET_TIMESTAMPING_INFO query.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_TIMESTAMPING_INFO_Data();
		}
	}

	/// <summary>
	/// This command is a response to the get_timestamping_info command. 
	/// </summary>
	public class REPORT_TIMESTAMPING_INFO_Data : Data
	{
		private int fTimestampFreq;

		private int fTimestampPeriod;

		public int TimestampFreq
		{
			get { return fTimestampFreq; }
			set { fTimestampFreq = value; }
		}

		public int TimestampPeriod
		{
			get { return fTimestampPeriod; }
			set { fTimestampPeriod = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_TIMESTAMPING_INFO_Data() {}

		public override int Decode()
		{
			TimestampFreq		= (int)this[0] << 24;
			TimestampFreq		|= (int)this[1] << 16;
			TimestampFreq		|= (int)this[2] << 8;
			TimestampFreq		|= (int)this[3];

			TimestampPeriod		= (int)this[4] << 24;
			TimestampPeriod		|= (int)this[5] << 16;
			TimestampPeriod		|= (int)this[6] << 8;
			TimestampPeriod		|= (int)this[7];

			return 0;
		}
	}

	/// <summary>
	/// Gets the current LED state 
	/// </summary>
	public class REPORT_LED_STATE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_LED_STATE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_LED_STATE;
			this.Description = "Ask the radio for the current LED display.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	public class REPORT_LED_STATE_RESPONSE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_LED_STATE_RESPONSE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_LED_STATE_RESPONSE;
			this.Description = "Expected reply of a REPORT_LED_STATE command.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_LED_STATE_RESPONSE_Data();
		}
	}

	/// <summary>
	/// This message is in response to the request_led_state message 
	/// </summary>
	public class REPORT_LED_STATE_RESPONSE_Data : Data
	{
		public enum LEDStateType : int
		{
			Off,
			Red,
			Green
		}

		private LEDStateType fLED;

		public LEDStateType LED
		{
			get { return fLED; }
			set { fLED = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_LED_STATE_RESPONSE_Data() {}

		public override int Decode()
		{
			LED = (LEDStateType)this[0];
			return 0;
		}
	}

	public class REPORT_SELF_TEST_COMPLETE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public REPORT_SELF_TEST_COMPLETE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_SELF_TEST_COMPLETE;
			this.Description = "This message is sent to acknowledge completion of a self-test.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	public class GET_RADIO_STATE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public GET_RADIO_STATE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.GET_RADIO_STATE;
			this.Description = "Query the radio for its current state.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
		}
	}

	public class REPORT_RADIO_STATE_Command : Software_Diagnostic_CommandPacket
	{
		/// <summary>
		/// Default construcotr
		/// </summary>
		public REPORT_RADIO_STATE_Command()
		{
			this.Subcode = Software_Diagnostic_CommandType.REPORT_RADIO_STATE;
			this.Description = "The expected response to a GET_RADIO_STATE query.";
			this.RadioType = Pearl.RadioType.Portable | Pearl.RadioType.Mobile;
			this.Data = new REPORT_RADIO_STATE_Data();
		}
	}

	public class REPORT_RADIO_STATE_Data : Data
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public REPORT_RADIO_STATE_Data() {}
	}
}
