/*
 * Wraps an implementation specific data result code carried in an "impl-spec-data" element and
 * maps it to a description and a ResultTypes value. The code can come from XML, from a ResultTypes
 * value through a reverse table, or be given together with a description. An explicit description
 * wins over the table text, and GetFieldsList exposes both code and description.
 */
using System;
using System.Xml;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ImplementationSpecificDataDTD
    {

        public string ResultTypeCode;
        /// <summary>
        /// Null or empty means the getter derives the text from the code.
        /// </summary>
        private string resultTypeDescription;
        public string ResultTypeDescription
        {
            get
            {
                if (!string.IsNullOrEmpty(resultTypeDescription))
                {
                    return resultTypeDescription;
                }
                else
                {
                    if (string.IsNullOrEmpty(ResultTypeCode))
                    {
                        return null;
                    }
                    // Codes outside the table, such as "4060", give a null description.
                    switch (ResultTypeCode.ToUpper())
                    {
                        case "4010": return "Device Type is XTS-RMS-1.0";
                        case "4011": return "Device Type is XTS-RMS-2.0";
                        case "4020": return "Device Type is APX";
                        case "4030": return "Device Type is HPD";
                        case "4040": return "Device Type is Cellocator Olympic";
                        case "4050": return "Device Type is Trimble";
                        default: return null;
                    }
                }
            }
            set { resultTypeDescription = value; }
        }

        public ResultTypes ResultType
        {
            get
            {
                // Unknown codes, including an empty one, fall back to DeviceTypeIsXtsRsm10, so
                // this value cannot tell an unknown code from "4010". ResultTypeCode must be
                // non-null because ToUpper is called on it directly.
                switch (ResultTypeCode.ToUpper())
                {
                    case "4010": return ResultTypes.DeviceTypeIsXtsRsm10;
                    case "4011": return ResultTypes.DeviceTypeIsXtsRsm20;
                    case "4020": return ResultTypes.DeviceTypeIsApx;
                    case "4030": return ResultTypes.DeviceTypeIsHpd;
                    case "4040": return ResultTypes.DeviceTypeIsCellocatorOlympic;
                    case "4050": return ResultTypes.DeviceTypeIsTrimble;
                    default: return ResultTypes.DeviceTypeIsXtsRsm10;
                }
            }
        }
        public ImplementationSpecificDataDTD() { }

        public ImplementationSpecificDataDTD(ResultTypes resultType)
        {
            // Reverse of the ResultType table. A value outside the enum, such as (ResultTypes)0,
            // stores an empty code, whose description is then null and whose ResultType reads back
            // as DeviceTypeIsXtsRsm10.
            switch (resultType)
            {
                case ResultTypes.DeviceTypeIsXtsRsm10: ResultTypeCode = "4010"; break;
                case ResultTypes.DeviceTypeIsXtsRsm20: ResultTypeCode = "4011"; break;
                case ResultTypes.DeviceTypeIsApx: ResultTypeCode = "4020"; break;
                case ResultTypes.DeviceTypeIsHpd: ResultTypeCode = "4030"; break;
                case ResultTypes.DeviceTypeIsCellocatorOlympic: ResultTypeCode = "4040"; break;
                case ResultTypes.DeviceTypeIsTrimble: ResultTypeCode = "4050"; break;
                default: ResultTypeCode = String.Empty; break;
            }
        }
        public ImplementationSpecificDataDTD(string resultTypeCode, string resultTypeDescription)
        {
            ResultTypeCode = resultTypeCode;
            // Writes the field directly rather than through the property; the effect is the same,
            // since the setter only stores the value.
            this.resultTypeDescription = resultTypeDescription;
        }


        public static ImplementationSpecificDataDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode node = ASTROHelper.GetChildNodeByName(xmlNode, "impl-spec-data");
            if (node == null)
                return null;

            ImplementationSpecificDataDTD result = new ImplementationSpecificDataDTD();
            // Only the code is taken from the element text; the description is left to the table
            // lookup.
            result.ResultTypeCode = node.InnerText;
            return result;
        }
        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "impl-spec-data", "");
            node.InnerText = ResultTypeCode;
            return node;
        }

        public enum ResultTypes
        {
            /// <summary>
            /// Each value is its code read as hexadecimal: "4010" is 0x4010 = 16400, "4020" is
            /// 0x4020 = 16416, "4050" is 0x4050 = 16464.
            /// </summary>
            DeviceTypeIsXtsRsm10 = 16400,
            DeviceTypeIsXtsRsm20 = 16401,
            DeviceTypeIsApx = 16416,
            DeviceTypeIsHpd = 16432,
            DeviceTypeIsCellocatorOlympic = 16448,
            DeviceTypeIsTrimble = 16464,
        }

        public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
        {
            nvc.Add("GPS Implementation Specific Data Result Code", ResultTypeCode);
            // May add a null description for codes outside the table.
            nvc.Add("GPS Implementation Specific Data Result Description", ResultTypeDescription);
        }
    }
}
