/*
 * Collects the sensors found under a sensor-info element, keyed by each sensor's generated GUID.
 * It writes or flattens them by handing each SensorDTD the same document or list in turn.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class SensorInfoDTD
    {
        public SortedList<string, SensorDTD> Sensors;

        public SensorInfoDTD()
        {
            Sensors = new SortedList<string, SensorDTD>();
        }

        /// <summary>
        /// Returns null when there is no sensor-info child, and sensor elements that yield null are
        /// skipped.
        /// </summary>
        public static SensorInfoDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode sensorNode = ASTROHelper.GetChildNodeByName(xmlNode, "sensor-info");
            if (sensorNode == null)
            {
                return null;
            }

            SensorInfoDTD sensorInfo = new SensorInfoDTD();
            SensorDTD sensor;

            foreach (XmlNode node in sensorNode.ChildNodes)
            {
                if (BaseMessage.StringCompare(node.Name, "sensor"))
                {
                    sensor = SensorDTD.CreateFromXML(node);
                    if (sensor != null)
                    {
                        // Keying by GUID lets sensors with the same name coexist. Since SortedList
                        // orders by key, output order follows the random GUIDs rather than
                        // document order.
                        sensorInfo.Sensors.Add(sensor.GUID, sensor);
                    }
                }
            }
            return sensorInfo;
        }

		public XmlNode GetXMLNode(XmlDocument xmlDoc)
		{
			XmlNode sensorInfoNode = xmlDoc.CreateNode(XmlNodeType.Element, "sensor-info", "");
			foreach (SensorDTD sensor in Sensors.Values)
			{
				sensorInfoNode.AppendChild(sensor.GetXMLNode(xmlDoc));
			}

			return sensorInfoNode;
		}

		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			foreach (SensorDTD sensor in Sensors.Values)
			{
				sensor.GetFieldsList(ref nvc);
			}
		}
    }
}
