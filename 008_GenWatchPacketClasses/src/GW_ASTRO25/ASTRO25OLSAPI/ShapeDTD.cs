/*
 * Describes a location shape as one of four types plus the PointDTD holding its values. From XML,
 * the type comes from the name of the shape element's first child and the point from that child's
 * elements. From encoded bytes, the type comes from the leading token, which is only peeked at so
 * that PointDTD can consume it along with the data. Writing to XML reverses the XML path, and
 * field listing and ConvertToImperial are passed on to the point.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections.Specialized;


namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ShapeDTD
    {
        /// <summary>
        /// This enum is possibly generated when bit wise XML is sent.  This enum holds all possible
        /// tokens that might be sent from a generated .dll.
        /// </summary>
        public enum Tokens : int
        {
            Point2d = 102,
            Point3d = 105,
            Point3dWithAltAcc = 106,
            Circle2d = 81,
            Circle3d = 84,
            Circle3dWithAltAcc = 85
        }

        /// <summary>
        /// The two WithAltAcc tokens map to the 3d types, so the type alone does not show an
        /// altitude accuracy, though the point still carries it.
        /// </summary>
        public enum ShapeTypes
        {
            Point2d = 0,
            Point3d = 1,
            Circle2d = 2,
            Circle3d = 3
        }

        public ShapeTypes Type;
        public PointDTD Point;

        public ShapeDTD()
        {
        }

        /// <summary>
        /// Only the first child is examined and any further children are ignored. An unrecognised
        /// first child yields null, and the point can be null if that child has no children.
        /// </summary>
        public static ShapeDTD CreateFromXML(XmlNode xmlNode)
        {
            if (xmlNode == null)
            {
                return null;
            }

            if (xmlNode.FirstChild == null)
            {
                return null;
            }
            
            ShapeDTD shape = new ShapeDTD();

            if (BaseMessage.StringCompare(xmlNode.FirstChild.Name, "point-2d"))
            {
                shape.Type = ShapeTypes.Point2d;
            }
            else if (BaseMessage.StringCompare(xmlNode.FirstChild.Name, "point-3d"))
            {
                shape.Type = ShapeTypes.Point3d;
            }
            else if (BaseMessage.StringCompare(xmlNode.FirstChild.Name, "circle-2d"))
            {
                shape.Type = ShapeTypes.Circle2d;
            }
            else if (BaseMessage.StringCompare(xmlNode.FirstChild.Name, "circle-3d"))
            {
                shape.Type = ShapeTypes.Circle3d;
            }
            else
            {
                return null;
            }

            shape.Point = PointDTD.CreateFromXML(xmlNode.FirstChild);

            return shape;
        }

		public static ShapeDTD CreateFromEncodedXML(ref List<byte> encodedXml)
		{
            if (encodedXml == null)
            {
                return null;
            }
            // The eight bytes counted here include the token, and PointDTD checks for eight again
            // after removing it.
            if (encodedXml.Count < 8)
            {
                return null;
            }

            ShapeDTD shape = new ShapeDTD();

            byte tag = encodedXml[0];
            if (tag == (byte)ShapeDTD.Tokens.Point2d)
			{
                shape.Type = ShapeTypes.Point2d;
			}
            else if (tag == (byte)ShapeDTD.Tokens.Point3d ||
                tag == (byte)ShapeDTD.Tokens.Point3dWithAltAcc)
			{
                shape.Type = ShapeTypes.Point3d;
			}
            else if (tag == (byte)ShapeDTD.Tokens.Circle2d)
			{
                shape.Type = ShapeTypes.Circle2d;
			}
            else if (tag == (byte)ShapeDTD.Tokens.Circle3d ||
                tag == (byte)ShapeDTD.Tokens.Circle3dWithAltAcc)
			{
                shape.Type = ShapeTypes.Circle3d;
			}
			else
			{
				return null;
			}

            // The tag byte has not been removed yet, which PointDTD needs. If PointDTD returns
            // null, the shape is still returned, with a null Point.
            shape.Point = PointDTD.CreateFromEncodedXML(ref encodedXml);
		    return shape;
		}

		public static bool IsMyToken(byte token)
		{
			switch(token)
			{
				case (byte)ShapeDTD.Tokens.Point2d:						 	 // 01100110,
				case (byte)ShapeDTD.Tokens.Point3d:						 	 // 01101001,
				case (byte)ShapeDTD.Tokens.Point3dWithAltAcc:					 // 01101010,
				case (byte)ShapeDTD.Tokens.Circle2d:						 	 // 01010001, 
				case (byte)ShapeDTD.Tokens.Circle3d:							 // 01010100,   
				case (byte)ShapeDTD.Tokens.Circle3dWithAltAcc:					 // 01010101,   
					return true;
				default:
					return false;

			}
		}
    
        public XmlNode GetXMLNode(XmlDocument xmlDoc)
		{
		    XmlNode shapeNode = xmlDoc.CreateNode(XmlNodeType.Element, "shape", "");

		    // The child element name comes from Type, so Circle3d gives circle-3d, and the point
		    // adds its lat, long, radius and altitude elements beneath it.
		    XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, GetShapeDescription(Type), "");
		    shapeNode.AppendChild(node);

		    Point.GetXMLNodeProperties(xmlDoc, ref node);

		    return shapeNode;
		}

        private static string GetShapeDescription(ShapeTypes shapeType)
        {
            if (shapeType == ShapeTypes.Circle2d)
            {
                return "circle-2d";
            }
            else if (shapeType == ShapeTypes.Circle3d)
            {
                return "circle-3d";
            }
            else if (shapeType == ShapeTypes.Point2d)
            {
                return "point-2d";
            }
            else if (shapeType == ShapeTypes.Point3d)
            {
                return "point-3d";
            }

            // Reached only for values outside the four declared types, such as an integer cast to
            // ShapeTypes.
            return "unknown";
        }

		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			nvc.Add("GPS Shape Type", Type.ToString());
			Point.GetFieldsList(ref nvc);
		}

		public void ConvertToImperial()
		{
			if (Point != null)
			{
				Point.ConvertToImperial();
			}
		}
    }
}
