/*
 * Holds the protocol-version value of an OLS API message and moves it between XML, encoded XML and
 * a name/value field list. The value is always kept as text. It comes either from the element's
 * inner text or from a variable-length integer that follows token 0x36 in the encoded form.
 */
using System.Linq;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ProtocolVersionDTD
    {
        public string ProtocolVersion;

        public ProtocolVersionDTD()
        {
        }

        /// <summary>
        /// Returns protocol-version from passed in node
        /// Example protocol-version: <protocol-version>8</protocol-version>
        /// </summary>
        public static ProtocolVersionDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode node = ASTROHelper.GetChildNodeByName(xmlNode, "protocol-version");
            if (node == null)
            {
                // Returns null when the element is absent, so callers have to check before use.
                return null;
            }

            ProtocolVersionDTD priority = new ProtocolVersionDTD();
            priority.ProtocolVersion = node.InnerText;

            return priority;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "protocol-version", "");
            node.InnerText = ProtocolVersion;
            return node;
        }

        #region Contents Methods

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            nvc.Add("protocol-version", ProtocolVersion);
        }

        #endregion

        #region Encoded XML Methods

        public enum Tokens
        {
            ProtocolVersion = 0x36, // 54  
        }

        public static bool IsMyToken(byte token)
        {
            if (token == (byte)Tokens.ProtocolVersion)
            {
                return true;
            }
            return false;
        }

        public static ProtocolVersionDTD CreateFromEncodedXML(ref System.Collections.Generic.List<byte> encodedXml)
        {
            // Peeks at the first byte without consuming it, so a foreign token leaves the list
            // untouched for the next decoder. An empty list throws ArgumentOutOfRangeException
            // here.
            byte tagCode = encodedXml[0];
            if (!IsMyToken(tagCode))
            {
                return null;
            }

            ProtocolVersionDTD dto = new ProtocolVersionDTD();

            // Consumes the token first. ReadUIntVar then takes the value bytes from the same
            // shared list, which leaves the list starting at the next element.
            encodedXml.RemoveAt(0);

            uint protocolVersion = ASTROHelper.ReadUIntVar(ref encodedXml);
            dto.ProtocolVersion = protocolVersion.ToString();

            return dto;
        }
        #endregion
    }
}
