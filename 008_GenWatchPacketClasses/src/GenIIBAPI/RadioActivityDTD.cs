/*
 * Holds one radio activity record as seventeen strings: system, zone, site, channel, radio, group
 * and target identifiers with their aliases, plus packet type, description and timestamp.
 * CreateFromXML reads them from a RadioActivity element under a given node. GetXMLNode builds a
 * detached RadioActivity element for the caller to append. GetFieldsList adds a labelled pair for
 * every field. All values stay as text, and none are parsed or range-checked here.
 */
using GenWatchTools;
using System.Xml;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
    public class RadioActivityDTD
    {
        /// <summary>
        /// Identifiers are kept as strings, so empty or non-numeric values pass through unchanged.
        /// </summary>
        public string SystemID;
        public string SystemAlias;
        public string ZoneID;
        public string ZoneAlias;
        public string SiteID;
        public string SiteAlias;
        public string Channel;
        public string ChannelAlias;
        public string RadioID;
        public string RadioAlias;
        public string GroupID;
        public string GroupAlias;
        public string TargetID;
        public string TargetAlias;
        /// <summary>
        /// A field of the activity record itself, separate from the PacketType of the message that
        /// carries it.
        /// </summary>
        public string PacketType;
        public string Description;
        public string Timestamp;

        /// <summary>
        /// Returns null for a null node, a node with no children, or one with no RadioActivity
        /// child; fields with no matching element stay null.
        /// </summary>
        public static RadioActivityDTD CreateFromXML(XmlNode xmlNode)
        {
            if (xmlNode == null) return null;
            if (xmlNode.ChildNodes.Count == 0) return null;

            XmlNode radioActivity = GenIIBBaseMessage.GetChildNodeByName(xmlNode, "RadioActivity");
            if (radioActivity == null) return null;

            RadioActivityDTD radioActivityDTD = new RadioActivityDTD();

            foreach (XmlNode node in radioActivity.ChildNodes)
            {
                // Each child is matched against the names in order, and only the first match
                // assigns. Unrecognized children are skipped, and a repeated name keeps its last
                // value.
                if (GenIIBBaseMessage.StringCompare(node.Name, "SystemID"))
                    radioActivityDTD.SystemID = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "SystemAlias"))
                    radioActivityDTD.SystemAlias = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "ZoneID"))
                    radioActivityDTD.ZoneID = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "ZoneAlias"))
                    radioActivityDTD.ZoneAlias = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "SiteID"))
                    radioActivityDTD.SiteID = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "SiteAlias"))
                    radioActivityDTD.SiteAlias = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "Channel"))
                    radioActivityDTD.Channel = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "ChannelAlias"))
                    radioActivityDTD.ChannelAlias = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "RadioID"))
                    radioActivityDTD.RadioID = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "RadioAlias"))
                    radioActivityDTD.RadioAlias = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "GroupID"))
                    radioActivityDTD.GroupID = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "GroupAlias"))
                    radioActivityDTD.GroupAlias = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "TargetID"))
                    radioActivityDTD.TargetID = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "TargetAlias"))
                    radioActivityDTD.TargetAlias = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "PacketType"))
                    radioActivityDTD.PacketType = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "Description"))
                    radioActivityDTD.Description = node.InnerText;
                else if (GenIIBBaseMessage.StringCompare(node.Name, "Timestamp"))
                    radioActivityDTD.Timestamp = node.InnerText;
            }

            return radioActivityDTD;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            // The element is not attached to anything here; LiveMonitorActivityDTD appends it to
            // the message's first child.
            var node = xmlDoc.CreateNode(XmlNodeType.Element, "RadioActivity", "");

            // Elements are written in field declaration order, though CreateFromXML reads them in
            // any order.
            Shared.AddPropertyNode("SystemID", SystemID, xmlDoc, node);
            Shared.AddPropertyNode("SystemAlias", SystemAlias, xmlDoc, node);
            Shared.AddPropertyNode("ZoneID", ZoneID, xmlDoc, node);
            Shared.AddPropertyNode("ZoneAlias", ZoneAlias, xmlDoc, node);
            Shared.AddPropertyNode("SiteID", SiteID, xmlDoc, node);
            Shared.AddPropertyNode("SiteAlias", SiteAlias, xmlDoc, node);
            Shared.AddPropertyNode("Channel", Channel, xmlDoc, node);
            Shared.AddPropertyNode("ChannelAlias", ChannelAlias, xmlDoc, node);
            Shared.AddPropertyNode("RadioID", RadioID, xmlDoc, node);
            Shared.AddPropertyNode("RadioAlias", RadioAlias, xmlDoc, node);
            Shared.AddPropertyNode("GroupID", GroupID, xmlDoc, node);
            Shared.AddPropertyNode("GroupAlias", GroupAlias, xmlDoc, node);
            Shared.AddPropertyNode("TargetID", TargetID, xmlDoc, node);
            Shared.AddPropertyNode("TargetAlias", TargetAlias, xmlDoc, node);
            Shared.AddPropertyNode("PacketType", PacketType, xmlDoc, node);
            Shared.AddPropertyNode("Description", Description, xmlDoc, node);
            Shared.AddPropertyNode("Timestamp", Timestamp, xmlDoc, node);

            return node;
        }

        /// <summary>
        /// Unlike LocationDTD there are no empty checks, so all seventeen labels are always added,
        /// null values included. If the collection already holds one of these labels,
        /// NameValueCollection adds the value to that same key instead of creating a second entry.
        /// </summary>
        public void GetFieldsList(ref NameValueCollection nvc)
        {
            nvc.Add("Activity System ID", SystemID);
            nvc.Add("Activity Syetm Alias", SystemAlias);
            nvc.Add("Activity Zone ID", ZoneID);
            nvc.Add("Activity Zone Alias", ZoneAlias);
            nvc.Add("Activity Site ID", SiteID);
            nvc.Add("Activity Site Alias", SiteAlias);
            nvc.Add("Activity Channel", Channel);
            nvc.Add("Activity Channel Alias", ChannelAlias);
            nvc.Add("Activity Radio ID", RadioID);
            nvc.Add("Activity Radio Alias", RadioAlias);
            nvc.Add("Activity Group ID", GroupID);
            nvc.Add("Activity Group Alias", GroupAlias);
            nvc.Add("Activity Target ID", TargetID);
            nvc.Add("Activity Target Alias", TargetAlias);
            nvc.Add("Activity PacketType", PacketType);
            nvc.Add("Activity Description", Description);
            nvc.Add("Activity Timestamp", Timestamp);
        }
    }
}
