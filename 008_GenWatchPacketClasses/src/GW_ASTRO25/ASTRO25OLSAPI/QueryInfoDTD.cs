using System.Collections.Generic;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    /// <summary>
    /// The query-info of a location request: what the radio is asked to send with its position
    /// (here whether to add its horizontal speed).
    /// </summary>
    public class QueryInfoDTD
    {
        public enum Tokens
        {
            RequestSpeedHor = 0x62      /* Value assumed: the ASTRO25 OLS API token table is not at hand */
        }

        public bool RequestSpeedHor;

        public QueryInfoDTD(bool requestSpeedHor)
        {
            RequestSpeedHor = requestSpeedHor;
        }

        public static QueryInfoDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode qiNode = ASTROHelper.GetChildNodeByName(xmlNode, "query-info");
            if (qiNode == null)
            {
                return null;
            }
            return new QueryInfoDTD(ASTROHelper.GetChildNodeByName(qiNode, "request-speed-hor") != null);
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode qiNode = xmlDoc.CreateNode(XmlNodeType.Element, "query-info", "");
            if (RequestSpeedHor)
            {
                qiNode.AppendChild(xmlDoc.CreateNode(XmlNodeType.Element, "request-speed-hor", ""));
            }
            return qiNode;
        }

        public List<byte> GetEncodedXml()
        {
            List<byte> encodedXml = new List<byte>();
            if (RequestSpeedHor)
            {
                encodedXml.Add((byte)Tokens.RequestSpeedHor);
            }
            return encodedXml;
        }
    }
}
