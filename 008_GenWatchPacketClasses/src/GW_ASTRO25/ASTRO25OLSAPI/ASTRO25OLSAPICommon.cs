/*
 * Converts parts of an ASTRO25 OLS API message between XML nodes, display field lists and, for
 * some classes, a token-encoded byte form. Each class follows the same pattern. A static
 * CreateFromXML is given a parent node, looks up its own named child through
 * ASTROHelper.GetChildNodeByName, and returns null if that child is absent. GetXMLNode builds the
 * element again inside a supplied XmlDocument, and GetFieldsList appends readable fields to a
 * NameValueCollection that the caller shares between classes. The token-aware classes expose
 * IsMyToken, so a caller can check a leading byte before it picks a decoder or encoder.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    #region Language Definition Classes

    #region OutputInfoDTD

    /// <summary>
    /// Holds one name/value pair read from an output-info element.
    /// </summary>
    public class OutputInfoDTD
    {
        public string OutputName;
        public string OutputValue;

        public OutputInfoDTD()
        {
        }

        public OutputInfoDTD(string outputName, string outputValue)
        {
            OutputName = outputName;
            OutputValue = outputValue;
        }

        /// <summary>
        /// The node passed in is the parent of output-info, not the element itself. A missing
        /// output-name or output-value child leaves that field null rather than failing the parse.
        /// </summary>
        public static OutputInfoDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode oiNode = ASTROHelper.GetChildNodeByName(xmlNode, "output-info");
            if (oiNode == null)
            {
                return null;
            }

            OutputInfoDTD outputInfo = new OutputInfoDTD();
            XmlNode tmpNode = ASTROHelper.GetChildNodeByName(oiNode, "output-name");
            if (tmpNode != null)
            {
                outputInfo.OutputName = tmpNode.InnerText;
            }

            tmpNode = ASTROHelper.GetChildNodeByName(oiNode, "output-value");
            if (tmpNode != null)
            {
                outputInfo.OutputValue = tmpNode.InnerText;
            }

            return outputInfo;
        }

        /// <summary>
        /// The returned element is created in xmlDoc but not attached to it, so the caller must
        /// append it. Both child elements are always written, whichever fields are set.
        /// </summary>
        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode oiNode = xmlDoc.CreateNode(XmlNodeType.Element, "output-info", "");
            
            XmlNode tmpNode = xmlDoc.CreateNode(XmlNodeType.Element, "output-name", "");
            tmpNode.InnerText = OutputName;
            oiNode.AppendChild(tmpNode);

            tmpNode = xmlDoc.CreateNode(XmlNodeType.Element, "output-value", "");
            tmpNode.InnerText = OutputValue;
            oiNode.AppendChild(tmpNode);

            return oiNode;
        }

        /// <summary>
        /// NameValueCollection.Add joins values under an existing key instead of replacing them.
        /// Two output-info blocks added to the same collection therefore share one comma-separated
        /// entry per key.
        /// </summary>
        public void GetFieldsList(ref NameValueCollection nvc)
        {
            nvc.Add("output-name", OutputName);
            nvc.Add("output-value", OutputValue);
        }
    }

    #endregion

    #region EventInfoDTD

    public class EventInfoDTD
    {
        public string EventInfo;        // Ascii_String

        public EventInfoDTD()
        {
        }
        /// <summary>
        /// The entire InnerText of event-info is taken as one string, including text from any
        /// nested elements.
        /// </summary>
        public static EventInfoDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode ieNode = ASTROHelper.GetChildNodeByName(xmlNode, "event-info");
            if (ieNode == null)
            {
                return null;
            }

            EventInfoDTD eventInfo = new EventInfoDTD();
            eventInfo.EventInfo = ieNode.InnerText;
            
            return eventInfo;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode ieNode = xmlDoc.CreateNode(XmlNodeType.Element, "event-info", "");
            ieNode.InnerText = EventInfo;
            return ieNode;
        }

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            // EventInfo must be set before this call, because ToString is called on it directly.
            nvc.Add("GPS Event Information", EventInfo.ToString());
        }
    }

    #endregion

    #region PeriodicTriggerDTD

    public class PeriodicTriggerDTD
    {
        /// <summary>
        /// Unknown is the default value of Type for a new instance. It stays Unknown when XML
        /// parsing finds no recognized child.
        /// </summary>
        public enum PeriodicTriggerTypes
        {
            Unknown = 0,
            Interval = 1,
            TrgDistance = 2,
        }

        public enum Tokens
        {
            Interval = 0x31,            /* Token Defined in ASTRO25 OLS API A.3.26                       */
            PeriodicTrigger = 0x34,     /* Defined in ASTRO25 OLS API A.3.28 (Change to ASTRO25 OLS API) */
            TriggerCondition = 0x4A     /* Undocumented                                                  */
        }

        public PeriodicTriggerDTD.PeriodicTriggerTypes Type;
        public int TriggerValue;

        public PeriodicTriggerDTD() { }
        public PeriodicTriggerDTD(PeriodicTriggerDTD.PeriodicTriggerTypes type, int triggerValue)
        {
            Type = type;
            TriggerValue = triggerValue;
        }

        /// <summary>
        /// Every child is visited, so the last interval or trg-distance child sets both Type and
        /// TriggerValue. Unparseable text still sets the type but leaves the value at 0. For
        /// example, &lt;interval&gt;abc&lt;/interval&gt; yields Interval with value 0. With no
        /// recognized child, the result is Unknown with value 0.
        /// </summary>
        public static PeriodicTriggerDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode ptNode = ASTROHelper.GetChildNodeByName(xmlNode, "periodic-trigger");
            if (ptNode == null)
            {
                return null;
            }

            PeriodicTriggerDTD triggerInfo = new PeriodicTriggerDTD();

            foreach (XmlNode tmpNode in ptNode.ChildNodes)
            {
                if (BaseMessage.StringCompare(tmpNode.Name, "interval"))
                {
                    triggerInfo.Type = PeriodicTriggerTypes.Interval;
                    if (!Int32.TryParse(tmpNode.InnerText, out triggerInfo.TriggerValue))
                    {
                        triggerInfo.TriggerValue = 0;
                    }
                }
                else if (BaseMessage.StringCompare(tmpNode.Name, "trg-distance"))
                {
                    triggerInfo.Type = PeriodicTriggerTypes.TrgDistance;
                    if (!Int32.TryParse(tmpNode.InnerText, out triggerInfo.TriggerValue))
                    {
                        triggerInfo.TriggerValue = 0;
                    }
                }
            }

            return triggerInfo;
        }

        /// <summary>
        /// Every type other than TrgDistance, including Unknown, is serialized as an interval
        /// element.
        /// </summary>
        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode ptNode = xmlDoc.CreateNode(XmlNodeType.Element, "periodic-trigger", "");

            string tagName = "interval";
            if (Type == PeriodicTriggerTypes.TrgDistance)
            {
                tagName = "trg-distance";
            }

            XmlNode triggerNode = xmlDoc.CreateNode(XmlNodeType.Element, tagName, "");
            triggerNode.InnerText = TriggerValue.ToString(); ;
            ptNode.AppendChild(triggerNode);

            return ptNode;
        }

        /// <summary>
        /// The trigger type label for an Unknown type comes from the enum name, giving the text
        /// "Unknown".
        /// </summary>
        public void GetFieldsList(ref NameValueCollection nvc)
        {
            if (Type == PeriodicTriggerTypes.Interval)
            {
                nvc.Add("trigger type", "interval");
            }
            else if (Type == PeriodicTriggerTypes.TrgDistance)
            {
                nvc.Add("trigger type", "trg-distance");
            }
            else
            {
                nvc.Add("trigger type", PeriodicTriggerTypes.Unknown.ToString());
            }
            nvc.Add("trigger value", TriggerValue.ToString());
        }

        // See if this is our token
        public static bool IsMyToken(byte token)
        {
            // Only the PeriodicTrigger token matches here. The Interval and TriggerCondition byte
            // values are not recognized.
            if (token == (byte)PeriodicTriggerDTD.Tokens.PeriodicTrigger)
            {
                return true;
            }
            return false;
        }

        /*
         * 4A -- TriggerCondition DTD
         * (83) -- GPSPeriodicTrigger DTD 
         *  C4 --PeriodicTrigger tag
         *   31 --Interval Tag
         *    0108 --Value
         */
        public List<byte> GetEncodedXml()
        {
            /*
             * Actual XML:
             *   <XXX_DTD>
             *     <periodic-trigger>
             *       <interval>120</interval>
             *     </periodic-trigger>
             *   </XXX_DTD>
             */

            List<byte> encodedXml = new List<byte>();

            // For now, only supports Interval timers
            encodedXml.Add((byte)Tokens.PeriodicTrigger);
            // The PeriodicTrigger token is always emitted first. For any type other than Interval,
            // the output is that single byte with no value. For an Interval of 120, the output is
            // 0x34, then 0x31, then the variable-length bytes that ASTROHelper.WriteUIntVar
            // produces for 120.
            if (Type == PeriodicTriggerTypes.Interval)
            {
                encodedXml.Add((byte)Tokens.Interval);
                // TriggerValue is cast to uint before the variable-length encoding.
                encodedXml.AddRange(ASTROHelper.WriteUIntVar((uint)TriggerValue));
            }

            return encodedXml;
        }
    }

    #endregion

    #region OperationErrorDTD

    /// <summary>
    /// Wraps a ResultDTD and adds the operation-error element around it for XML, while accepting
    /// any of three result tokens in encoded form.
    /// </summary>
    public class OperationErrorDTD
    {
        public enum Tokens
        {
            result__result_code_uintvar_follows = 0x37,         /* Defined in ASTRO25 OLS API A.4.3      */
            result__result_code_zero_follows = 0x38,            /* Token Defined in ASTRO25 OLS API A.4.3 */
            result_opaque__result_code_uintvar_follows = 0x39   /* Token Defined in ASTRO25 OLS API A.4.3 */
        }

        public ResultDTD Result;

        public OperationErrorDTD()
        {
        }

        public static OperationErrorDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode oeNode = ASTROHelper.GetChildNodeByName(xmlNode, "operation-error");
            if (oeNode == null)
            {
                return null;
            }

            OperationErrorDTD opErr = new OperationErrorDTD();
            // oeNode is passed as the parent, so ResultDTD looks for its own element inside
            // operation-error.
            opErr.Result = ResultDTD.CreateFromXML(oeNode);
            return opErr;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode oeNode = xmlDoc.CreateNode(XmlNodeType.Element, "operation-error", "");
            // Result must be non-null here, because its node is appended without a check. The same
            // applies to GetFieldsList, which hands the collection straight to Result.
            oeNode.AppendChild(Result.GetXMLNode(xmlDoc));
            return oeNode;
        }

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            Result.GetFieldsList(ref nvc);
        }
        public static bool IsMyToken(byte token)
        {
            // The three tokens are variants of one result encoding, with a uintvar code, a zero
            // code, or an opaque form with a uintvar code. Any of them marks the bytes as an
            // operation error.
            if (token == (byte)OperationErrorDTD.Tokens.result__result_code_uintvar_follows ||
                token == (byte)OperationErrorDTD.Tokens.result__result_code_zero_follows ||
                token == (byte)OperationErrorDTD.Tokens.result_opaque__result_code_uintvar_follows)
            {
                return true;
            }
            return false;
        }

        public static OperationErrorDTD CreateFromEncodedXML(ref List<byte> encodedXml)
        {
            // The first byte is only inspected, never removed, so an empty list throws
            // ArgumentOutOfRangeException. On a match, the list still starts with the token and is
            // handed by ref to ResultDTD.CreateFromEncodedXML for decoding.
            if (!IsMyToken(encodedXml[0]))
            {
                return null;
            }
            else
            {
                OperationErrorDTD opErr = new OperationErrorDTD();
                opErr.Result = ResultDTD.CreateFromEncodedXML(ref encodedXml);
                return opErr;
            }
        }
    }

    #endregion

    #region RequireImplementationSpecificDataDTD

    /// <summary>
    /// The request type is kept as code text such as "40". The enum and the description are derived
    /// from that text on demand.
    /// </summary>
    public class RequireImplementationSpecificDataDTD
    {
        public enum RequestTypes
        {
            DeviceType = 0x40,
        }

        public string RequestTypeCode;
        private string requestTypeDescription;
        public string RequestTypeDescription
        {
            get
            {
                // A description that was set explicitly and is non-empty wins. Otherwise one is
                // derived from the code, which is compared in upper case. For example, code "40"
                // gives "Device Type", while "41" or a null code gives null.
                if (!String.IsNullOrEmpty(requestTypeDescription))
                {
                    return requestTypeDescription;
                }

                if (String.IsNullOrEmpty(RequestTypeCode))
                {
                    return null;
                }
                switch (RequestTypeCode.ToUpper())
                {
                    case "40":
                        return "Device Type";
                }

                return null;
            }
            set { requestTypeDescription = value; }
        }

        public RequestTypes RequestType
        {
            get
            {
                // Every code, known or not, maps to DeviceType. RequestTypeCode must be non-null,
                // because ToUpper is called on it directly.
                switch (RequestTypeCode.ToUpper())
                {
                    case "40":
                        return RequestTypes.DeviceType;
                }
                return RequestTypes.DeviceType;
            }
        }

        public RequireImplementationSpecificDataDTD()
        {
        }

        public RequireImplementationSpecificDataDTD(RequestTypes requestType)
        {
            // The description is left unset, so RequestTypeDescription derives it from the code
            // that is set here.
            switch (requestType)
            {
                case RequestTypes.DeviceType:
                    RequestTypeCode = "40";
                    break;
            }
        }

        public RequireImplementationSpecificDataDTD(string requestTypeCode, string requestTypeDescription)
        {
            RequestTypeCode = requestTypeCode;
            // Passing a null or empty description keeps the derived description from the code in
            // effect.
            RequestTypeDescription = requestTypeDescription;
        }

        public static RequireImplementationSpecificDataDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode mrNode = ASTROHelper.GetChildNodeByName(xmlNode, "require-impl-spec-data");
            if (mrNode == null)
            {
                return null;
            }

            RequireImplementationSpecificDataDTD implSpecData = new RequireImplementationSpecificDataDTD();
            // Only the code is read from XML, as the element's whole InnerText. The description is
            // always derived afterwards.
            implSpecData.RequestTypeCode = mrNode.InnerText;
            return implSpecData;
        }

        public XmlNode GetXMLNode(XmlDocument xmlDoc)
        {
            XmlNode mrNode = xmlDoc.CreateNode(XmlNodeType.Element, "require-impl-spec-data", "");
            mrNode.InnerText = RequestTypeCode;
            return mrNode;
        }

        public void GetFieldsList(ref NameValueCollection nvc)
        {
            nvc.Add("GPS Require Implementation Specific Data Request Type Code", RequestTypeCode);
            // The description added here may be derived, and it can be null for an unrecognized
            // code. NameValueCollection accepts a null value.
            nvc.Add("GPS Require Implementation Specific Data Request Type Description", RequestTypeDescription);
        }
    }
    #endregion

    #endregion  // End L1 - Language Definition Classes
}
