/*
 * Maps a location between a GenIIB Location element and six string fields: ID, name, address,
 * city, state and zip. CreateFromXML finds the element under a parent and copies the matching
 * children. GetXMLNode builds a Location element under a parent with all six children.
 * GetFieldsList reports only the non-empty fields, with labels prefixed "Location".
 */
using System.Xml;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
    /// <summary>
    /// Summary description for LocationDTD.
    /// </summary>
    public class LocationDTD
    {
        public string ID;
        public string Name;
        public string Address;
        public string City;
        public string State;
        public string Zip;

        #region public bool IDIsSpecified {...

        /// <summary>
        /// False for a null, empty or "0" ID, so "0" means no location.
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
        /// Returns null for a null node, a node without children, or one with no Location child.
        /// Unknown children are ignored, a repeated name keeps its last value, and fields with no
        /// element stay null.
        /// </summary>
        public static LocationDTD CreateFromXML(XmlNode xmlNode)
        {
            if (xmlNode == null) return null;
            if (xmlNode.ChildNodes.Count == 0) return null;

            XmlNode loc = GenIIBBaseMessage.GetChildNodeByName(xmlNode, "Location");
            if (loc == null) return null;

            LocationDTD location = new LocationDTD();

            foreach (XmlNode node in loc.ChildNodes)
            {
                if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "LocationID"))
                    location.ID = node.InnerText;
                else if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "LocationName"))
                    location.Name = node.InnerText;
                else if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "Address"))
                    location.Address = node.InnerText;
                else if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "City"))
                    location.City = node.InnerText;
                else if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "State"))
                    location.State = node.InnerText;
                else if (GenWatchPacketClasses.GenIIBAPI.GenIIBBaseMessage.StringCompare(node.Name, "Zip"))
                    location.Zip = node.InnerText;
            }

            return location;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc, XmlNode parentNode)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "Location", "");
            // The element is attached to the parent before it is filled, so the returned node is
            // already in the document.
            parentNode.AppendChild(node);

            // These element names match the ones CreateFromXML reads, so a location written here
            // and parsed again keeps all six fields.
            Shared.AddPropertyNode("LocationID", this.ID, xmlDoc, node);
            Shared.AddPropertyNode("LocationName", this.Name, xmlDoc, node);
            Shared.AddPropertyNode("Address", this.Address, xmlDoc, node);
            Shared.AddPropertyNode("City", this.City, xmlDoc, node);
            Shared.AddPropertyNode("State", this.State, xmlDoc, node);
            Shared.AddPropertyNode("Zip", this.Zip, xmlDoc, node);
            
            return node;
        }

        /// <summary>
        /// Each field is checked on its own. For example, ID "0" with only City set adds two pairs,
        /// and "Location ID" appears even though IDIsSpecified is false for "0".
        /// </summary>
        public void GetFieldsList(ref NameValueCollection nvc)
        {
            if (string.IsNullOrEmpty(this.ID) == false)
                nvc.Add("Location ID", this.ID);
            if (string.IsNullOrEmpty(this.Name) == false)
                nvc.Add("Location Name", this.Name);
            if (string.IsNullOrEmpty(this.Address) == false)
                nvc.Add("Location Address", this.Address);
            if (string.IsNullOrEmpty(this.City) == false)
                nvc.Add("Location City", this.City);
            if (string.IsNullOrEmpty(this.State) == false)
                nvc.Add("Location State", this.State);
            if (string.IsNullOrEmpty(this.Zip) == false)
                nvc.Add("Location Zip", this.Zip);
        }
    }
}
