/*
 * Carries a request-id and converts it between plain XML, the compact encoded-XML byte form and a
 * name/value field list. Encoding always writes the length-prefixed opaque token. Decoding accepts
 * three tokens: one with an explicit length, one with a fixed one-byte value, and one with an
 * index into a data table. The decoder consumes its bytes from the caller's list, so decoders can
 * be tried one after another on the same byte stream.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class RequestIdDTD
    {
        public string RequestId;

        public RequestIdDTD()
        {
            // Starts as empty rather than null, so the ToString call in GetFieldsList does not
            // meet a null.
            RequestId = string.Empty;
        }

        public RequestIdDTD(string requestId)
        {
            if (requestId.Length == 0)
            {
                // An empty id is replaced by the first 8 lowercase hex digits of a new GUID with
                // its hyphens removed. A null argument throws on the Length check.
                RequestId = System.Guid.NewGuid().ToString().Replace("-", string.Empty).Substring(0, 8);
            }
            else
            {
                RequestId = requestId;
            }
        }

        /* Encoding
         * 
         * Token: request_id__OPAQUE_I
         * 
         * Alternate Tokens: request_id__OPAQUE_I_1, request_id__OPAQUE_T
         */

        public enum Tokens
        {
            request_id__OPAQUE_I = 0x22, // 34  
            request_id__OPAQUE_I_1 = 0x23, // 35  
            request_id__OPAQUE_T = 0x24, // 36  
        }

        /// <summary>
        /// Returns request-id from passed in node
        /// Example request-id: <request-id>93420F4B</request-id>
        /// </summary>
        public static RequestIdDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode node = ASTROHelper.GetChildNodeByName(xmlNode, "request-id");
            if (node == null)
            {
                return null;
            }

            RequestIdDTD dto = new RequestIdDTD();
            dto.RequestId = node.InnerText;

            return dto;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "request-id", "");
            node.InnerText = RequestId;
            return node;
        }

        public System.Collections.Generic.List<byte> GetEncodedXml()
        {
            System.Collections.Generic.List<byte> listEncodedXML = new System.Collections.Generic.List<byte>();

            //Add tag code byte
            byte tagCode = (byte)Tokens.request_id__OPAQUE_I;
            listEncodedXML.Add(tagCode);

            // ReadHexString turns the id text into bytes. The byte count is written first as a
            // variable-length integer so a decoder knows where the value ends.
            byte[] bytes = ASTROHelper.ReadHexString(RequestId);
            listEncodedXML.AddRange(ASTROHelper.WriteUIntVar((uint)bytes.Length));
            listEncodedXML.AddRange(bytes);

            //Done
            return listEncodedXML;
        }

        #region Contents Methods

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            nvc.Add("request-id", RequestId.ToString());
        }

        #endregion

        

        #region Encoded XML Methods

        public static bool IsMyToken(byte token)
        {
            if ((token == (byte)Tokens.request_id__OPAQUE_I)
                || (token == (byte)Tokens.request_id__OPAQUE_I_1)
                || (token == (byte)Tokens.request_id__OPAQUE_T))
            {
                return true;
            }
            return false;
        }

        public static RequestIdDTD CreateFromEncodedXML(ref System.Collections.Generic.List<byte> encodedXml)
        {
            // Checks the first byte without removing it, so a non-matching token leaves the list
            // unchanged. An empty list throws.
            if (!IsMyToken(encodedXml[0]))
            {
                return null;
            }

            RequestIdDTD dto = new RequestIdDTD();

            byte tag = encodedXml[0];
            encodedXml.RemoveAt(0);

            if (tag == (byte)Tokens.request_id__OPAQUE_I)
            {
                // The length comes first as a variable-length integer, and that many opaque bytes
                // follow.
                uint binaryLength = ASTROHelper.ReadUIntVar(ref encodedXml);
                dto.RequestId = ASTROHelper.ReadOpaqueData(ref encodedXml, binaryLength);

            }
            else if (tag == (byte)Tokens.request_id__OPAQUE_I_1)
            {
                // This token carries exactly one value byte with no length prefix.
                uint binaryLength = 1;
                dto.RequestId = ASTROHelper.ReadOpaqueData(ref encodedXml, binaryLength);

            }
            else if (tag == (byte)Tokens.request_id__OPAQUE_T)
            {
                uint val = ASTROHelper.ReadUIntVar(ref encodedXml);
                // The decoded integer is an index into a table held by BaseMessage. Convert.ToByte
                // throws OverflowException if the index is above 255.
                dto.RequestId = BaseMessage.GetDataTableValue(Convert.ToByte(val));
            }

            return dto;
        }

        #endregion

    }
}
