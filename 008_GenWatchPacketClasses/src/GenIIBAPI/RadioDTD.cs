/*
 * Holds one radio's identity and assignment details as raw strings, and moves them between an XML
 * element, in-memory fields and a list of display labels. CreateFromXML finds the named child,
 * Radio by default, under a parent node and copies each recognised grandchild's text into its
 * field. GetXMLNode writes the non-empty fields back as child elements of a new element, and
 * GetFieldsList adds the non-empty ones under readable labels. SystemKey and RadioKey join the ID
 * fields into composite keys.
 */
using System.Xml;
using System;
using System.Xml.Schema;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GenIIBAPI
{
	public class RadioDTD
	{
		/// <summary>
		/// Every field holds the element text as read, with no parsing; a field stays null when its
		/// element is absent.
		/// </summary>
		public string	WacnID;
		public string	SystemID;
		public string	RadioID;
		public string	SerialNumber;
		public string	ModelNumber;
		public string	RadioAlias;
		public string	RatePlanID;
		public string	SystemType;
		public string	Enabled;
		public string	Foreign;
		public string	TagID;
		public string	Department;
		public string	Vehicle;
		public string	AssignedTo;
		public string	Timestamp;
		public string	ZoneID;
		public string	SiteID;
		public string	GroupID;

		/// <summary>
		/// Joins with hyphens: WacnID "A1" and SystemID "2" give "A1-2". A null part concatenates
		/// as empty, so a missing WacnID gives "-2".
		/// </summary>
		public string SystemKey
		{
			get
			{
				return WacnID + "-" + SystemID;
			}
		}

		/// <summary>
		/// Extends SystemKey with RadioID, so the example above with RadioID "300" gives
		/// "A1-2-300".
		/// </summary>
		public string RadioKey
		{
			get
			{
				return SystemKey + "-" + RadioID;
			}
		}

		public RadioDTD()
		{}

		public static RadioDTD CreateFromXML(System.Xml.XmlNode xmlNode)
		{
			return CreateFromXML("Radio", xmlNode);
		}

		/// <summary>
		/// Returns null when xmlNode is null, has no children or has no child named nodeName.
		/// Otherwise each child of that element whose name matches a field sets that field,
		/// unrecognised names are skipped, and a repeated name keeps the last text. The order of
		/// the children does not matter.
		/// </summary>
		public static RadioDTD CreateFromXML(string nodeName, System.Xml.XmlNode xmlNode)
		{
			if (xmlNode == null)
				return null;
			if (xmlNode.ChildNodes.Count == 0)
				return null;

			RadioDTD aNode = new RadioDTD();

			System.Xml.XmlNode rNode = GenIIBBaseMessage.GetChildNodeByName(xmlNode, nodeName);
			if (rNode == null)
				return null;
			foreach (System.Xml.XmlNode dNode in rNode.ChildNodes)
			{
				if (GenIIBBaseMessage.StringCompare(dNode.Name, "WacnID"))
					aNode.WacnID = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "SystemID"))
					aNode.SystemID = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "RadioID"))
					aNode.RadioID = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "SerialNumber"))
					aNode.SerialNumber = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "ModelNumber"))
					aNode.ModelNumber = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "RadioAlias"))
					aNode.RadioAlias = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "RatePlanID"))
					aNode.RatePlanID = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "SystemType"))
					aNode.SystemType = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "Enabled"))
					aNode.Enabled = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "Foreign"))
					aNode.Foreign = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "TagID"))
					aNode.TagID = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "Department"))
					aNode.Department = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "Vehicle"))
					aNode.Vehicle = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "AssignedTo"))
					aNode.AssignedTo = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "Timestamp"))
					aNode.Timestamp = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "ZoneID"))
					aNode.ZoneID = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "SiteID"))
					aNode.SiteID = dNode.InnerText;
				else if (GenIIBBaseMessage.StringCompare(dNode.Name, "GroupID"))
					aNode.GroupID = dNode.InnerText;
			}

			return aNode;
		}

		public System.Xml.XmlNode GetXMLNode(System.Xml.XmlDocument xmlDoc)
		{
			return GetXMLNode("Radio", xmlDoc);
		}

		/// <summary>
		/// Builds a new element named nodeName that xmlDoc owns but that is not yet attached, so
		/// the caller must append it. AddPropertyNode drops null or empty fields, so only set
		/// values appear, in the fixed order below.
		/// </summary>
		public System.Xml.XmlNode GetXMLNode(string nodeName, System.Xml.XmlDocument xmlDoc)
		{
			System.Xml.XmlNode aNode = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, nodeName, "");

			Shared.AddPropertyNode("WACNID",      this.WacnID,      xmlDoc, aNode);
			Shared.AddPropertyNode("SystemID",    this.SystemID,    xmlDoc, aNode);
			Shared.AddPropertyNode("RadioID",     this.RadioID,     xmlDoc, aNode);
			Shared.AddPropertyNode("SerialNumber",this.SerialNumber,xmlDoc, aNode);
			Shared.AddPropertyNode("ModelNumber", this.ModelNumber, xmlDoc, aNode);
			Shared.AddPropertyNode("RadioAlias",  this.RadioAlias,  xmlDoc, aNode);
			Shared.AddPropertyNode("RatePlanID",  this.RatePlanID,  xmlDoc, aNode);
			Shared.AddPropertyNode("SystemType",  this.SystemType,  xmlDoc, aNode);
			Shared.AddPropertyNode("TagID",       this.TagID,       xmlDoc, aNode);
			Shared.AddPropertyNode("Department",  this.Department,  xmlDoc, aNode);
			Shared.AddPropertyNode("Vehicle",     this.Vehicle,     xmlDoc, aNode);
			Shared.AddPropertyNode("AssignedTo",  this.AssignedTo,  xmlDoc, aNode);
			Shared.AddPropertyNode("Enabled",     this.Enabled,     xmlDoc, aNode);
			Shared.AddPropertyNode("Foreign",     this.Foreign,     xmlDoc, aNode);
			Shared.AddPropertyNode("Timestamp",   this.Timestamp,   xmlDoc, aNode);
			Shared.AddPropertyNode("ZoneID",      this.ZoneID,      xmlDoc, aNode);
			Shared.AddPropertyNode("SiteID",      this.SiteID,      xmlDoc, aNode);
			Shared.AddPropertyNode("GroupID",     this.GroupID,     xmlDoc, aNode);

			return aNode;
		}

		/// <summary>
		/// Appends non-empty fields under display labels, several of which differ from the field
		/// names, such as RadioID as Display ID and GroupID as Display Talkgroup; Timestamp is not
		/// listed. If nvc already holds a label, NameValueCollection.Add keeps both values under it
		/// and the getter joins them with commas.
		/// </summary>
		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			if (!string.IsNullOrEmpty(this.WacnID))
				nvc.Add("WACN ID", this.WacnID);
			if (!string.IsNullOrEmpty(this.SystemID))
				nvc.Add("System ID", this.SystemID);
			if (!string.IsNullOrEmpty(this.RadioID))
				nvc.Add("Display ID", this.RadioID);
			if (!string.IsNullOrEmpty(this.SerialNumber))
				nvc.Add("Serial Number", this.SerialNumber);
			if (!string.IsNullOrEmpty(this.ModelNumber))
				nvc.Add("Model Number", this.ModelNumber);
			if (!string.IsNullOrEmpty(this.RadioAlias))
				nvc.Add("ID Alias", this.RadioAlias);
			if (!string.IsNullOrEmpty(this.RatePlanID))
				nvc.Add("Rate Plan ID", this.RatePlanID);
			if (!string.IsNullOrEmpty(this.SystemType))
				nvc.Add("System Type", this.SystemType);
			if (!string.IsNullOrEmpty(this.TagID))
				nvc.Add("Tag ID", this.TagID);
			if (!string.IsNullOrEmpty(this.Department))
				nvc.Add("Department", this.Department);
			if (!string.IsNullOrEmpty(this.Vehicle))
				nvc.Add("Vehicle", this.Vehicle);
			if (!string.IsNullOrEmpty(this.AssignedTo))
				nvc.Add("Assigned To", this.AssignedTo);
			if (!string.IsNullOrEmpty(this.Enabled))
				nvc.Add("Enabled", this.Enabled);
			if (!string.IsNullOrEmpty(this.Foreign))
				nvc.Add("Foreign", this.Foreign);
			if (!string.IsNullOrEmpty(this.ZoneID))
				nvc.Add("Zone ID", this.ZoneID);
			if (!string.IsNullOrEmpty(this.SiteID))
				nvc.Add("Site ID", this.SiteID);
			if (!string.IsNullOrEmpty(this.GroupID))
				nvc.Add("Display Talkgroup", this.GroupID);
		}
	}
}
