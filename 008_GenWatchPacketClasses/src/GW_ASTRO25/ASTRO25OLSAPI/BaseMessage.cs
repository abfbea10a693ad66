using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Xml;
using System.Diagnostics;
using GenWatchBase;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
	/// <summary>
	/// Base Message with common elements to all messages sent 
	/// to and from the ASTRO 25 OLSAPI.
	/// </summary>
	public class BaseMessage : GCPacket
	{
		#region public Structures
		public int ZoneId;
		
		/// <summary>
		/// The message's XML document which is built from the properties.
		/// </summary>
		public XmlDocument XmlMessage;
		
		/// <summary>
		/// The message type, which associates the message with the appropriate class.
		/// </summary>
		public MessageTypes MessageType;
		
		public enum MessageTypes
		{
			InvalidXml,
			Unknown,
			TriggeredLocationReport,
			ImmediateLocationReport,
			UnsolicitedLocationReport,
			LocationProtocolReport,
			LocationRegistrationAnswer,
			TriggeredLocationAnswer,
			DigitalOutputAnswer,
			TriggeredLocationStopAnswer,
			ImmediateLocationAnswer,
			LocationRegistrationRequest,
			ImmediateLocationRequest,
			TriggeredLocationRequest,
			DigitalOutputChangeRequest,
			LocationProtocolRequest,
			TriggeredLocationStopRequest,
			RequestSent,
			TriggeredLocationDeviceTypeRequest,
			TriggeredLocationDeviceTypeReport,
			LocationProtocolAnswer,
			Undefined = InvalidXml
		}
		
		public enum DocumentIdentifiers
		{
			ImmediateLocationRequest = 0x04,
			ImmediateLocationRequest_NoDataTable = 0x05,
			ImmediateLocationReport = 0x06,
			ImmediateLocationReport_NoDataTable = 0x07,
			TriggeredLocationRequest = 0x08,
			TriggeredLocationRequest_NoDataTable = 0x09,
			TriggeredLocationAnswer = 0x0A,
			TriggeredLocationAnswer_NoDataTable = 0x0B,
			TriggeredLocationReport = 0x0C,
			TriggeredLocationReport_NoDataTable = 0x0D,
			TriggeredLocationStopRequest = 0x0E,
			TriggeredLocationStopRequest_NoDataTable = 0x0F,
			TriggeredLocationStopAnswer = 0x10,
			TriggeredLocationStopAnswer_NoDataTable = 0x11,
			UnsolicitedLocationReport = 0x12,
			UnsolicitedLocationReport_NoDataTable = 0x13,
			LocationProtocolRequest_NoDataTable = 0x14,
			LocationProtocolReport_NoDataTable = 0x15
		}
		#endregion
		
		/// <summary>
		/// Key which is used to identify messages.
		/// </summary>
		public virtual string Key {
			get {
				return MessageType.ToString()+" "+WacnId+" "+SystemId+" "+ZoneId;
			}
		}

		/// <summary>
		/// Fields to be displayed in the console.
		/// </summary>
		public NameValueCollection Fields = new NameValueCollection();
		public string ApiVersion = string.Empty;
		public string ConnectionType = string.Empty;
		public string WacnId = string.Empty;
		public string SystemId = string.Empty;

		public List<byte> EncodedXmlMessage;
		public int      EncodedXmlMessageLength;

		/// <summary>
		/// Flag which indicates if the xml document has been built.
		/// </summary>
		private bool XmlBuiltFromProperties = false;
		
		/// <summary>
		/// Constructor for messages built from properties.
		/// Used for sent messages.
		/// </summary>
		/// <param name="messageType">Xml Template Type to build message from.</param>
		public BaseMessage (MessageTypes messageType) {
			//Set the message type.
			MessageType = messageType;
		}
		
		/// <summary>
		/// Constructor for messages built from Xml.
		/// Used for received messages.
		/// </summary>
		/// <param name="messageType">Xml Template Type to build message from.</param>
		public BaseMessage (MessageTypes messageType, string xml) {
			//Set the message type.
			MessageType = messageType;
			
			try {
				//Load the Xml into the base message structures.
				XmlMessage = new XmlDocument();
				if (string.IsNullOrEmpty(xml)) {
					MessageType = MessageTypes.InvalidXml;
				} else {
					XmlMessage.LoadXml(xml);
					while (XmlMessage.FirstChild != null && XmlMessage.FirstChild.NodeType != XmlNodeType.Element) {
						XmlMessage.RemoveChild (XmlMessage.FirstChild);
					}
				}
			} catch (XmlException) {
				//Set type to reflect invalid Xml.
				MessageType = MessageTypes.InvalidXml;
			}
		}

		public BaseMessage (MessageTypes messageType, byte[] encodedXml)
		{
			MessageType = messageType;
			EncodedXmlMessageLength = Convert.ToInt32(encodedXml[1]);
			EncodedXmlMessage = new List<byte>();
			for (int i = 2; i < encodedXml.Length; i++)
				EncodedXmlMessage.Add(encodedXml[i]);
		}

		/// <summary>
		/// Gets the TD Xml element name for the message type.
		/// </summary>
		/// <returns>The message type Xml element name.</returns>
		protected string GetMessageTypeXmlElementName () {
			switch (MessageType) {
				case MessageTypes.DigitalOutputAnswer:
					return "Digital-Output-Answer";
				case MessageTypes.ImmediateLocationAnswer:
					return "Immediate-Location-Answer";
				case MessageTypes.ImmediateLocationReport:
					return "Immediate-Location-Report";
				case MessageTypes.LocationProtocolReport:
					return "Location-Protocol-Report";
				case MessageTypes.LocationRegistrationAnswer:
					return "Location-Registration-Answer";
				case MessageTypes.TriggeredLocationAnswer:
					return "Triggered-Location-Answer";
				case MessageTypes.TriggeredLocationReport:
					return "Triggered-Location-Report";
				case MessageTypes.TriggeredLocationStopAnswer:
					return "Triggered-Location-Stop-Answer";
				case MessageTypes.TriggeredLocationDeviceTypeRequest:
					return "Triggered-Location-Device-Type-Request";
				case MessageTypes.UnsolicitedLocationReport:
					return "Unsolicited-Location-Report";
				case MessageTypes.LocationRegistrationRequest:
					return "Location-Registration-Request";
				case MessageTypes.ImmediateLocationRequest:
					return "Immediate-Location-Request";
				case MessageTypes.TriggeredLocationRequest:
					return "Triggered-Location-Request";
				case MessageTypes.DigitalOutputChangeRequest:
					return "Digital-Output-Change-Request";
				case MessageTypes.LocationProtocolRequest:
					return "Location-Protocol-Request";
				case MessageTypes.TriggeredLocationStopRequest:
					return "Triggered-Location-Stop-Request";
				case MessageTypes.InvalidXml:
					return "Triggered-Location-Report";
				default:
					return "Unknown";
			}
		}

		protected byte GetMessageTypeXmlElementToken ()
		{
			switch (MessageType) {
				case MessageTypes.ImmediateLocationReport:
					return 0x07;
				case MessageTypes.LocationProtocolReport:
					return 0x15;
				case MessageTypes.TriggeredLocationAnswer:
					return 0x0B;
				case MessageTypes.TriggeredLocationReport:
					return 0x0D;
				case MessageTypes.TriggeredLocationStopAnswer:
					return 0x11;
				case MessageTypes.UnsolicitedLocationReport:
					return 0x13;
				case MessageTypes.ImmediateLocationRequest:
					return 0x05;
				case MessageTypes.TriggeredLocationRequest:
					return 0x09;
				case MessageTypes.LocationProtocolRequest:
					return 0x14;
				case MessageTypes.TriggeredLocationStopRequest:
					return 0x0F;
				case MessageTypes.InvalidXml:
					return 0x0D;
				default:
					return 0x00;
			}
		}
		
		/// <summary>
		/// 	Get the Xml Message
		/// </summary>
		/// <returns>
		/// 	The Xml Message that has been built
		/// </returns>
		public string GetXmlMessage() {
			BuildXml ();
			return XmlMessage.InnerXml;
		}

		public List<byte> GetEncodedXmlMessage() {
			BuildEncodedXml ();
			EncodedXmlMessage [1] = (byte) (EncodedXmlMessage.Count - 2);
			return EncodedXmlMessage;
		}

		/// <summary>
		/// Returns a list of fields to be displayed in the console.
		/// </summary>
		/// <returns>Collection of fields in the message.</returns>
		public virtual NameValueCollection GetFieldsList () {
			NameValueCollection fields = new NameValueCollection();

			return fields;
		}
		
		/// <summary>
		/// Builds the message, setting the built flag to true.
		/// </summary>
		protected virtual void BuildXml() {
			//Verify that values can be set in document.
			if ((XmlMessage == null) || (XmlBuiltFromProperties == false)) {
				//Set the message type.
				XmlMessage = new XmlDocument();
				XmlNode root = XmlMessage.CreateNode (XmlNodeType.Element, GetMessageTypeXmlElementName(),"");
				XmlMessage.AppendChild (root);
				XmlBuiltFromProperties = true;
			}
		}

		protected virtual void BuildEncodedXml() {
			EncodedXmlMessage = new List<byte>();
			EncodedXmlMessage.Add (GetMessageTypeXmlElementToken ());
			EncodedXmlMessage.Add (0x00); // length
		}

		/// <summary>
		/// Returns an invalid IP target message.
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static BaseMessage GetInvalidTargetMessage (BaseMessage m) {
			//Build the invalid target message.
			BaseMessage message = new BaseMessage (MessageTypes.Unknown);
			ResultDTD result = new ResultDTD ();
			result.ResultCode = "GENESIS0002";
			result.ResultDescription = "Invalid Target System";
			
			//Set the appropriate message type if the message type is different.
			switch (m.MessageType) {
				case MessageTypes.DigitalOutputChangeRequest:
					DigitalOutputAnswerDTD digitalOutputAnswer = new DigitalOutputAnswerDTD (m.GetXmlMessage());
					digitalOutputAnswer.Result = result;
					message = digitalOutputAnswer;
					break;
				case MessageTypes.ImmediateLocationRequest:
					ImmediateLocationAnswerDTD immediateLocationAnswer = new ImmediateLocationAnswerDTD (m.GetXmlMessage());
					immediateLocationAnswer.Result = result;
					message = immediateLocationAnswer;
					break;
				case MessageTypes.TriggeredLocationRequest:
					TriggeredLocationAnswerDTD triggeredLocationAnswer = new TriggeredLocationAnswerDTD (m.GetXmlMessage());
					triggeredLocationAnswer.Result = result;
					message = triggeredLocationAnswer;
					break;
				case MessageTypes.TriggeredLocationStopRequest:
					TriggeredLocationStopAnswerDTD triggeredLocationStopAnswer = new TriggeredLocationStopAnswerDTD (m.GetXmlMessage());
					triggeredLocationStopAnswer.Result = result;
					message = triggeredLocationStopAnswer;
					break;
			}

			return message;
		}
		
		public static MessageTypes ParseMessageType (string xml) {
			XmlDocument xmlDocument = new XmlDocument ();
			try {
				xmlDocument.LoadXml (xml);
			} catch (XmlException) {
				return MessageTypes.Unknown;
			}
			
			//Skip any nodes that come before the root element.
			while (xmlDocument.FirstChild != null && xmlDocument.FirstChild.NodeType != XmlNodeType.Element) {
				xmlDocument.RemoveChild (xmlDocument.FirstChild);
			}
			
			//Check for specific message types.
			if (xmlDocument.FirstChild == null) {
				return MessageTypes.Unknown;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Digital-Output-Answer")) {
				return MessageTypes.DigitalOutputAnswer;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Digital-Output-Change-Request")) {
				return MessageTypes.DigitalOutputChangeRequest;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Immediate-Location-Answer")) {
				return MessageTypes.ImmediateLocationAnswer;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Immediate-Location-Report")) {
				return MessageTypes.ImmediateLocationReport;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Immediate-Location-Request")) {
				return MessageTypes.ImmediateLocationRequest;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Location-Protocol-Report")) {
				return MessageTypes.LocationProtocolReport;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Location-Protocol-Request")) {
				return MessageTypes.LocationProtocolRequest;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Location-Registration-Answer")) {
				return MessageTypes.LocationRegistrationAnswer;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Location-Registration-Request")) {
				return MessageTypes.LocationRegistrationRequest;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Triggered-Location-Answer")) {
				return MessageTypes.TriggeredLocationAnswer;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Triggered-Location-Report")) {
				return MessageTypes.TriggeredLocationReport;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Triggered-Location-Request")) {
				return MessageTypes.TriggeredLocationRequest;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Triggered-Location-Device-Type-Report")) {
				return MessageTypes.TriggeredLocationDeviceTypeReport;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Triggered-Location-Device-Type-Request")) {
				return MessageTypes.TriggeredLocationDeviceTypeRequest;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Triggered-Location-Stop-Answer")) {
				return MessageTypes.TriggeredLocationStopAnswer;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Triggered-Location-Stop-Request")) {
				return MessageTypes.TriggeredLocationStopRequest;
			}
			if (StringCompare (xmlDocument.FirstChild.Name, "Unsolicited-Location-Report")) {
				return MessageTypes.UnsolicitedLocationReport;
			}
			
			return MessageTypes.Unknown;
		}
		
		/// <summary>
		/// Creates a message of the same class as the parsed message type.
		/// </summary>
		/// <param name="xml">Xml Message to Parse into Message Type</param>
		/// <returns>Instance of the Xml Message in it's proper class</returns>
		public static BaseMessage CreateMessageFromXml(string xml) {
			BaseMessage outputMessage = null;
			
			//Parse the message type from the xml.
			MessageTypes messageType = ParseMessageType (xml);
			
			//Create the message type appropriate for the message type.
			switch (messageType) {
				case MessageTypes.LocationRegistrationAnswer:
					outputMessage = new LocationRegistrationAnswerDTD (xml);
					break;
				case MessageTypes.LocationProtocolReport:
					outputMessage = new LocationProtocolReportDTD(xml);
					break;
				case MessageTypes.DigitalOutputChangeRequest:
					outputMessage = new DigitalOutputChangeRequestDTD(xml);
					break;
				case MessageTypes.ImmediateLocationRequest:
					outputMessage = new ImmediateLocationRequestDTD(xml);
					break;
				case MessageTypes.LocationProtocolRequest:
					outputMessage = new LocationProtocolRequestDTD(xml);
					break;
				case MessageTypes.LocationRegistrationRequest:
					outputMessage = new LocationRegistrationRequestDTD(xml);
					break;
				case MessageTypes.TriggeredLocationRequest:
					outputMessage = new TriggeredLocationRequestDTD(xml);
					break;
				case MessageTypes.TriggeredLocationStopRequest:
					outputMessage = new TriggeredLocationStopRequestDTD(xml);
					break;
				case MessageTypes.TriggeredLocationDeviceTypeRequest:
					outputMessage = new TriggeredLocationDeviceTypeRequestDTD (xml);
					break;
				case MessageTypes.TriggeredLocationStopAnswer:
					outputMessage = new TriggeredLocationStopAnswerDTD(xml);
					break;
				case MessageTypes.TriggeredLocationAnswer:
					outputMessage = new TriggeredLocationAnswerDTD(xml);
					break;
				case MessageTypes.DigitalOutputAnswer:
					outputMessage = new DigitalOutputAnswerDTD(xml);
					break;
				case MessageTypes.ImmediateLocationAnswer:
					outputMessage = new ImmediateLocationAnswerDTD (xml);
					break;
				case MessageTypes.ImmediateLocationReport:
					outputMessage = new ImmediateLocationReportDTD (xml);
					break;
				case MessageTypes.TriggeredLocationReport:
					outputMessage = new TriggeredLocationReportDTD (xml);
					break;
				case MessageTypes.UnsolicitedLocationReport:
					outputMessage = new UnsolicitedLocationReportDTD (xml);
					break;
				case MessageTypes.TriggeredLocationDeviceTypeReport:
					outputMessage = new TriggeredLocationDeviceTypeReportDTD (xml);
					break;
			}
			
			return outputMessage;
		}
		
		public static string GetDataTableValue(byte offset) {
			//Key value pairs Are Offset -> Value.
			char[] dataTable = {
				(char)0x04, 'H', 'I', 'G', 'H', 
				(char)0x06, 'N', 'O', 'R', 'M', 'A', 'L', 
				(char)0x04, 'A', 'P', 'C', 'O', 
				(char)0x04, 'I', 'P', 'V', '4', 
				(char)0x04, 'I', 'P', 'V', '6', 
				(char)0x04, 'P', 'L', 'M', 'N', 
				(char)0x05, 'T', 'E', 'T', 'R', 'A', 
				(char)0x0E, 'U', 'S', 'E', 'R', '-', 'S', 'P', 'E', 'C', 'I', 'F', 'I', 'E', 'D', 
				(char)0x07, 'h', 't', 't', 'p', ':', '/', '/', 
				(char)0x0B, 'h', 't', 't', 'p', ':', '/', '/', 'w', 'w', 'w', '.', 
				(char)0x03, 'Y', 'E', 'S',
				(char)0x02, 'N', 'O',
				(char)0x03, 'L', 'T', 'D'
			};
			//Initialize output.
			int offsetInt = Convert.ToInt32 (offset);
			if (offsetInt >= dataTable.Length) {
				return string.Empty;
			}
			int length = Convert.ToInt32(dataTable[offsetInt]);
			if (offsetInt+length >= dataTable.Length) {
				return string.Empty;
			}
			char[] valueBuffer = new char[length];
			
			//Fill output buffer.
			Array.Copy (dataTable, offsetInt+1, valueBuffer, 0, length);
			
			//Return output string.
			return new string(valueBuffer);
		}
		
		/// <summary>
		/// Process a string comparison ignoring case sensitivity.
		/// </summary>
		/// <param name="string1">first string.</param>
		/// <param name="string2">second string.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool StringCompare(string string1, string string2) {
			if (String.Compare(string1, string2, true, CultureInfo.CurrentCulture) == 0) {
				return true;
			}
			return false;
		}		
	}
}
