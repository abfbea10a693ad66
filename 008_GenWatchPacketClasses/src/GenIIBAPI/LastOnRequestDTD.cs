/*
 * Carries a last-on request for one radio. The string constructor reads the Radio child of the
 * message element into Asset, BuildXml appends Asset's element to that message element after the
 * base content, and GetFieldsList lists the packet type ahead of the radio's fields.
 */
using System;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
	public class LastOnRequestDTD : GenIIBBaseMessage
	{
		public RadioDTD			Asset;

		public LastOnRequestDTD()
			: base (MessageTypes.LastOnRequest)
		{}

		public LastOnRequestDTD(string xml)
			: base (MessageTypes.LastOnRequest, xml)
		{
			if (XmlMessage == null)
				return;
			if (XmlMessage.FirstChild == null)
				return;

			this.Asset = RadioDTD.CreateFromXML(XmlMessage.FirstChild);
		}

		protected override void BuildXml()
		{
			base.BuildXml();

			XmlMessage.FirstChild.AppendChild(this.Asset.GetXMLNode(XmlMessage));
		}

		public override System.Collections.Specialized.NameValueCollection GetFieldsList()
		{
			System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();

			nvc.Add("Packet Type", "LastOnRequest");
			this.Asset.GetFieldsList(ref nvc);

			return nvc;
		}
	}
}
