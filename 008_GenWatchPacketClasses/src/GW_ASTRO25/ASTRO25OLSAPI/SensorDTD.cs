/*
 * Holds one sensor's name, value and type as strings. They are read from the sensor-name,
 * sensor-value and sensor-type children of a sensor element and written back the same way or as
 * name/value pairs. Each instance also carries a GUID, which SensorInfoDTD uses as a unique key.
 */
using System;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class SensorDTD
    {
        public string SensorName;
        public string SensorValue;
        public string SensorType;

        //Guid internal member is generated the first time the GUID is read
        private string guid = string.Empty;
        /// <summary>
        /// The GUID is created on the first read and kept afterwards, so repeated reads on one
        /// instance return the same string while separate instances get different ones.
        /// </summary>
        public string GUID
        {
            get
            {
                if (guid.Length == 0)
                {
                    guid = Guid.NewGuid().ToString();
                }

                return guid;
            }
        }

        public SensorDTD()
        {
        }

        /// <summary>
        /// Returns null for a null node or one without children. Unknown children are ignored, and
        /// missing ones leave their fields null.
        /// </summary>
        public static SensorDTD CreateFromXML(XmlNode xmlNode)
        {
            if (xmlNode == null)
            {
                return null;
            }

            SensorDTD sensor = null;   
            if (xmlNode.ChildNodes.Count == 0)
            {
                return null;
            }
            sensor = new SensorDTD();

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (BaseMessage.StringCompare(node.Name, "sensor-name"))
                {
                    sensor.SensorName = node.InnerText;
                }
                else if (BaseMessage.StringCompare(node.Name, "sensor-value"))
                {
                    sensor.SensorValue = node.InnerText;
                }
                else if (BaseMessage.StringCompare(node.Name, "sensor-type"))
                {
                    sensor.SensorType = node.InnerText;
                }
            }

            return sensor;
        }

		public XmlNode GetXMLNode(XmlDocument xmlDoc)
		{
			XmlNode sensorNode = xmlDoc.CreateNode(XmlNodeType.Element, "sensor", "");
			XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "sensor-name", "");
			node.InnerText = SensorName;
			sensorNode.AppendChild(node);

			node = xmlDoc.CreateNode(XmlNodeType.Element, "sensor-value", "");
			node.InnerText = SensorValue;
			sensorNode.AppendChild(node);

			node = xmlDoc.CreateNode(XmlNodeType.Element, "sensor-type", "");
			node.InnerText = SensorType;
			sensorNode.AppendChild(node);

            return sensorNode;
        }

		/// <summary>
		/// The keys embed the sensor name, so two sensors with the same name add under the same
		/// key, which NameValueCollection keeps as several values.
		/// </summary>
		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			nvc.Add("GPS Sensor " + SensorName + " Value" , SensorValue);
			nvc.Add("GPS Sensor " + SensorName + " Type" , SensorType);
		}
    }
}
