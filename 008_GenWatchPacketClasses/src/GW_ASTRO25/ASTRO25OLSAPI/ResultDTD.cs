/*
 * Holds a location result as a code string and a description. It is read from a "result" element,
 * whose text is the description and whose "result-code" attribute is the code, or from a
 * token-encoded byte list, and it is written back as the same element or as name/value pairs.
 * ResultType and ResultDescription are worked out from ResultCode on every read through matching
 * switch tables, so changing the code changes both, while an explicitly set non-empty description
 * overrides the table text. Codes decoded from bytes are written in lowercase hexadecimal, which
 * the tables match after upper-casing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GenWatchPacketClasses.GenIIBAPI;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ResultDTD
    {
        public string ResultCode;
        /// <summary>
        /// Upper-cases the code, so "a" and "A" both map to SyntaxError. A null code is treated as
        /// empty and, like any code not listed, yields UnknownFailure. Some pairs share a type, for
        /// example "F" and "10", or "200" and "512".
        /// </summary>
        public ResultTypes ResultType
        {
            get
            {
                ResultTypes type = ResultTypes.UnknownFailure;
                switch ((ResultCode ?? string.Empty).ToUpper())
                {
                    case "0":
                        type = ResultTypes.Success;
                        break;
                    case "1":
                        type = ResultTypes.SystemFailure;
                        break;
                    case "2":
                        type = ResultTypes.UnspecifiedError;
                        break;
                    case "3":
                        type = ResultTypes.UnauthorizedApplication;
                        break;
                    case "5":
                        type = ResultTypes.AbsentSubscriber;
                        break;
                    case "7":
                        type = ResultTypes.CongestionInMobileNetwork;
                        break;
                    case "8":
                        type = ResultTypes.UnsupportedVersion;
                        break;
                    case "A":
                        type = ResultTypes.SyntaxError;
                        break;
                    case "B":
                        type = ResultTypes.ProtocolElementNotSupported;
                        break;
                    case "C":
                        type = ResultTypes.ServiceNotSupported;
                        break;
                    case "D":
                        type = ResultTypes.ProtocolElementValueOutOfRange;
                        break;
                    case "F":
                    case "10":
                        type = ResultTypes.QueryInfoNotCurrentlyAttainable;
                        break;
                    case "11":
                        type = ResultTypes.ReportingWillStop;
                        break;
                    case "15":
                        type = ResultTypes.NoSuchRequest;
                        break;
                    case "16":
                        type = ResultTypes.DuplicateRequestId;
                        break;
                    case "200":
                    case "512":
                        type = ResultTypes.InsufficientGSPSatellites;
                        break;
                    case "201":
                    case "513":
                        type = ResultTypes.BadGPSGeometry;
                        break;
                    case "1005":
                        type = ResultTypes.IrrsResInsuffData;
                        break;
                    case "1006":
                    case "4102":
                        type = ResultTypes.GPSInvalid;
                        break;
                    case "3005":
                        type = ResultTypes.ApiDisconnected;
                        break;
                    case "3006":
                        type = ResultTypes.OperationNotPermitted;
                        break;
                    case "3007":
                        type = ResultTypes.ApiNotLicensed;
                        break;
                    case "GENESIS0001":
                        type = ResultTypes.UnansweredRequest;
                        break;
                    case "GENESIS0002":
                        type = ResultTypes.InvalidTargetSystem;
                        break;
                    default:
                        type = ResultTypes.UnknownFailure;
                        break;
                }

                return type;
            }
        }
        //Internal resultDescription so we can implement setter
        private string resultDescription = null;
  
        //You can set the internal resultDescription if not null for property.  This way, it is dynamic and not static
        public string ResultDescription
        {
            // An override that is null or empty falls through to the table, so setting "" brings
            // back the computed text. With no override, a null or empty code gives null, and so
            // does an unknown code.
            get
            {
                if (!string.IsNullOrEmpty(resultDescription))
                {
                    return resultDescription;
                }

                if (string.IsNullOrEmpty(ResultCode))
                {
                    return null;
                }

                string value = null;
                // The cases mirror ResultType's switch, so a code added to one table needs adding
                // to the other for the type and the text to agree.
                switch (ResultCode.ToUpper())
                {
                    case "0":
                        value = "Success";
                        break;
                    case "1":
                        value = "System Failure";
                        break;
                    case "2":
                        value = "Unspecified Error";
                        break;
                    case "3":
                        value = "Unauthorized Application";
                        break;
                    case "5":
                        value = "Absent Subscriber";
                        break;
                    case "7":
                        value = "Congestion in Mobile Network";
                        break;
                    case "8":
                        value = "Unsupported Version";
                        break;
                    case "A":
                        value = "Syntax Error";
                        break;
                    case "B":
                        value = "Protocol Element Not Supported";
                        break;
                    case "C":
                        value = "Service Not Supported";
                        break;
                    case "D":
                        value = "Protocol Element Value Out of Range";
                        break;
                    case "F":
                    case "10":
                        value = "Query Info Not Attainable";
                        break;
                    case "11":
                        value = "Reporting Will Stop";
                        break;
                    case "15":
                        value = "No Such Request";
                        break;
                    case "16":
                        value = "Duplicate Request Id";
                        break;
                    case "200":
                    case "512":
                        value = "Insufficient GPS Satellites";
                        break;
                    case "201":
                    case "513":
                        value = "Bad GPS Geometry";
                        break;
                    case "1005":
                        value = "IRRS Res Insufficient Data";
                        break;
                    case "1006":
                    case "4102":
                        value = "GPS Invalid";
                        break;
                    case "3005":
                        value = "Api Disconnected";
                        break;
                    case "3006":
                        value = "Operation Not Permitted";
                        break;
                    case "3007":
                        value = "API is not licensed to register for location services";
                        break;
                    case "GENESIS0001":
                        value = "No Answer from Location Network";
                        break;
                    case "GENESIS0002":
                        value = "Invalid Target System";
                        break;
                    default:
                        value = null;
                        break;
                }

                return value;
            }
            set
            {
                resultDescription = value;
            }
        }

        /// <summary>
        /// These enum values are this class's own numbering and are not the protocol codes; for
        /// example, Success is 1 while its code is "0".
        /// </summary>
        public enum ResultTypes
        {
            UnknownFailure = 0,
            Success = 1,
            SystemFailure = 2,
            UnspecifiedError = 3,
            UnauthorizedApplication = 4,
            AbsentSubscriber = 5,
            CongestionInMobileNetwork = 6,
            UnsupportedVersion = 7,
            SyntaxError = 8,
            ServiceNotSupported = 9,
            QueryInfoNotCurrentlyAttainable = 10,
            ReportingWillStop = 11,
            InsufficientGSPSatellites = 12,
            BadGPSGeometry = 13,
            GPSInvalid = 14,
            ApiDisconnected = 15,
            UnansweredRequest = 16,
            InvalidTargetSystem = 17,
            OperationNotPermitted = 18,
            ProtocolElementNotSupported = 19,
            ProtocolElementValueOutOfRange = 20,
            NoSuchRequest = 21,
            DuplicateRequestId = 22,
            IrrsResInsuffData = 23,
            ApiNotLicensed = 24
        }

        /// <summary>
        /// This enum is possibly generated when bit wise XML is sent.  This enum holds all possible
        /// tokens that might be sent from a generated .dll.
        /// </summary>
        public enum Tokens
        {
            /// <summary>
            /// Each token begins an encoded result. 55 is followed by a code, 56 means code zero
            /// with nothing after it, and 57 is followed by a code, a length and that many ASCII
            /// description bytes.
            /// </summary>
            result__result_code_uintvar_follows = 55,
            result__result_code_zero_follows = 56,
            result_opaque__result_code_uintvar_follows = 57
        }

        public ResultDTD()
        {
        }

        /// <summary>
        /// The description goes through the property setter, so a null or empty one leaves the
        /// table text in force.
        /// </summary>
        public ResultDTD(string code, string description)
        {
            ResultCode = code;
            ResultDescription = description;
        }

        /// <summary>
        /// Returns null when no "result" child exists. The element text becomes the override
        /// description, so an empty element falls back to the table text for its code. Without the
        /// attribute the code stays null and ResultType is UnknownFailure.
        /// </summary>
        public static ResultDTD CreateFromXML(XmlNode xmlNode)
        {
            XmlNode resultNode = ASTROHelper.GetChildNodeByName(xmlNode, "result");
            if (resultNode == null)
            {
                return null;
            }
            ResultDTD result = new ResultDTD();
            result.ResultDescription = resultNode.InnerText;
            if (resultNode.Attributes.Count > 0 &&
                resultNode.Attributes["result-code"] != null)
            {
                result.ResultCode = resultNode.Attributes["result-code"].Value;
            }

            return result;
        }

		/// <summary>
		/// ResultDescription is read through its getter, so the written text is the override, the
		/// table text, or null for an unknown code.
		/// </summary>
		public XmlNode GetXMLNode(XmlDocument xmlDoc)
		{
			XmlNode resultNode = xmlDoc.CreateNode(XmlNodeType.Element, "result", "");
			resultNode.InnerText = ResultDescription;
			Shared.AddPropertyAttribute("result-code", ResultCode, xmlDoc, resultNode);

			return resultNode;

		}

		/// <summary>
		/// Both entries are added even when null, and the description is the computed one.
		/// </summary>
		public void GetFieldsList(ref System.Collections.Specialized.NameValueCollection nvc)
		{
			nvc.Add("GPS Result Code", ResultCode);
			nvc.Add("GPS Result Description", ResultDescription);
		}

		public static bool IsMyToken(byte token)
		{
			switch(token)
			{
				case (byte)ResultDTD.Tokens.result__result_code_uintvar_follows: 			 // 00110111, 
				case (byte)ResultDTD.Tokens.result__result_code_zero_follows: 				 // 00111000, 
				case (byte)ResultDTD.Tokens.result_opaque__result_code_uintvar_follows: 	 // 00111001 
					return true;
				default:
					return false;

			}

		}

        /// <summary>
        /// Returns null and consumes nothing when the list is null, empty or does not start with a
        /// result token. Otherwise the token and its payload are removed from the front of the
        /// shared list.
        /// </summary>
        public static ResultDTD CreateFromEncodedXML(ref List<byte> encodedXml)
        {
            if (encodedXml == null || encodedXml.Count == 0)
            {
                return null;
            }
            if (!ResultDTD.IsMyToken(encodedXml[0]))
            {
                return null;
            }

            byte tag = encodedXml[0];
            encodedXml.RemoveAt(0);

            ResultDTD result = new ResultDTD();
            if (tag == (byte)Tokens.result__result_code_uintvar_follows)
            {
                // The numeric code is formatted as lowercase hex. So 10 becomes "a", which is
                // SyntaxError after upper-casing; 16 becomes "10"; and 512 becomes "200", which is
                // InsufficientGSPSatellites.
                result.ResultCode = ASTROHelper.ReadUIntVar(ref encodedXml).ToString("x");
            }
            else if (tag == (byte)Tokens.result__result_code_zero_follows)
            {
                result.ResultCode = "0";

            }
            else if (tag == (byte)Tokens.result_opaque__result_code_uintvar_follows)
            {
                result.ResultCode = ASTROHelper.ReadUIntVar(ref encodedXml).ToString("x");
                // The description length is itself a uintvar, and GetRange throws if fewer bytes
                // remain than the length claims.
                int length = (int)ASTROHelper.ReadUIntVar(ref encodedXml);
                // Each byte is read as one ASCII character.
                result.ResultDescription = System.Text.Encoding.ASCII.GetString(encodedXml.GetRange(0, length).ToArray());
                encodedXml.RemoveRange(0, length);
            }
            return result;
        }
    }
}
