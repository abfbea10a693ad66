/*
 * Extension methods that convert between the System.Xml and LINQ to XML object models, and that
 * read child element text with a fallback value. Each conversion goes through a writer or reader
 * into a fresh document, so the result is a separate copy of the input.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Diagnostics.CodeAnalysis;
using System;

namespace SylaRen
{
    public static class XmlExtensions
    {
        public static XElement GetXElement(this XmlNode node)
        {
            XDocument xDoc = new XDocument();

            using (XmlWriter xmlWriter = xDoc.CreateWriter())
                node.WriteTo(xmlWriter);

            return xDoc.Root;
        }

        /// <summary>
        /// Returns the whole loaded XmlDocument, not its document element. The document is itself
        /// an XmlNode whose child is the converted element.
        /// </summary>
        public static XmlNode GetXmlNode(this XElement element)
        {
            using (XmlReader xmlReader = element.CreateReader())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);
                return xmlDoc;
            }
        }

        public static string SafeGetElementString(this XElement element, string key)
        {
            return SafeGetElementString(element, key, "");
        }

        /// <summary>
        /// A null or empty key, or no child with that name, returns defaultValue. Otherwise it
        /// returns the text of the first matching child with nested text concatenated, so a Port
        /// child holding 80 gives the string 80.
        /// </summary>
        public static string SafeGetElementString(this XElement element, string key, string defaultValue)
        {
           if (!string.IsNullOrEmpty(key) && element.Element(key) != null)
                return (string)element.Element(key);
            else
                return defaultValue;
        }

        public static XDocument GetXDocument(this XmlDocument document)
        {
            XDocument xDoc = new XDocument();
            using (XmlWriter xmlWriter = xDoc.CreateWriter())
                document.WriteTo(xmlWriter);

            // The declaration is copied explicitly so its version, encoding and standalone values
            // carry over to the XDocument.
            var xmlDeclaration = document.ChildNodes.OfType<XmlDeclaration>().FirstOrDefault();
            if (xmlDeclaration != null)
                xDoc.Declaration = new XDeclaration(xmlDeclaration.Version, xmlDeclaration.Encoding, xmlDeclaration.Standalone);

            return xDoc;
        }

        public static XmlDocument GetXmlDocument(this XDocument document)
        {
            using (XmlReader xmlReader = document.CreateReader())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);
                // The declaration is re-added as the first node so the XmlDocument keeps it.
                if (document.Declaration != null)
                {
                    var xmlDeclaration = xmlDoc.CreateXmlDeclaration(document.Declaration.Version, document.Declaration.Encoding, document.Declaration.Standalone);
                    xmlDoc.InsertBefore(xmlDeclaration, xmlDoc.FirstChild);
                }

                return xmlDoc;
            }
        }
    }
}
