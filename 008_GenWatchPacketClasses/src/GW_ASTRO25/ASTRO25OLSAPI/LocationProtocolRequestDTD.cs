/*
 * Represents a location protocol request made of a request id and a requested protocol version. It
 * is built from values or parsed from XML, and serialized either as XML or in encoded form, with
 * the same two parts in the same order.
 */
namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class LocationProtocolRequestDTD : BaseMessage
    {
        public RequestIdDTD RequestId;
        public RequestProtocolVersionDTD RequestProtocolVersion;

        public LocationProtocolRequestDTD(string xml) : base(MessageTypes.LocationProtocolRequest, xml)
        {
            // An Undefined type skips parsing, so both parts stay null.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            RequestId = RequestIdDTD.CreateFromXML(this.XmlMessage.FirstChild);
            RequestProtocolVersion = RequestProtocolVersionDTD.CreateFromXML(this.XmlMessage.FirstChild);
        }

        public LocationProtocolRequestDTD(string requestId, string requestProtocolVersion) : base(MessageTypes.LocationProtocolRequest)
        {
            RequestId = new RequestIdDTD(requestId);
            RequestProtocolVersion = new RequestProtocolVersionDTD(requestProtocolVersion);
        }


        protected override void BuildXml()
        {
            base.BuildXml();
            // Both parts are appended unchecked, so they must be non-null; a request parsed from
            // XML with a missing element would fail here.
            this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            this.XmlMessage.FirstChild.AppendChild(RequestProtocolVersion.GetXMLNode(this.XmlMessage));
        }


        protected override void BuildEncodedXml()
        {
            base.BuildEncodedXml();
            // The request id is written before the version, matching the XML order.
            EncodedXmlMessage.AddRange(RequestId.GetEncodedXml());
            EncodedXmlMessage.AddRange(RequestProtocolVersion.GetEncodedXml());
        }
    }
}
