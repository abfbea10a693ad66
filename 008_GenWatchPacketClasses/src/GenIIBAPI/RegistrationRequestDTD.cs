/*
 * Carries a registration request that holds one Key string. The string constructor takes the text
 * of any Key element one level below each top-level node of the message, and the last one wins.
 * BuildXml writes a Key element only when Key is non-empty.
 */
using System.Xml;

namespace GenWatchPacketClasses.GenIIBAPI
{
	public class RegistrationRequestDTD : GenIIBBaseMessage 
	{
		public string		Key;

		public RegistrationRequestDTD()
			: base (MessageTypes.RegistrationRequest)
		{}

		public RegistrationRequestDTD(string xml)
			: base (MessageTypes.RegistrationRequest, xml)
		{
			if (XmlMessage == null)
				return;
			if (XmlMessage.FirstChild == null)
				return;

			foreach (XmlNode dtNode in XmlMessage.ChildNodes)
			{
				foreach (XmlNode lNode in dtNode.ChildNodes)
				{
					if (StringCompare(lNode.Name, "Key"))
						Key = lNode.InnerText;
				}
			}
		}

		protected override void BuildXml()
		{
			base.BuildXml();

			if (!string.IsNullOrEmpty(Key))
			{
				XmlNode kNode = XmlMessage.CreateNode(XmlNodeType.Element, "Key", "");
				kNode.InnerText = this.Key;
				XmlMessage.FirstChild.AppendChild(kNode);
			}
		}
	}
}
