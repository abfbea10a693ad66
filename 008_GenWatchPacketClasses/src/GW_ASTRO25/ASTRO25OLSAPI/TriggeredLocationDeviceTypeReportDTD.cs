using System;
using System.Collections.Specialized;
using GenWatchBase;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
	/// <summary>
	/// Triggered Location Device Types Report DTD.
	/// </summary>
	public class TriggeredLocationDeviceTypeReportDTD : BaseMessage
	{
		#region Public Structures
		public SuaddrDTD Suaddr = null;
		public DeviceTypeDTD DeviceType = null;
		public OperationErrorDTD OperationError = null;
		#endregion
		
		/// <summary>
		/// Constructor for a Triggered Location Device Types Report message from Xml.
		/// </summary>
		public TriggeredLocationDeviceTypeReportDTD (string xml) : base (MessageTypes.TriggeredLocationDeviceTypeReport, xml) {
			if (MessageType == MessageTypes.InvalidXml) {
				return;
			}
			
			//Load the properties from the base message.
			Suaddr = SuaddrDTD.CreateFromXML (XmlMessage.FirstChild);
			DeviceType = DeviceTypeDTD.CreateFromXML (XmlMessage.FirstChild);
			OperationError = OperationErrorDTD.CreateFromXML (XmlMessage.FirstChild);
		}
		
		public override NameValueCollection GetFieldsList () {
			NameValueCollection fields = new NameValueCollection();
			fields.Add ("Packet Type", "GPS Location");
			fields.Add ("Packet Subtype", "Triggered Location Device Type Report");
			if (Suaddr != null) {
				Suaddr.GetFieldsList (ref fields);
			}
			if (DeviceType != null) {
				DeviceType.GetFieldsList (ref fields);
			}
			if (OperationError != null) {
				OperationError.GetFieldsList (ref fields);
			}
			return fields;
		}

		/// <summary>
		/// Builds the Triggered Location Device Types Report XML from properties.
		/// </summary>
		protected override void BuildXml() {
			base.BuildXml();
			
			if (Suaddr != null) {
				XmlMessage.FirstChild.AppendChild (Suaddr.GetXMLNode (XmlMessage));
			}
			if (DeviceType != null) {
				XmlMessage.FirstChild.AppendChild (DeviceType.GetXMLNode (XmlMessage));
			}
			if (OperationError != null) {
				XmlMessage.FirstChild.AppendChild (OperationError.GetXMLNode (XmlMessage));
			}
		}
	}
}
