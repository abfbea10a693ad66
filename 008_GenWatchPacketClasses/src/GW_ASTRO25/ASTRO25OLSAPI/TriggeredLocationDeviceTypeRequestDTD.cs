using System.Collections.Generic;
using System.Xml;
using GenWatchBase;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
	/// <summary>
	/// Triggered Location Device Types Request DTD.
	/// </summary>
	public class TriggeredLocationDeviceTypeRequestDTD : BaseMessage
	{
		#region Public Structures
		public RequestIdDTD RequestId;
		public SuaddrDTD Suaddr;
		#endregion
		
		/// <summary>
		/// Constructor for a Triggered Location Device Types Request message from properties.
		/// </summary>
		public TriggeredLocationDeviceTypeRequestDTD(string requestId, long suaddr) : base (MessageTypes.TriggeredLocationDeviceTypeRequest) {
			RequestId = new RequestIdDTD (requestId);
			Suaddr = new SuaddrDTD ("APCO", suaddr);
		}
		
		/// <summary>
		/// Constructor for a Triggered Location Device Types Request message from properties.
		/// Use in the case that the message may not have a suaddr.
		/// </summary>
		public TriggeredLocationDeviceTypeRequestDTD(string requestId, long suaddr, bool usesSuaddr) : base (MessageTypes.TriggeredLocationDeviceTypeRequest) {
			RequestId = new RequestIdDTD (requestId);
			if (usesSuaddr) {
				Suaddr = new SuaddrDTD ("APCO", suaddr);
			}
		}
		
		/// <summary>
		/// Constructor for a Triggered Location Device Types Request message from Xml.
		/// </summary>
		public TriggeredLocationDeviceTypeRequestDTD(string xml) : base (MessageTypes.TriggeredLocationDeviceTypeRequest, xml) {
			if (MessageType == MessageTypes.InvalidXml) {
				return;
			}
			
			//Load the properties from the base message.
			RequestId = RequestIdDTD.CreateFromXML (XmlMessage.FirstChild);
			Suaddr = SuaddrDTD.CreateFromXML (XmlMessage.FirstChild);
		}

		/// <summary>
		/// Builds the Triggered Location Device Types Request XML from properties.
		/// </summary>
		protected override void BuildXml() {
			base.BuildXml();
			
			XmlMessage.FirstChild.AppendChild (RequestId.GetXMLNode (XmlMessage));
			if (Suaddr != null) {
				XmlMessage.FirstChild.AppendChild (Suaddr.GetXMLNode (XmlMessage));
			}
		}

		protected override void BuildEncodedXml()
		{
			base.BuildEncodedXml ();

			EncodedXmlMessage.AddRange (RequestId.GetEncodedXml ());
		}
	}
}
