/*
 * Reads a location protocol report from XML or from an encoded token list into request id,
 * protocol version and result, and writes them back as XML. The encoded path consumes leading
 * tokens in a loop until it meets one it does not recognize.
 */
namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class LocationProtocolReportDTD : BaseMessage
    {
        public RequestIdDTD RequestId;
        public ProtocolVersionDTD ProtocolVersion;
        public ResultDTD Result;

        public LocationProtocolReportDTD(string xml)
            : base(MessageTypes.LocationProtocolReport, xml)
        {
            // An Undefined type skips parsing, leaving all three parts null.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            RequestId = RequestIdDTD.CreateFromXML(this.XmlMessage.FirstChild);
            ProtocolVersion = ProtocolVersionDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Result = ResultDTD.CreateFromXML(this.XmlMessage.FirstChild);
        }

        public LocationProtocolReportDTD(byte[] encodedXml)
            : base(MessageTypes.LocationProtocolReport, encodedXml)
        {
            if (this.EncodedXmlMessage == null)
                return;

            // Each pass tests the first element against the three token kinds. The chosen
            // CreateFromEncodedXML gets the list by ref and must shorten it for the loop to
            // advance.
            while (this.EncodedXmlMessage.Count > 0)
            {
                if (RequestIdDTD.IsMyToken(this.EncodedXmlMessage[0]))
                {
                    RequestId = RequestIdDTD.CreateFromEncodedXML(ref this.EncodedXmlMessage);
                    continue;
                }
                if (ProtocolVersionDTD.IsMyToken(this.EncodedXmlMessage[0]))
                {
                    ProtocolVersion = ProtocolVersionDTD.CreateFromEncodedXML(ref this.EncodedXmlMessage);
                    continue;
                }
                if (ResultDTD.IsMyToken(this.EncodedXmlMessage[0]))
                {
                    Result = ResultDTD.CreateFromEncodedXML(ref this.EncodedXmlMessage);
                    continue;
                }
                // An unknown token stops parsing, and the remaining tokens are left in
                // EncodedXmlMessage unread.
                break;
            }
        }

        protected override void BuildXml()
        {
            base.BuildXml();
            // RequestId is required here, while version and result are optional, so a report
            // without a request id cannot be rebuilt as XML.
            this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            if (ProtocolVersion != null) this.XmlMessage.FirstChild.AppendChild(ProtocolVersion.GetXMLNode(this.XmlMessage));
            if (Result != null) this.XmlMessage.FirstChild.AppendChild(Result.GetXMLNode(this.XmlMessage));
        }
    }
}
