/*
 * Represents a GenIIB asset request: an add, update or delete of a radio asset together with its
 * customer. The xml constructor fills Customer, Asset and Action from the first child of the
 * parsed message. BuildXml does the reverse after the base class has built the message.
 * GetFieldsList flattens the same data into labelled pairs.
 */
using System;
using System.Collections.Specialized;
using System.Xml;

namespace GenWatchPacketClasses.GenIIBAPI
{
    public class AssetRequestDTD : GenIIBBaseMessage
    {
        public RadioDTD Asset;
        public CustomerDTD Customer;
        public Actions Action;

        public enum Actions
        {
            Unknown = 0,
            Add = 1,
            Update = 2,
            Delete = 3,
        }

        public AssetRequestDTD()
            : base(MessageTypes.AssetRequest)
        {
        }

        public AssetRequestDTD(string xml)
            : base(MessageTypes.AssetRequest, xml)
        {
            // Without a parsed message or a first child, Customer and Asset stay null and Action
            // stays Unknown.
            if (XmlMessage == null) return;
            if (XmlMessage.FirstChild == null) return;

            Customer = CustomerDTD.CreateFromXML(XmlMessage.FirstChild);
            Asset = RadioDTD.CreateFromXML(XmlMessage.FirstChild);

            Action = GetMessageAction(XmlMessage.FirstChild);
        }

        protected override void BuildXml()
        {
            base.BuildXml();

            // The action is written by enum name, for example "Update", which is the text
            // GetMessageAction recognizes when reading it back.
            XmlNode node = XmlMessage.CreateNode(XmlNodeType.Element, "Action", "");
            node.InnerText = Action.ToString();
            XmlMessage.FirstChild.AppendChild(node);


            // Null parts are left out of the XML rather than written as empty elements.
            if (Customer != null)
                XmlMessage.FirstChild.AppendChild(Customer.GetXMLNode(XmlMessage));
            if (Asset != null)
                XmlMessage.FirstChild.AppendChild(Asset.GetXMLNode(XmlMessage));
        }

        /// <summary>
        /// Scans direct children only, and each Action element overwrites the result, so the last
        /// recognized one wins. Text other than Add, Update or Delete leaves the earlier value, so
        /// a lone "Remove" yields Unknown.
        /// </summary>
        public static Actions GetMessageAction(XmlNode xmlNode)
        {
            if (xmlNode == null) return Actions.Unknown;
            if (xmlNode.ChildNodes.Count == 0) return Actions.Unknown;

            Actions action = Actions.Unknown;

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (StringCompare(node.Name, "Action"))
                {
                    if (StringCompare(node.InnerText, "Add"))
                        action = Actions.Add;
                    else if (StringCompare(node.InnerText, "Update"))
                        action = Actions.Update;
                    else if (StringCompare(node.InnerText, "Delete"))
                        action = Actions.Delete;
                }
            }

            return action;
        }

        public override NameValueCollection GetFieldsList()
        {
            var nvc = new NameValueCollection();
            // Gives, for example, "GenIIB Asset Delete"; a message parsed without a recognized
            // action shows "GenIIB Asset Unknown".
            nvc.Add("Packet Type", "GenIIB Asset " + Action.ToString());

            if (Customer != null) Customer.GetFieldsList(ref nvc);
            if (Asset != null) Asset.GetFieldsList(ref nvc);

            return nvc;
        }
    }
}
