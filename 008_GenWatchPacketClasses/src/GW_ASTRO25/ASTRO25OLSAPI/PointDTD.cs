/*
 * Holds a location point: latitude and longitude plus optional radius, altitude and altitude
 * accuracy, each with a private flag recording whether it was ever assigned. The flags are set
 * only through the property setters, and they decide which values go to XML and to the name/value
 * list, so unset values are left out rather than shown as zero. A point is built either from the
 * child elements of a shape element or from a token byte followed by packed coordinates and the
 * extra values that token calls for.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class PointDTD
    {
        /// <summary>
        /// Setting any property, even to 0, marks it present. ConvertToImperial writes the backing
        /// fields directly, so it leaves the flags as they were.
        /// </summary>
        private bool latitudeSet = false;
        private double latitude;

        public double Latitude
        {
            get { return latitude; }
            set { latitudeSet = true; latitude = value; }
        }

        private bool longitudeSet = false;
        private double longitude;

        public double Longitude
        {
            get { return longitude; }
            set { longitudeSet = true; longitude = value; }
        }

        private bool radiusSet = false;
        private double radius;

        public double Radius
        {
            get { return radius; }
            set { radiusSet = true; radius = value; }
        }

        private bool altitudeSet = false;
        private double altitude;

        public double Altitude
        {
            get { return altitude; }
            set { altitudeSet = true; altitude = value; }
        }

        private bool altitudeAccuracySet = false;
        private double altitudeAccuracy;

        public double AltitudeAccuracy
        {
            get { return altitudeAccuracy; }
            set { altitudeAccuracySet = true; altitudeAccuracy = value; }
        }

        public PointDTD()
        {
        }

        /// <summary>
        /// Returns null for a null node or one with no children. A child that is missing or
        /// unparsable leaves that value unset, so it will not be output.
        /// </summary>
        public static PointDTD CreateFromXML(XmlNode xmlNode)
        {
            if (xmlNode == null)
            {
                return null;
            }

            if (xmlNode.ChildNodes.Count == 0)
            {
                return null;
            }

            PointDTD point = new PointDTD();
            double tempValue = 0.0;

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (BaseMessage.StringCompare(node.Name, "lat"))
                {
                    if (double.TryParse(node.InnerText, out tempValue))
                    {
                        point.Latitude = tempValue;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "long"))
                {
                    if (double.TryParse(node.InnerText, out tempValue))
                    {
                        point.Longitude = tempValue;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "altitude"))
                {
                    if (double.TryParse(node.InnerText, out tempValue))
                    {
                        point.Altitude = tempValue;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "radius"))
                {
                    if (double.TryParse(node.InnerText, out tempValue))
                    {
                        point.Radius = tempValue;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "altitude-acc"))
                {
                    if (double.TryParse(node.InnerText, out tempValue))
                    {
                        point.AltitudeAccuracy = tempValue;
                    }
                }
            }

            return point;
        }

        /// <summary>
        /// Appends lat, long, radius and altitude children to the given element in that order, each
        /// only if set, and returns that same element. Altitude accuracy is not written here.
        /// </summary>
        public XmlNode GetXMLNodeProperties(XmlDocument xmlDoc, ref XmlNode aNode)
		{
		    if (latitudeSet) {
		    	XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "lat", "");
		        node.InnerText = Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);

		        aNode.AppendChild(node);
            }

		    if (longitudeSet) {
		    	XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "long", "");
		        node.InnerText = Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
		        aNode.AppendChild(node);
		    }

            if (radiusSet) {
		        XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "radius", "");
		        node.InnerText = Radius.ToString(System.Globalization.CultureInfo.InvariantCulture);
		        aNode.AppendChild(node);
            }

            if (altitudeSet) {
		        XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "altitude", "");
		        node.InnerText = Altitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
		        aNode.AppendChild(node);
		    }
            return aNode;
		}

		/// <summary>
		/// Unlike the XML writer, this also lists altitude accuracy when it is set. Values use the
		/// current culture.
		/// </summary>
		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			if (latitudeSet)
			{
				nvc.Add("GPS Latitude", Latitude.ToString());
			}
			if (longitudeSet)
			{
				nvc.Add("GPS Longitude", Longitude.ToString());
			}
			if (radiusSet)
			{
				nvc.Add("GPS Radius", Radius.ToString());
			}
			if (altitudeSet)
			{
				nvc.Add("GPS Altitude", Altitude.ToString());
			}
			if (altitudeAccuracySet)
			{
				nvc.Add("GPS Altitude Accuracy", AltitudeAccuracy.ToString());
			}
        }

		/// <summary>
		/// Multiplies radius and altitude by 0.000621371192237334, so 1000 becomes about 0.62.
		/// Latitude, longitude and altitude accuracy keep their values.
		/// </summary>
		public void ConvertToImperial()
		{
			radius *= 0.000621371192237334;
			altitude *= 0.000621371192237334;
		}
        /// <summary>
        /// This enum is possibly generated when bit wise XML is sent.  This enum holds all possible
        /// tokens that might be sent from a generated .dll.
        /// </summary>
		public enum Tokens : int
		{
			/// <summary>
			/// These are the same byte values as ShapeDTD.Tokens, and the token decides which
			/// optional values follow the coordinates.
			/// </summary>
			Point2d = 102,  						 // 01100110,
			Point3d = 105,  						 // 01101001,
			Point3dWithAltAcc = 106,  				 // 01101010,
			Circle2d = 81,   						 // 01010001, 
			Circle3d = 84,   						 // 01010100,   
			Circle3dWithAltAcc = 85   				 // 01010101,   
		}

		public static bool IsMyToken(byte token)
		{
			switch(token)
			{
				case (byte)PointDTD.Tokens.Point2d:						 	 // 01100110,
				case (byte)PointDTD.Tokens.Point3d:						 	 // 01101001,
				case (byte)PointDTD.Tokens.Point3dWithAltAcc:					 // 01101010,
				case (byte)PointDTD.Tokens.Circle2d:						 	 // 01010001, 
				case (byte)PointDTD.Tokens.Circle3d:							 // 01010100,   
				case (byte)PointDTD.Tokens.Circle3dWithAltAcc:					 // 01010101,   
					return true;
				default:
					return false;

			}
		}

        /// <summary>
        /// The list must start with one of these tokens, otherwise null is returned and nothing is
        /// consumed. After the token come four bytes of latitude and four of longitude, then a
        /// radius for circle tokens, an altitude for 3d tokens and an altitude accuracy for
        /// WithAltAcc tokens, read in that order. For example, Circle3dWithAltAcc reads lat, long,
        /// radius, altitude and then accuracy.
        /// </summary>
        public static PointDTD CreateFromEncodedXML(ref List<byte> encodedXml)
        {
            if (encodedXml == null || encodedXml.Count == 0)
            {
                return null;
            }
            if (!PointDTD.IsMyToken(encodedXml[0]))
            {
                return null;
            }
            PointDTD point = new PointDTD();

            byte tag = encodedXml[0];
            
            encodedXml.RemoveAt(0);

            // With fewer than eight bytes left, null is returned after the token byte has already
            // been removed.
            if (encodedXml.Count < 8)
            {
                return null;
            }

            // ToArray copies the whole remaining list each time, and the parser reads only its
            // first four bytes. RemoveRange then moves the list past them.
            point.Latitude = PointDTD.ParseLatitude(encodedXml.ToArray());
            encodedXml.RemoveRange(0,4);

            point.Longitude = PointDTD.ParseLongitude(encodedXml.ToArray());
            encodedXml.RemoveRange(0,4);

            if (tag == (byte)PointDTD.Tokens.Circle2d ||
                tag == (byte)PointDTD.Tokens.Circle3d ||
                tag == (byte)PointDTD.Tokens.Circle3dWithAltAcc)
            {

                point.Radius = ASTROHelper.ReadUFloatVar(ref encodedXml);
            }

            if (tag == (byte)PointDTD.Tokens.Point3d ||
                tag == (byte)PointDTD.Tokens.Point3dWithAltAcc ||
                tag == (byte)PointDTD.Tokens.Circle3d ||
                tag == (byte)PointDTD.Tokens.Circle3dWithAltAcc)
            {

                point.Altitude = ASTROHelper.ReadSFloatVar(ref encodedXml);
            }

            if (tag == (byte)PointDTD.Tokens.Point3dWithAltAcc ||
                tag == (byte)PointDTD.Tokens.Circle3dWithAltAcc)
            {

                point.AltitudeAccuracy = ASTROHelper.ReadUFloatVar(ref encodedXml);
            }
            return point;
        }

        /// <summary>
        /// Reads a big-endian signed 32-bit value from the first four bytes and scales it by
        /// 360/2^32. So 2^30 gives 90 and -2^31 gives -180, and results run from -180 up to just
        /// below 180.
        /// </summary>
        static public double ParseLongitude( byte[] bytes)
        {
            Int32 longValue = BitConverter.ToInt32(bytes, 0);
            longValue = System.Net.IPAddress.NetworkToHostOrder(longValue);
            
            double val = longValue;


            return (val * 360) / Math.Pow(2, 32);
        }

        /// <summary>
        /// Uses the same read but scales by 90/2^31. So 2^30 gives 45, -2^31 gives -90, and the
        /// largest value gives just below 90.
        /// </summary>
        public static double ParseLatitude(byte[] bytes)
        {
            Int32 longValue = BitConverter.ToInt32(bytes, 0);
            longValue = System.Net.IPAddress.NetworkToHostOrder(longValue);
            
            double val = longValue;


            return (val * 90)/ Math.Pow(2, 31);
        }
    }
}
