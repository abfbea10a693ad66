/*
 * Carries a request to turn live monitoring of one radio on or off. The string constructor reads
 * Asset and Action from the message element, and looks for Duration only when the action is
 * Enable. BuildXml writes Action, then Duration for Enable, then the radio element. GetFieldsList
 * reports the same fields under labels.
 */
using System;
using System.Xml;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
	public class LiveMonitorRequestDTD : GenIIBBaseMessage 
	{
		public RadioDTD				Asset;
		/// <summary>
		/// Set by the first constructor, or parsed by GetMessageAction, which gives Unknown when no
		/// recognised Action text is present.
		/// </summary>
		public Actions				Action;
		/// <summary>
		/// Read, written and listed only when Action is Enable; it stays 0 when parsing finds no
		/// valid integer.
		/// </summary>
		public int					Duration;

		public enum Actions
		{
			Unknown,
			Enable,
			Disable,
		};
		
		public LiveMonitorRequestDTD(Actions action)
			: base (MessageTypes.LiveMonitorRequest)
		{
			Action = action;
		}

		public LiveMonitorRequestDTD(string xml)
			: base (MessageTypes.LiveMonitorRequest, xml)
		{
			if (XmlMessage == null)
				return;
			if (XmlMessage.FirstChild == null)
				return;

			this.Asset = RadioDTD.CreateFromXML(XmlMessage.FirstChild);
			Action = GetMessageAction(XmlMessage.FirstChild); 

			// Have to handle this specially
			if (Action == Actions.Enable)
			{
				// Searches the children of every top-level node of XmlMessage, not just
				// FirstChild. The last Duration found wins, and text that is not an integer leaves
				// 0.
				foreach (System.Xml.XmlNode specialNode in XmlMessage.ChildNodes)
				{
					foreach (System.Xml.XmlNode cNode in specialNode.ChildNodes)
					{
						if (StringCompare(cNode.Name, "Duration"))
						{
							if (!int.TryParse(cNode.InnerText, out this.Duration))
								this.Duration = 0;
						}
					}
				}
			}
		}

		protected override void BuildXml()
		{
			base.BuildXml();

			XmlNode actNode = XmlMessage.CreateNode(XmlNodeType.Element, "Action", "");
			actNode.InnerText = Action.ToString();
			XmlMessage.FirstChild.AppendChild(actNode);

			// Have to handle this specially
			if (Action == Actions.Enable)
			{
				actNode = XmlMessage.CreateNode(XmlNodeType.Element, "Duration", "");
				actNode.InnerText = Duration.ToString();
				XmlMessage.FirstChild.AppendChild(actNode);
			}
			
			XmlMessage.FirstChild.AppendChild(this.Asset.GetXMLNode(XmlMessage));
		}

		public override System.Collections.Specialized.NameValueCollection GetFieldsList()
		{
			System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();

			nvc.Add("Packet Type", "GenIIB Live Monitor " + Action.ToString());
			nvc.Add("Action", Action.ToString());
			// Have to handle this specially
			if (Action == Actions.Enable)
			{
				nvc.Add("Duration", this.Duration.ToString());
			}
			this.Asset.GetFieldsList(ref nvc);

			return nvc;
		}

		/// <summary>
		/// Scans only the direct children for Action elements and maps their text to Enable or
		/// Disable through StringCompare. The last recognised one wins and other text is ignored; a
		/// null or childless node gives Unknown. Example: a single Action child with text Disable
		/// yields Disable.
		/// </summary>
		public static Actions GetMessageAction(System.Xml.XmlNode xmlNode)
		{
			if (xmlNode == null)
				return Actions.Unknown;
			if (xmlNode.ChildNodes.Count == 0)
				return Actions.Unknown;

			Actions retVal = Actions.Unknown;

			foreach (System.Xml.XmlNode lNode in xmlNode.ChildNodes)
			{
				if (StringCompare(lNode.Name, "Action"))
				{
					if (StringCompare(lNode.InnerText, Actions.Enable.ToString()))
						retVal = Actions.Enable;
					if (StringCompare(lNode.InnerText, Actions.Disable.ToString()))
						retVal = Actions.Disable;
				}
			}

			return retVal;
		}
	}
}
