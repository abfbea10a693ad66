/*
 * Parses an immediate location answer from XML into request id, subscriber address and result.
 * BuildXml writes these parts back as XML, and GetFieldsList lists them as display fields.
 */
using System;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ImmediateLocationAnswerDTD : BaseMessage
    {
        public RequestIdDTD RequestId;
        public SuaddrDTD Suaddr;
        public ResultDTD Result;

        public ImmediateLocationAnswerDTD(string xml) : base(MessageTypes.ImmediateLocationAnswer, xml)
        {
            // An Undefined type skips parsing and leaves every part null.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            // Missing elements leave the matching field null; GetFieldsList tolerates that, but
            // BuildXml does not.
            RequestId = RequestIdDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Suaddr = SuaddrDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Result = ResultDTD.CreateFromXML(this.XmlMessage.FirstChild);
        }

        protected override void BuildXml()
        {
            base.BuildXml();
            // Appends without null checks, so all three fields must be non-null before XML is
            // built.
            this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            this.XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(this.XmlMessage));
            this.XmlMessage.FirstChild.AppendChild(Result.GetXMLNode(this.XmlMessage));
        }

        public override System.Collections.Specialized.NameValueCollection GetFieldsList()
        {
            System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
            nvc.Add("Packet Type", "GPS Location");
            nvc.Add("Packet Subtype", "Immediate Location Answer");
            if (RequestId != null) RequestId.GetFieldsList(ref nvc);
            if (Suaddr != null) Suaddr.GetFieldsList(ref nvc);
            if (Result != null) Result.GetFieldsList(ref nvc);
            return nvc;
        }
    }
}
