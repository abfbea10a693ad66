/*
 * Holds one agency record and converts it between an Agency XML element, a newly built XML subtree
 * and a name/value field list. Every value is kept as raw text, so no field is parsed or validated
 * here. Reading looks for an Agency child under the given node and copies each recognised property
 * element into its matching field.
 */
using System.Collections.Specialized;
using System.Xml;

namespace GenWatchPacketClasses.GenIIBAPI
{
    public class AgencyDTD
    {
        public string ID;
        public string Name;
        public string GLAccountNumber;
        public string BillingFrequency;
        public string Enabled;

        /// <summary>
        /// An ID counts as specified only when it is non-empty and not "0". Null, "" and "0" all
        /// give false.
        /// </summary>
        public bool IDIsSpecified
        {
            get
            {
                if (string.IsNullOrEmpty(ID) || ID == "0")
                {
                    return false;
                }
                return true;
            }
        }

        public AgencyDTD()
        {
           
        }

        public static AgencyDTD CreateFromXML(XmlNode xmlNode)
        {
            if (xmlNode == null)
            {
                return null;
            }

            // A node with no children cannot hold an Agency element, so the method returns null
            // early. It also returns null for a null node or a missing Agency child.
            if (xmlNode.ChildNodes.Count == 0)
            {
                return null;
            }

            XmlNode childNode = GenIIBBaseMessage.GetChildNodeByName(xmlNode, "Agency");
            if (childNode == null)
            {
                return null;
            }

            AgencyDTD dto = new AgencyDTD();

            // Children with other names are ignored, and if a property appears twice the later one
            // wins. Names are matched through StringCompare.
            foreach (XmlNode node in childNode.ChildNodes)
            {
                if (GenIIBBaseMessage.StringCompare(node.Name, "AgencyID"))
                {
                    dto.ID = node.InnerText;
                }
                else if (GenIIBBaseMessage.StringCompare(node.Name, "AgencyName"))
                {
                    dto.Name = node.InnerText;
                }
                else if (GenIIBBaseMessage.StringCompare(node.Name, "GLAccountNumber"))
                {
                    dto.GLAccountNumber = node.InnerText;
                }
                else if (GenIIBBaseMessage.StringCompare(node.Name, "BillingFrequency"))
                {
                    dto.BillingFrequency = node.InnerText;
                }
                else if (GenIIBBaseMessage.StringCompare(node.Name, "Enabled"))
                {
                    dto.Enabled = node.InnerText;
                }
            }

            return dto;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc, XmlNode parentNode)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "Agency", "");
            // The Agency node is attached to the parent before its properties are added, and it is
            // also returned to the caller.
            parentNode.AppendChild(node);
            Shared.AddPropertyNode("AgencyID", ID, xmlDoc, node);
            Shared.AddPropertyNode("AgencyName", Name, xmlDoc, node);
            Shared.AddPropertyNode("GLAccountNumber", GLAccountNumber, xmlDoc, node);
            Shared.AddPropertyNode("BillingFrequency", BillingFrequency, xmlDoc, node);
            Shared.AddPropertyNode("Enabled", Enabled, xmlDoc, node);
            return node;
        }

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            // Null or empty properties are left out, so the list holds only values that were
            // present.
            if (!string.IsNullOrEmpty(ID))
            {
                nvc.Add("Agency ID", ID);
            }

            if (!string.IsNullOrEmpty(Name))
            {
                nvc.Add("Agency Name", Name);
            }

            if (!string.IsNullOrEmpty(GLAccountNumber))
            {
                nvc.Add("Agency GL Account Number", GLAccountNumber);
            }

            if (!string.IsNullOrEmpty(BillingFrequency))
            {
                nvc.Add("Agency Billing Frequency", BillingFrequency);
            }

            if (!string.IsNullOrEmpty(Enabled))
            {
                nvc.Add("Agency Enabled", Enabled);
            }
        }

    }
}
