/*
 * Maps an agency group between a GenIIB AgencyGroup XML element and two string fields, and lists
 * those fields for display. CreateFromXML reads the element out of a parent node. GetXMLNode
 * writes it back under a given parent. GetFieldsList adds only the fields that hold text.
 */
using System.Xml;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
    /// <summary>
    /// Summary description for AgencyGroupDTD.
    /// </summary>
    public class AgencyGroupDTD
    {
        public string ID;
        public string Name;

        #region public bool IDIsSpecified {...

        /// <summary>
        /// False when ID is null, empty or exactly "0", so "0" means no agency group; a value such
        /// as "00" still counts as specified.
        /// </summary>
        public bool IDIsSpecified
        {
            get
            {
                if (string.IsNullOrEmpty(ID) || ID == "0")
                    return false;
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Returns null when the node is null, has no children or has no AgencyGroup child.
        /// Children other than AgencyGroupID and AgencyGroupName are ignored, and if a name
        /// repeats, the last one wins.
        /// </summary>
        public static AgencyGroupDTD CreateFromXML(XmlNode xmlNode)
        {
            if (xmlNode == null) return null;
            if (xmlNode.ChildNodes.Count == 0) return null;

            XmlNode ag = GenIIBBaseMessage.GetChildNodeByName(xmlNode, "AgencyGroup");
            if (ag == null) return null;

            AgencyGroupDTD agencyGroup = new AgencyGroupDTD();

            foreach (XmlNode node in ag.ChildNodes)
            {
                if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "AgencyGroupID"))
                    agencyGroup.ID = node.InnerText;
                else if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "AgencyGroupName"))
                    agencyGroup.Name = node.InnerText;
            }

            return agencyGroup;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc, XmlNode parentNode)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "AgencyGroup", "");
            // The element is attached to the parent before its children are added, so the returned
            // node is already part of the document.
            parentNode.AppendChild(node);

            Shared.AddPropertyNode("AgencyGroupID", this.ID, xmlDoc, node);
            Shared.AddPropertyNode("AgencyGroupName", this.Name, xmlDoc, node);

            return node;
        }

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            if (string.IsNullOrEmpty(this.ID) == false)
                nvc.Add("Agency Group ID", this.ID);
            if (string.IsNullOrEmpty(this.Name) == false)
                nvc.Add("Agency Group Name", this.Name);
        }
    }
}
