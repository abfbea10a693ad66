/*
 * Holds an application's name and id, read from or written to an "application" element whose text
 * is the name and whose "application-id" attribute is the id, and also flattened into a name/value
 * list.
 */
using System;
using System.Xml;
using GenWatchPacketClasses.GenIIBAPI;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ApplicationDTD
    {
        public string ApplicationId;
        public string ApplicationName;

        public ApplicationDTD()
        {
        }

        /// <summary>
        /// Looks for an "application" child under the given node and returns null when none is
        /// found. A missing "application-id" attribute leaves ApplicationId null.
        /// </summary>
        public static ApplicationDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode applicationNode = ASTROHelper.GetChildNodeByName(xmlNode, "application");
            if (applicationNode == null)
            {
                return null;
            }
            ApplicationDTD application = new ApplicationDTD();
            application.ApplicationName = applicationNode.InnerText;
            if (applicationNode.Attributes.Count > 0 &&
                applicationNode.Attributes["application-id"] != null)
            {
                application.ApplicationId = applicationNode.Attributes["application-id"].Value;
            }

            return application;
        }

		public XmlNode GetXMLNode(XmlDocument xmlDoc)
		{
			XmlNode applicationNode = xmlDoc.CreateNode(XmlNodeType.Element, "application", "");
			applicationNode.InnerText = ApplicationName;
			Shared.AddPropertyAttribute("application-id", ApplicationId, xmlDoc, applicationNode);

			return applicationNode;
		}

		/// <summary>
		/// Both entries are added even when a value is null, and the keys are the XML names.
		/// </summary>
		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			nvc.Add("application", ApplicationName);
			nvc.Add("application-id", ApplicationId);
		}
	}
}
