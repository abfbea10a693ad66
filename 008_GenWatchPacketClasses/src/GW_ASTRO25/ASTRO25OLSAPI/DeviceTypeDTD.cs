/*
 * Holds a GPS device type code and turns it into a readable description and a DeviceTypes value
 * through two matching lookup tables keyed on the code string. CreateFromXML fills only the code
 * from a "device-type" child element, and GetXMLNode writes it back as the same element.
 * GetFieldsList adds both code and description to a name/value list. An explicitly set description
 * takes priority over the table text.
 */
using System;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class DeviceTypeDTD
    {
        public string DeviceTypeCode;

        /// <summary>
        /// Backing store for an explicit description; null or empty means the getter falls back to
        /// the code table.
        /// </summary>
        private string deviceTypeDescription;
        public string DeviceTypeDescription
        {
            get
            {
                if (!string.IsNullOrEmpty(deviceTypeDescription))
                {
                    return deviceTypeDescription;
                }
                else
                {
                    if (string.IsNullOrEmpty(DeviceTypeCode))
                    {
                        return null;
                    }
                    // Unknown codes, such as "99", give null rather than an error, so callers
                    // reading the description must accept null.
                    switch (DeviceTypeCode.ToUpper())
                    {
                        case "10": return "XTS-RSM-1.0";
                        case "11": return "XTS-RSM-2.0";
                        case "20": return "APX";
                        case "30": return "HPD";
                        case "40": return "Cellocator Olympic";
                        case "50": return "Trimble";
                        default: return null;
                    }
                }
            }
            set { deviceTypeDescription = value; }
        }

        public DeviceTypes DeviceType
        {
            get
            {
                // Starts at XtsRsm0100 so any code not in the table, such as "99", yields
                // XtsRsm0100. Unlike the description getter there is no null check, so
                // DeviceTypeCode must be set before this is read.
                DeviceTypes deviceType = DeviceTypes.XtsRsm0100;
                switch (DeviceTypeCode.ToUpper())
                {
                    case "10": deviceType = DeviceTypes.XtsRsm0100; break;
                    case "11": deviceType = DeviceTypes.XtxRsm0200; break;
                    case "20": deviceType = DeviceTypes.Apx; break;
                    case "30": deviceType = DeviceTypes.Hpd; break;
                    case "40": deviceType = DeviceTypes.CellocatorOlympic; break;
                    case "50": deviceType = DeviceTypes.Trimble; break;
                    default:
                        break;
                }
                return deviceType;
            }
        }
        public DeviceTypeDTD() { }

        public DeviceTypeDTD(string deviceTypeCode, string deviceDescription)
        {
            DeviceTypeCode = deviceTypeCode;
            // Goes through the property setter; an empty description is stored but the getter
            // still treats it as absent.
            DeviceTypeDescription = deviceDescription;
        }
        public static DeviceTypeDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode node = ASTROHelper.GetChildNodeByName(xmlNode, "device-type");
            if (node == null)
                return null;

            // Only the code is read; the description stays unset, so DeviceTypeDescription comes
            // from the table.
            DeviceTypeDTD result = new DeviceTypeDTD();
            result.DeviceTypeCode = node.InnerText;
            return result;
        }
        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "device-type", "");
            node.InnerText = DeviceTypeCode;
            return node;
        }

        public enum DeviceTypes
        {
            /// <summary>
            /// Each value is its code string read as hexadecimal: "10" is 0x10 = 16, "20" is 0x20 =
            /// 32, "50" is 0x50 = 80.
            /// </summary>
            XtsRsm0100 = 16,
            XtxRsm0200 = 17,
            Apx = 32,
            Hpd = 48,
            CellocatorOlympic = 64,
            Trimble = 80,
        }

        public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
        {
            nvc.Add("GPS Device Type Code", DeviceTypeCode);
            // The description entry may be null when the code is outside the table.
            nvc.Add("GPS Device Type Description", DeviceTypeDescription);
        }
    }
}
