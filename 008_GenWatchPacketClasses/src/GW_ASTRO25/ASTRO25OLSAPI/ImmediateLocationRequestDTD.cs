/*
 * Builds an immediate location request for a subscriber, either from a request id and address or
 * by parsing XML, and serializes it as XML or in encoded form. The XML form carries the request
 * id, an optional address and query info. The encoded form carries only the request id and query
 * info.
 */
namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ImmediateLocationRequestDTD : BaseMessage
    {
        public RequestIdDTD RequestId;
        public SuaddrDTD Suaddr;
        public QueryInfoDTD QueryInfo;

        public ImmediateLocationRequestDTD(string requestId, long suaddr)
            : base(MessageTypes.ImmediateLocationRequest)
        {
            RequestId = new RequestIdDTD(requestId);
            Suaddr = new SuaddrDTD("APCO", suaddr);
            QueryInfo = new QueryInfoDTD(true);
        }

        public ImmediateLocationRequestDTD(string requestId, long suaddr, bool usesSuaddr)
            : base(MessageTypes.ImmediateLocationRequest)
        {
            RequestId = new RequestIdDTD(requestId);
            // With usesSuaddr false the address argument is ignored and Suaddr stays null, which
            // BuildXml then skips.
            if (usesSuaddr)
                Suaddr = new SuaddrDTD("APCO", suaddr);
            QueryInfo = new QueryInfoDTD(true);
        }

        public ImmediateLocationRequestDTD(string xml) : base(MessageTypes.ImmediateLocationRequest, xml)
        {
            // An Undefined type skips parsing, leaving all three parts null.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            RequestId = RequestIdDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Suaddr = SuaddrDTD.CreateFromXML(this.XmlMessage.FirstChild);
            QueryInfo = QueryInfoDTD.CreateFromXML(this.XmlMessage.FirstChild);
        }

        protected override void BuildXml()
        {
            base.BuildXml();
            // RequestId is appended unchecked, so it must be set; a request parsed from XML
            // without a request id element would fail here.
            this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            if (Suaddr != null)
                this.XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(this.XmlMessage));
            if (QueryInfo != null)
                this.XmlMessage.FirstChild.AppendChild(QueryInfo.GetXMLNode(this.XmlMessage));
        }



        protected override void BuildEncodedXml()
        {
            base.BuildEncodedXml();
            // Suaddr is not part of the encoded form, and both RequestId and QueryInfo must be
            // non-null here.
            EncodedXmlMessage.AddRange(RequestId.GetEncodedXml());
            EncodedXmlMessage.AddRange(QueryInfo.GetEncodedXml());
        }
    }
}
