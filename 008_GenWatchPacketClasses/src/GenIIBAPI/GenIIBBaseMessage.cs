using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using GenWatchBase;

namespace GenWatchPacketClasses.GenIIBAPI
{
    /// <summary>
    /// Base of the messages a GenIIB client and server exchange: the message's XML document, whose
    /// root element is named after the message type, and the client it came from.
    /// </summary>
    public class GenIIBBaseMessage : GCPacket
    {
        public enum MessageTypes
        {
            Unknown,
            AssetRequest,
            CadRequest,
            LastOnRequest,
            LiveMonitorActivity,
            LiveMonitorRequest,
            PmiRequest,
            RegistrationRequest,
            SqlBatchRequest
        }

        public enum ResponseCodes
        {
            Unknown
        }

        public MessageTypes MessageType;

        /// <summary>
        /// The message's XML document; null when the received text was no XML.
        /// </summary>
        [XmlIgnore]
        public XmlDocument XmlMessage;

        public string ClientGuid;
        public string ClientIpAddress;

        /// <summary>
        /// Constructor for messages built from properties (sent messages).
        /// </summary>
        public GenIIBBaseMessage(MessageTypes messageType)
        {
            MessageType = messageType;
        }

        /// <summary>
        /// Constructor for messages built from Xml (received messages).
        /// </summary>
        public GenIIBBaseMessage(MessageTypes messageType, string xml)
        {
            MessageType = messageType;
            try
            {
                XmlMessage = new XmlDocument();
                XmlMessage.LoadXml(xml);
            }
            catch (XmlException)
            {
                XmlMessage = null;
            }
        }

        /// <summary>
        /// The Xml Message built from the properties.
        /// </summary>
        public string GetXmlMessage()
        {
            BuildXml();
            return XmlMessage.InnerXml;
        }

        /// <summary>
        /// Returns a list of fields to be displayed in the console.
        /// </summary>
        public virtual NameValueCollection GetFieldsList()
        {
            return new NameValueCollection();
        }

        /// <summary>
        /// Starts a new document with the root element of the message type.
        /// </summary>
        protected virtual void BuildXml()
        {
            XmlMessage = new XmlDocument();
            XmlMessage.AppendChild(XmlMessage.CreateNode(XmlNodeType.Element, MessageType.ToString(), ""));
        }

        public static XmlNode GetChildNodeByName(XmlNode xmlNode, string name)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (StringCompare(node.Name, name))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Process a string comparison ignoring case sensitivity.
        /// </summary>
        public static bool StringCompare(string string1, string string2)
        {
            return String.Compare(string1, string2, true, CultureInfo.CurrentCulture) == 0;
        }
    }
}
