/*
 * Adds a named child element or attribute to a node, and does nothing when the value is null or
 * empty.
 */
using System.Xml;

namespace GenWatchPacketClasses.GenIIBAPI
{
    class Shared
    {
		/// <summary>
		/// Returns the new element, or null when the value was empty and nothing was added.
		/// </summary>
		internal static XmlNode AddPropertyNode(string propertyName, string propertyValue, XmlDocument xmlDoc, XmlNode aNode)
		{
			XmlNode pNode = null;
			if (!string.IsNullOrEmpty(propertyValue))
			{
				pNode = xmlDoc.CreateNode(XmlNodeType.Element, propertyName, "");
				pNode.InnerText = propertyValue;
				aNode.AppendChild(pNode);
			}
			return pNode;
		}

		/// <summary>
		/// Returns the parent node whether or not an attribute was added.
		/// </summary>
		internal static XmlNode AddPropertyAttribute(string attributeName, string attributeValue, XmlDocument xmlDoc, XmlNode aNode)
		{
			if (!string.IsNullOrEmpty(attributeValue))
			{
				XmlAttribute pAttr = xmlDoc.CreateAttribute(attributeName);
				pAttr.Value = attributeValue;
				aNode.Attributes.Append(pAttr);
			}
			return aNode;
		}
    }
}
