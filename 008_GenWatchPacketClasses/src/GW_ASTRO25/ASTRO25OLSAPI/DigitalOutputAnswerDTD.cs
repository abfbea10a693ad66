/*
 * Parses a digital output answer message from XML into its request id, subscriber address and
 * result parts. BuildXml rebuilds XML from whichever parts are present, and GetFieldsList lists
 * them as display fields under the "GPS Location" packet type.
 */
using System;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class DigitalOutputAnswerDTD : BaseMessage
    {
        public RequestIdDTD RequestId;
        public SuaddrDTD Suaddr;
        public ResultDTD Result;

        public DigitalOutputAnswerDTD(string xml) : base(MessageTypes.DigitalOutputAnswer, xml)
        {
            // When the base constructor leaves the type Undefined, no parts are read and all three
            // stay null.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            // Each part is looked up under the first child of the parsed document; a missing
            // element gives null for that part.
            RequestId = RequestIdDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Suaddr = SuaddrDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Result = ResultDTD.CreateFromXML(this.XmlMessage.FirstChild);
        }

        protected override void BuildXml()
        {
            base.BuildXml();
            // Null checks let an answer with missing parts still serialize; parts are appended in
            // request id, address, result order.
            if (RequestId != null) this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            if (Suaddr != null) this.XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(this.XmlMessage));
            if (Result != null) this.XmlMessage.FirstChild.AppendChild(Result.GetXMLNode(this.XmlMessage));
        }

        public override NameValueCollection GetFieldsList()
        {
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("Packet Type", "GPS Location");
            nvc.Add("Packet Subtype", "Digital Output Answer");
            if (RequestId != null) RequestId.GetFieldsList(ref nvc);
            if (Suaddr != null) Suaddr.GetFieldsList(ref nvc);
            if (Result != null) Result.GetFieldsList(ref nvc);
            return nvc;
        }
    }
}
