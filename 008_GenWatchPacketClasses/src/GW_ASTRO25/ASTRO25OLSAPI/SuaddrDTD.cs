/*
 * Represents a subscriber unit address element and moves it between XML and a name/value field
 * list. A trailing "h" on the element text marks an HPD 1000 data modem. The "h" is stripped into
 * a flag when reading and appended again when writing, so "1110002h" reads as 1110002 with the
 * flag set and writes back the same text.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class SuaddrDTD
    {
        public long Suaddr;
        public bool IsHPD1000DataModem = false;
        /// <summary>
        /// The default type is kept unless the XML carries a suaddr-type attribute.
        /// </summary>
        public string SuaddrType = "APCO";

        public SuaddrDTD()
        {
        }

        public SuaddrDTD(string suaddrType, long suaddr)
        {
            SuaddrType = suaddrType;
            Suaddr = suaddr;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            //<suaddr suaddr-type="APCO">1110002</suaddr>
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "suaddr", "");

            node.InnerText = Suaddr.ToString();
            if (IsHPD1000DataModem)
            {
                node.InnerText += "h";
            }

            // A null or empty type omits the attribute entirely.
            if (!string.IsNullOrEmpty(SuaddrType))
            {
                XmlAttribute att = xmlDoc.CreateAttribute("suaddr-type");
                att.Value = SuaddrType;
                node.Attributes.Append(att);
            }

            return node;
        }

        public static SuaddrDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode childNode = ASTROHelper.GetChildNodeByName(xmlNode, "suaddr");

            if (childNode == null)
            {
                return null;
            }

            SuaddrDTD dto = new SuaddrDTD();

            string suaddrText = childNode.InnerText.ToUpper();
            // Because the text is uppercased first, every h or H anywhere in it is removed, not
            // just a suffix.
            if (suaddrText.Contains("H"))
            {
                dto.IsHPD1000DataModem = true;
                suaddrText = suaddrText.Replace("H", "");
            }
            if (!long.TryParse(suaddrText, out dto.Suaddr))
            {
                // Text that does not parse leaves Suaddr at 0 rather than throwing.
                dto.Suaddr = 0;
            }
            if ((childNode.Attributes.Count > 0)
                && (childNode.Attributes["suaddr-type"] != null))
            {
                dto.SuaddrType = childNode.Attributes["suaddr-type"].Value;
            }

            return dto;
        }

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            if (IsHPD1000DataModem)
            {
                // For a modem, "ID" is reported as 0, and the real address goes in its own field
                // with the h suffix.
                nvc.Add("ID", "0");
                nvc.Add("HPD 1000 Data Modem ID", Suaddr.ToString() + "h");
            }
            else
            {
                nvc.Add("ID", Suaddr.ToString());
            }
            nvc.Add("GPS ID Type", SuaddrType);

        }
    }
}
