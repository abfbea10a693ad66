/*
 * Groups a customer's agency group, agency and location parts under one Customer XML element.
 * CreateFromXML finds the Customer child of a given parent and hands that element to each part's
 * own parser. GetXMLNode and GetFieldsList then delegate to each part in the order agency group,
 * agency, location, and skip any part that is null.
 */
using System.Xml;
using System.Xml.Schema;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
	public class CustomerDTD
	{
		public AgencyGroupDTD AgencyGroup;
		public AgencyDTD      Agency;
		public LocationDTD    Location;

		public CustomerDTD()
		{}

		/// <summary>
		/// Returns null when the parent is null, has no children or has no Customer child, so a
		/// non-null result always has a Customer element behind it.
		/// </summary>
		public static CustomerDTD CreateFromXML(System.Xml.XmlNode xmlNode)
		{
			if (xmlNode == null)
				return null;
			if (xmlNode.ChildNodes.Count == 0)
				return null;

			System.Xml.XmlNode cNode = GenIIBBaseMessage.GetChildNodeByName(xmlNode, "Customer");
			if (cNode == null)
				return null;

			CustomerDTD aNode = new CustomerDTD();
			aNode.AgencyGroup = AgencyGroupDTD.CreateFromXML(cNode);
			aNode.Agency      = AgencyDTD     .CreateFromXML(cNode);
			aNode.Location    = LocationDTD   .CreateFromXML(cNode);

			return aNode;
		}

		public System.Xml.XmlNode GetXMLNode(System.Xml.XmlDocument xmlDoc)
		{
			System.Xml.XmlNode aNode = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "Customer", "");

			if (AgencyGroup != null)
				AgencyGroup.GetXMLNode(xmlDoc, aNode);
			if (Agency != null)
				Agency.GetXMLNode(xmlDoc, aNode);
			if (Location != null)
				Location.GetXMLNode(xmlDoc, aNode);

			return aNode;
		}

		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			if (AgencyGroup != null)
				AgencyGroup.GetFieldsList(ref nvc);
			if (Agency != null)
				Agency.GetFieldsList(ref nvc);
			if (Location != null)
				Location.GetFieldsList(ref nvc);
		}
	}
}
