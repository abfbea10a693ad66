/*
 * Carries the protocol version a request asks for. It writes the version as an XML element, a
 * name/value field or encoded-XML bytes, and can read it back from XML. The encoded form is
 * exactly two bytes: token 0x3f, then the version as one raw byte rather than a variable-length
 * integer.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class RequestProtocolVersionDTD
    {
        public string ProtocolVersion;

        public RequestProtocolVersionDTD()
        {
        }

        public RequestProtocolVersionDTD(string protocolVersion)
        {
            ProtocolVersion = protocolVersion;
        }

        /* Encoding
         * 
         * Token: request_protocol_version
         * 
         * Alternate Tokens: No alternate lookup tokens
         */

        public enum Tokens
        {
            RequestProtocolVersion = 0x3f, // 63  
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "request-protocol-version", "");
            node.InnerText = ProtocolVersion;
            return node;
        }

        /// <summary>
        /// Returns request-protocol-version from passed in node
        /// Example request-protocol-version: <request-protocol-version>8</request-protocol-version>
        /// </summary>
        public static RequestProtocolVersionDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode node = ASTROHelper.GetChildNodeByName(xmlNode, "request-protocol-version");
            if (node == null)
            {
                // Returns null when the request-protocol-version element is missing.
                return null;
            }

            RequestProtocolVersionDTD dto = new RequestProtocolVersionDTD();
            dto.ProtocolVersion = node.InnerText;

            return dto;
        }

        #region Contents Methods

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            // A null ProtocolVersion is added to the collection as a null value without any check.
            nvc.Add("request-protocol-version", ProtocolVersion);
        }

        #endregion

        #region Encoded XML Methods

        public static bool IsMyToken(byte token)
        {
            if (token == (byte)Tokens.RequestProtocolVersion)
            {
                return true;
            }
            return false;
        }

        public System.Collections.Generic.List<byte> GetEncodedXml()
        {
            System.Collections.Generic.List<byte> listEncodedXML = new System.Collections.Generic.List<byte>();

            //Add tag code byte
            byte tagCode = (byte)Tokens.RequestProtocolVersion;
            listEncodedXML.Add(tagCode);

            // Parses the text as a decimal number into one byte, so "8" becomes 0x08. Text that is
            // not numeric, or outside 0 to 255, throws, and a null string yields 0.
            byte bytes = Convert.ToByte(ProtocolVersion);
            listEncodedXML.Add(bytes);

            //Done
            return listEncodedXML;
        }

        #endregion
    }
}
