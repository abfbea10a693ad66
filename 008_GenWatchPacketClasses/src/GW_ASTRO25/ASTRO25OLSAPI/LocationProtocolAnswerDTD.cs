

/*
 * Parses a location protocol answer from XML into request id, protocol version and result, and
 * writes the same three parts back as XML in that order.
 */
namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class LocationProtocolAnswerDTD : BaseMessage
    {
        public RequestIdDTD RequestId;
        public ProtocolVersionDTD ProtocolVersion;
        public ResultDTD Result;

        public LocationProtocolAnswerDTD(string xml) : base(MessageTypes.LocationProtocolAnswer, xml)
        {
            // An Undefined type skips parsing, leaving all parts null.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            RequestId = RequestIdDTD.CreateFromXML(this.XmlMessage.FirstChild);
            ProtocolVersion = ProtocolVersionDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Result = ResultDTD.CreateFromXML(this.XmlMessage.FirstChild);
        }
        protected override void BuildXml()
        {
            base.BuildXml();
            // There are no null checks, so all three parts must be set before XML is built.
            this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            this.XmlMessage.FirstChild.AppendChild(ProtocolVersion.GetXMLNode(this.XmlMessage));
            this.XmlMessage.FirstChild.AppendChild(Result.GetXMLNode(this.XmlMessage));
        }
    }
}
