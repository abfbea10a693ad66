/*
 * Holds one location report: report and server times, a satellite count, a shape, horizontal and
 * vertical speed, a horizontal direction and opaque extra data. It is filled either from XML,
 * where each known child of an "Info-data" element sets one field, or from a token-encoded byte
 * list, where each token byte announces the field whose bytes follow. The filled object can be
 * written back as an "info-data" element or flattened into a name/value list. It can also be
 * rescaled by ConvertToImperial, which passes the rescaling on to the shape.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections.Specialized;


namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class InfoDataDTD
    {
        /// <summary>
        /// Generated when bit wise XML is sent.  There is no exact xml clone of this
        /// </summary>
        public enum Tokens : int
        {
            /// <summary>
            /// The six shape values equal ShapeDTD.Tokens, so IsMyToken accepts them here while the
            /// decoder hands them to ShapeDTD.
            /// </summary>
            Point2d = 102, 							 // 01100110,
            Point3d = 105, 							 // 01101001,
            Point3dWithAltAcc = 106, 				 // 01101010,
            Circle2d = 81,						 	 // 01010001, 
            Circle3d = 84, 						     // 01010100,   
            Circle3dWithAltAcc = 85, 				 // 01010101,   

            /// <summary>
            /// InfoTime_OPAQUE_I_5 is followed by five bytes holding the packed time, while
            /// InfoTime_OPAQUE_T is a bare byte that the decoder only drops.
            /// </summary>
            InfoTime_OPAQUE_I_5 = 52, 		         // 00110100, 
            InfoTime_OPAQUE_T   = 53, 				 // 00110101, 

            SpeedHor = 108, 				         // 01101100,   
            DirectionHor = 86, 				         // 01010110,   
            SpeedVrt = 112						     // 01110000 
        }

        /// <summary>
        /// InfoTime and ServerTime stay at DateTime.MinValue when never filled, and GetXMLNode
        /// relies on that to leave out info-time.
        /// </summary>
        public DateTime InfoTime;
        public DateTime ServerTime;
        public int SatellitesNum;
        public ShapeDTD Shape;
        public Double SpeedHor;
        public int DirectionHor;
        public Double SpeedVrt;
        public ImplementationSpecificDataDTD ImplementationSpecificData;

        public InfoDataDTD()
        {
        }

        /// <summary>
        /// Reads the "Info-data" child of the given node and returns null if there is none. Unknown
        /// children are ignored, and a field whose element is missing keeps its default.
        /// </summary>
        public static InfoDataDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode infoDataNode = ASTROHelper.GetChildNodeByName(xmlNode, "Info-data");
            if (infoDataNode == null)
            {
                return null;
            }
            InfoDataDTD infoData = new InfoDataDTD();
            foreach (XmlNode node in infoDataNode.ChildNodes)
            {
                if (BaseMessage.StringCompare(node.Name, "info-time"))
                {
                    // An unparsable time becomes 1 Jan 1900 rather than MinValue, so GetXMLNode
                    // still writes info-time for it.
                    if (!ASTROHelper.ParseDateTimeValue(node.InnerText, out infoData.InfoTime))
                    {
                        infoData.InfoTime = new DateTime(1900, 1, 1);
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "server-time"))
                {
                    if (!ASTROHelper.ParseDateTimeValue(node.InnerText, out infoData.ServerTime))
                    {
                        infoData.ServerTime = new DateTime(1900, 1, 1);
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "satellites-num"))
                {
                    if (!int.TryParse(node.InnerText, out infoData.SatellitesNum))
                    {
                        infoData.SatellitesNum = 0;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "shape"))
                {
                    infoData.Shape = ShapeDTD.CreateFromXML(node);
                }
                else if (BaseMessage.StringCompare(node.Name, "speed-hor"))
                {
                    if (!double.TryParse(node.InnerText, out infoData.SpeedHor))
                    {
                        infoData.SpeedHor = 0.0;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "direction-hor"))
                {
                    if (!int.TryParse(node.InnerText, out infoData.DirectionHor))
                    {
                        infoData.DirectionHor = 0;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "speed-vrt"))
                {
                    if (!double.TryParse(node.InnerText, out infoData.SpeedVrt))
                    {
                        infoData.SpeedVrt = 0.0;
                    }
                }
                else if (BaseMessage.StringCompare(node.Name, "impl-spec-data"))
                {
                    infoData.ImplementationSpecificData = new ImplementationSpecificDataDTD(node.InnerText, string.Empty);
                }
            }
            return infoData;
        }

		/// <summary>
		/// Consumes tokens from the front of the shared list until the list is empty, a token not
		/// handled here appears, or a field is too short. Any bytes left after a stop remain in the
		/// list for the caller, since it is passed by ref. Fields not seen keep their defaults, so
		/// an empty list yields an object holding only defaults.
		/// </summary>
		public static InfoDataDTD CreateFromEncodedXML(ref  List<byte> encodedXml)
		{
            InfoDataDTD infoData = new InfoDataDTD();
            while (encodedXml.Count > 0)
			{
				if (encodedXml[0] == (byte)InfoDataDTD.Tokens.InfoTime_OPAQUE_I_5)
				{
					 //five octets of information => this is where info time is.
                    encodedXml.RemoveAt(0);
                    // Fewer than five bytes after the token means the time is cut short, so
                    // decoding stops with the token already removed.
                    if (encodedXml.Count < 5)
                    {
                        break;
                    }

                    // The five bytes go into positions 3 to 7 of an eight-byte buffer, so that
                    // read as a big-endian 64-bit number they form its low 40 bits. BitConverter
                    // reads in host order and NetworkToHostOrder swaps as needed, so the value is
                    // the same on any host.
                    byte[] ary = new byte[8];
                    for (int i = 3; i < 8; i++)
                    {
                        ary[i] = encodedXml[0];
                        encodedXml.RemoveAt(0);
                    }
                    long tempLong = BitConverter.ToInt64(ary, 0);
                    tempLong = System.Net.IPAddress.NetworkToHostOrder(tempLong);
                    UInt64 val = (UInt64)tempLong;
                    
                    // From the least significant bit, the layout is: seconds in bits 0-5, minutes
                    // 6-11, hours 12-16, day 17-21, month 22-25 and year 26-38. Each mask is
                    // (1<<high)-(1<<low), and dividing by 2^low shifts the field down. For
                    // example, val 990 gives 990 & 63 = 30 seconds and (990 & 4032) / 64 = 960 /
                    // 64 = 15 minutes.
                    int Second = (int)(val & ((1UL << 6) - 1));
                    int Minute = (int)((val & ((1UL << 12) - (1UL << 6))) / 
                                        (UInt64)(Math.Pow(2, 6)));
                    int Hour   = (int)((val & ((1UL << 17) - (1UL << 12))) / 
                                        (UInt64)(Math.Pow(2, 12)));
                    int Day = (int)((val & ((1UL << 22) - (1UL << 17))) /
                                        (UInt64)(Math.Pow(2, 17)));
                    int Month = (int)((val & ((1UL << 26) - (1UL << 22))) /
                                        (UInt64)(Math.Pow(2, 22)));
                    int Year = (int)((val & ((1UL << 39) - (1UL << 26))) /
                                        (UInt64)(Math.Pow(2, 26)));

                    // An out-of-range field, such as month 0 or day 0, makes the DateTime
                    // constructor throw, and nothing here catches it.
                    infoData.InfoTime = new DateTime(Year, Month, Day, Hour, Minute, Second);
				}
                else if (encodedXml[0] == (byte)InfoDataDTD.Tokens.InfoTime_OPAQUE_T)
                {
                    // Only the token byte is consumed, since no payload follows it.
                    encodedXml.RemoveAt(0);
                    continue;
                }
                else if (ShapeDTD.IsMyToken(encodedXml[0]))
                {
                    // ShapeDTD peeks at this same token and PointDTD consumes it together with the
                    // coordinates. A null return means too few bytes or an unknown tag, and
                    // decoding stops.
                    ShapeDTD shape = ShapeDTD.CreateFromEncodedXML(ref encodedXml);
                    if (shape == null)
                    {
                        break;
                    }
                    infoData.Shape = shape;
                }
                else if (encodedXml[0] == (byte)InfoDataDTD.Tokens.SpeedHor)
              	{
                    encodedXml.RemoveAt(0);

                    // The helper reads a variable-length unsigned value and also advances the list
                    // past it.
                    infoData.SpeedHor = ASTROHelper.ReadUFloatVar(ref encodedXml);

                }
                else if (encodedXml[0] == (byte)InfoDataDTD.Tokens.DirectionHor)
                {
                    encodedXml.RemoveAt(0);
                    if (encodedXml.Count == 0)
                    {
                        break;
                    }

                	// Direction is a single unsigned byte, so it lies in 0..255.
                	infoData.DirectionHor = encodedXml[0];
                    encodedXml.RemoveAt(0);
                }
                else if (encodedXml[0] == (byte)InfoDataDTD.Tokens.SpeedVrt)
                {
                    encodedXml.RemoveAt(0);

                    // Vertical speed uses the signed variable-length reader, unlike horizontal
                    // speed.
                    infoData.SpeedVrt = ASTROHelper.ReadSFloatVar(ref encodedXml);
                }
                else
                {
                    // Any other byte, for example a result token, stops decoding and stays at the
                    // head of the list.
                    break;
                }
			}

			return infoData;
		}

		/// <summary>
		/// Returns true for every token the encoded decoder can act on, including the shape tokens
		/// it passes to ShapeDTD.
		/// </summary>
		public static bool IsMyToken(byte token)
		{
			switch(token)
			{
				case (byte)InfoDataDTD.Tokens.Point2d:						 	 // 01100110,
				case (byte)InfoDataDTD.Tokens.Point3d:						 	 // 01101001,
				case (byte)InfoDataDTD.Tokens.Point3dWithAltAcc:					 // 01101010,
				case (byte)InfoDataDTD.Tokens.Circle2d:						 	 // 01010001, 
				case (byte)InfoDataDTD.Tokens.Circle3d:							 // 01010100,   
				case (byte)InfoDataDTD.Tokens.Circle3dWithAltAcc:				 // 01010101,   
				case (byte)InfoDataDTD.Tokens.DirectionHor:						 // 01010110,   
				case (byte)InfoDataDTD.Tokens.InfoTime_OPAQUE_I_5:                // 00110100, 
				case (byte)InfoDataDTD.Tokens.InfoTime_OPAQUE_T:				 // 00110101, 
				case (byte)InfoDataDTD.Tokens.SpeedHor:							 // 01101100,   
				case (byte)InfoDataDTD.Tokens.SpeedVrt:							 // 01110000 
					return true;
				default:
					return false;

			}
		}
    
		/// <summary>
		/// Builds an "info-data" element. Info-time is left out when InfoTime formats as
		/// 00010101000000, the unset DateTime.MinValue. Server-time and the three motion values are
		/// always written, even when zero, and the shape and extra data are added only when
		/// present.
		/// </summary>
		public XmlNode GetXMLNode(XmlDocument xmlDoc)
		{
		    XmlNode infoDataNode = xmlDoc.CreateNode(XmlNodeType.Element, "info-data", "");

		    XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "info-time", "");
		    node.InnerText = InfoTime.ToString("yyyyMMddHHmmss");
            if (!BaseMessage.StringCompare(node.InnerText, "00010101000000"))
            {
                infoDataNode.AppendChild(node);
            }

		    node = xmlDoc.CreateNode(XmlNodeType.Element, "server-time", "");
		    node.InnerText = ServerTime.ToString("yyyyMMddHHmmss");
		    infoDataNode.AppendChild(node);

		    if (Shape != null)
		    {
		        infoDataNode.AppendChild(Shape.GetXMLNode(xmlDoc));
		    }

		    node = xmlDoc.CreateNode(XmlNodeType.Element, "speed-hor", "");
		    node.InnerText = SpeedHor.ToString(System.Globalization.CultureInfo.InvariantCulture);
		    infoDataNode.AppendChild(node);

		    node = xmlDoc.CreateNode(XmlNodeType.Element, "direction-hor", "");
		    node.InnerText = DirectionHor.ToString();
		    infoDataNode.AppendChild(node);

		    node = xmlDoc.CreateNode(XmlNodeType.Element, "speed-vrt", "");
		    node.InnerText = SpeedVrt.ToString(System.Globalization.CultureInfo.InvariantCulture);
		    infoDataNode.AppendChild(node);

		    if (ImplementationSpecificData != null)
		    {
		        infoDataNode.AppendChild(ImplementationSpecificData.GetXMLNode(xmlDoc));
		    }

		    return infoDataNode;
		}

		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			// Times are given as OLE Automation dates, so 1 Jan 1900 becomes 2, and numbers use
			// the current culture. Extra-data entries are added before the shape entries.
			nvc.Add("GPS Information Timestamp", InfoTime.ToOADate().ToString());
			nvc.Add("GPS Server Timestamp", ServerTime.ToOADate().ToString());
			nvc.Add("GPS Number of Satellites", SatellitesNum.ToString());
			nvc.Add("GPS Horizontal Speed", SpeedHor.ToString());
			nvc.Add("GPS Horizontal Direction", DirectionHor.ToString());
			nvc.Add("GPS Vertical Speed", SpeedVrt.ToString());
			if (ImplementationSpecificData != null)
			{
				ImplementationSpecificData.GetFieldsList(ref nvc);
			}
			if (Shape != null)
			{
				Shape.GetFieldsList(ref nvc);
			}
		}
		/// <summary>
		/// Scales both speeds by 0.621371192, so 100 becomes about 62.14, then lets the shape
		/// rescale its radius and altitude. DirectionHor and SatellitesNum are untouched, and
		/// calling this twice scales twice.
		/// </summary>
		public void ConvertToImperial()
		{
			SpeedHor *= 0.621371192;
			SpeedVrt *= 0.621371192;
			if (Shape != null)
			{
				Shape.ConvertToImperial();
			}
		}
    }
}
