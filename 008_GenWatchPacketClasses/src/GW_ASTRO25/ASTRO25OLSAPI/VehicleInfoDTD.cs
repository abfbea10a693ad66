/*
 * Holds an odometer reading taken from the odometer child of a vehicle-info element. It is written
 * back as the same element or as a name/value pair, and can be rescaled by ConvertToImperial.
 */
using System;
using System.Xml;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class VehicleInfoDTD
    {
        public int Odometer;

        public VehicleInfoDTD()
        {
        }

        public static VehicleInfoDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode vehicleNode = ASTROHelper.GetChildNodeByName(xmlNode, "vehicle-info");
            if (vehicleNode == null)
            {
                return null;
            }
            VehicleInfoDTD vehicleInfo = new VehicleInfoDTD();
            foreach (XmlNode node in vehicleNode.ChildNodes)
            {
                if (BaseMessage.StringCompare(node.Name, "odometer"))
                {
                    // Text that is not a whole number, such as "12.5", leaves the odometer at 0.
                    if (!int.TryParse(node.InnerText, out vehicleInfo.Odometer))
                    {
                        vehicleInfo.Odometer = 0;
                    }
                }
            }

            return vehicleInfo;
        }

		public XmlNode GetXMLNode(XmlDocument xmlDoc)
		{
			XmlNode vehicleNode = xmlDoc.CreateNode(XmlNodeType.Element, "vehicle-info", "");
			XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "odometer", "");
			node.InnerText = Odometer.ToString();
			vehicleNode.AppendChild(node);

			return vehicleNode;
		}

		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			nvc.Add("GPS Vehicle Odometer", Odometer.ToString());
		}

		/// <summary>
		/// Scales by 0.621371192 and rounds to the nearest integer, with halves going to even, so
		/// 100 becomes 62.137... and then 62.
		/// </summary>
		public void ConvertToImperial()
		{
			Odometer = System.Convert.ToInt32(Odometer * 0.621371192);
		}
    }
}
