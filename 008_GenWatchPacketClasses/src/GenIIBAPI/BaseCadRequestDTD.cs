/*
 * Models GenIIB CAD requests aimed at a radio: a base class carrying the target radio, a command,
 * a zone and a site, plus subclasses for call alert and radio check. Parsing happens in the
 * constructors. The base xml constructor reads target radio, command, zone and site; a subclass
 * constructor then reads its own parts from the same message. BuildXml and GetFieldsList go the
 * other way, with the base writing its data first and a subclass appending after it.
 */
using System;
using GenWatchBase;
using System.Xml;
using GenWatchTools;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
    public class BaseCadRequestDTD : GenIIBBaseMessage
    {
        public RadioDTD TargetRadio;
        public CadCommands Action;
        public int ZoneId;
        public int SiteId;

        public enum CadCommands
        {
            Unknown = 0,
            CallAlert = 1,
            RadioCheck = 2,
        }

        public BaseCadRequestDTD(CadCommands command)
            : base(MessageTypes.CadRequest)
        {
            // Only Action is set; ZoneId and SiteId stay 0 and TargetRadio stays null until the
            // caller fills them.
            Action = command;
        }

        public BaseCadRequestDTD(string xml)
            : base(MessageTypes.CadRequest, xml)
        {
            if (XmlMessage == null) return;
            if (XmlMessage.FirstChild == null) return;

            TargetRadio = RadioDTD.CreateFromXML("TargetRadio", XmlMessage.FirstChild);

            // Action comes from the XML, not from the subclass, so a subclass built from xml holds
            // whatever command the message names, or Unknown.
            Action = GetMessageCommand(XmlMessage.FirstChild);

            // Looks at the children of each top-level node, that is, the root element's children.
            // A later ZoneID or SiteID overwrites an earlier one. Text "12" gives 12, while "" or
            // "x" gives 0.
            foreach (XmlNode n in XmlMessage.ChildNodes)
            {
                foreach (XmlNode node in n.ChildNodes)
                {
                    if (StringCompare(node.Name, "ZoneID"))
                    {
                        if (int.TryParse(node.InnerText, out ZoneId) == false)
                            ZoneId = 0;
                    }
                    else if (StringCompare(node.Name, "SiteID"))
                    {
                        if (int.TryParse(node.InnerText, out SiteId) == false)
                            SiteId = 0;
                    }
                }
            }
        }

        protected override void BuildXml()
        {
            base.BuildXml();

            XmlNode node = XmlMessage.CreateNode(XmlNodeType.Element, "Action", "");
            node.InnerText = Action.ToString();
            XmlMessage.FirstChild.AppendChild(node);

            // TargetRadio is used without a null check, so it must be set before building. The
            // elements follow the base content in the order Action, TargetRadio, ZoneID, SiteID.
            XmlMessage.FirstChild.AppendChild(TargetRadio.GetXMLNode("TargetRadio", XmlMessage));

            node = XmlMessage.CreateNode(XmlNodeType.Element, "ZoneID", "");
            node.InnerText = ZoneId.ToString();
            XmlMessage.FirstChild.AppendChild(node);

            node = XmlMessage.CreateNode(XmlNodeType.Element, "SiteID", "");
            node.InnerText = SiteId.ToString();
            XmlMessage.FirstChild.AppendChild(node);
        }

        public override NameValueCollection GetFieldsList()
        {
            var nvc = new NameValueCollection();
            // For RadioCheck this reads "GenIIB RadioCheck CAD Request".
            nvc.Add("Packet Type", string.Format("GenIIB {0} CAD Request", Action));
            nvc.Add("Action", Action.ToString());

            TargetRadio.GetFieldsList(ref nvc);
            nvc.Add("Site ID", SiteId.ToString());
            nvc.Add("Zone ID", ZoneId.ToString());

            return nvc;
        }

        /// <summary>
        /// Scans direct children; the last recognized Action wins, and any other text leaves the
        /// earlier value in place.
        /// </summary>
        public static CadCommands GetMessageCommand(XmlNode xmlNode)
        {
            if (xmlNode == null) return CadCommands.Unknown;
            if (xmlNode.ChildNodes.Count == 0) return CadCommands.Unknown;

            CadCommands action = CadCommands.Unknown;

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (StringCompare(node.Name, "Action"))
                {
                    if (StringCompare(node.InnerText, "RadioCheck"))
                        action = CadCommands.RadioCheck;
                    else if (StringCompare(node.InnerText, "CallAlert"))
                        action = CadCommands.CallAlert;
                }
            }

            return action;
        }
    }

    public class CallAlertCadRequestDTD : BaseCadRequestDTD
    {
        public RadioDTD SourceRadio;

        public CallAlertCadRequestDTD()
            : base(CadCommands.CallAlert)
        {
        }

        public CallAlertCadRequestDTD(string xml)
            : base(xml)
        {
            if (XmlMessage == null) return;
            if (XmlMessage.FirstChild == null) return;

            // Runs after the base constructor has already parsed target radio, command, zone and
            // site, and adds only the SourceRadio element.
            SourceRadio = RadioDTD.CreateFromXML("SourceRadio", XmlMessage.FirstChild);
        }

        protected override void BuildXml()
        {
            base.BuildXml();

            // SourceRadio goes after all base elements and, like TargetRadio, must be non-null
            // when building.
            XmlMessage.FirstChild.AppendChild(SourceRadio.GetXMLNode("SourceRadio", XmlMessage));
        }

        public override NameValueCollection GetFieldsList()
        {
            NameValueCollection nvc = new NameValueCollection();
            nvc = base.GetFieldsList();

            // The source radio pairs are added after the base pairs, which end with the zone ID.
            SourceRadio.GetFieldsList(ref nvc);

            return nvc;
        }
    }

    /// <summary>
    /// Adds nothing to the base, so both building and parsing rely entirely on BaseCadRequestDTD
    /// with the RadioCheck command.
    /// </summary>
    public class RadioCheckCadRequestDTD : BaseCadRequestDTD
    {
        public RadioCheckCadRequestDTD()
            : base(CadCommands.RadioCheck)
        {
        }

        public RadioCheckCadRequestDTD(string xml)
            : base(xml)
        {
        }
    }
}
