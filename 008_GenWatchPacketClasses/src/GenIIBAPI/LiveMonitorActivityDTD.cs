/*
 * Carries a live monitor activity report made of a radio asset and a radio activity record. The
 * xml constructor reads both from the message's first child. BuildXml and GetFieldsList write them
 * out in the same order, asset first and then activity.
 */
using System;
using System.Collections.Specialized;
using System.Xml;

namespace GenWatchPacketClasses.GenIIBAPI
{
    public class LiveMonitorActivityDTD : GenIIBBaseMessage
    {
        public RadioDTD Asset;
        public RadioActivityDTD Activity;
        public int Duration;

        public enum Actions
        {
            Unknown = 0,
            Enable = 1,
            Disable = 2,
        }

        public LiveMonitorActivityDTD()
            : base(MessageTypes.LiveMonitorActivity)
        {
        }

        public LiveMonitorActivityDTD(string xml)
            : base(MessageTypes.LiveMonitorActivity, xml)
        {
            if (XmlMessage == null) return;
            if (XmlMessage.FirstChild == null) return;

            Asset = RadioDTD.CreateFromXML(XmlMessage.FirstChild);
            Activity = RadioActivityDTD.CreateFromXML(XmlMessage.FirstChild);
        }

        protected override void BuildXml()
        {
            base.BuildXml();

            // Asset and Activity are used without null checks, so both must be set before
            // building; either one missing from parsed XML stays null.
            XmlMessage.FirstChild.AppendChild(Asset.GetXMLNode(XmlMessage));
            XmlMessage.FirstChild.AppendChild(Activity.GetXMLNode(XmlMessage));
        }

        public override NameValueCollection GetFieldsList()
        {
            var nvc = new NameValueCollection();
            // The label comes from the base class's PacketType rather than a fixed string.
            nvc.Add("Packet Type", PacketType.ToString());

            Asset.GetFieldsList(ref nvc);
            Activity.GetFieldsList(ref nvc);

            return nvc;
        }

        /// <summary>
        /// Returns Unknown for a null node or one with no children; otherwise the last recognized
        /// Action element wins.
        /// </summary>
        public static Actions GetMessageAction(XmlNode xmlNode)
        {
            if (xmlNode == null) return Actions.Unknown;
            if (xmlNode.ChildNodes.Count == 0) return Actions.Unknown;

            Actions action = Actions.Unknown;

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (StringCompare(node.Name, "Action"))
                {
                    if (StringCompare(node.InnerText, "Enable"))
                        action = Actions.Enable;
                    else if (StringCompare(node.InnerText, "Disable"))
                        action = Actions.Disable;
                }
            }

            return action;
        }
    }
}
