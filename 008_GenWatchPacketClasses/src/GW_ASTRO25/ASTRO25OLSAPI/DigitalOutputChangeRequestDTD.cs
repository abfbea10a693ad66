/*
 * Represents a digital output change request, built either from a request id, a numeric subscriber
 * address and an output name/value pair, or by parsing XML. BuildXml appends request id, address
 * and output info under the root in that order.
 */
namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class DigitalOutputChangeRequestDTD : BaseMessage
    {
        public RequestIdDTD RequestId;
        public SuaddrDTD Suaddr;
        public OutputInfoDTD OutputInfo;


        public DigitalOutputChangeRequestDTD(string requestId, long suaddr, string outputName, string outputValue)
            : base(MessageTypes.DigitalOutputChangeRequest)
        {
            RequestId = new RequestIdDTD(requestId);
            // The address is built with the "APCO" type string and the given number.
            Suaddr = new SuaddrDTD("APCO", suaddr);
            OutputInfo = new OutputInfoDTD(outputName, outputValue);
        }

        public DigitalOutputChangeRequestDTD(string xml) : base(MessageTypes.DigitalOutputChangeRequest, xml)
        {
            // An Undefined type means the XML was not accepted, so no parts are read.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            RequestId = RequestIdDTD.CreateFromXML(this.XmlMessage.FirstChild);
            Suaddr = SuaddrDTD.CreateFromXML(this.XmlMessage.FirstChild);
            OutputInfo = OutputInfoDTD.CreateFromXML(this.XmlMessage.FirstChild);
        }

        protected override void BuildXml()
        {
            base.BuildXml();
            // There are no null checks here, so all three parts must be set before XML is built; a
            // request parsed from XML with a missing element would not satisfy that.
            this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            this.XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(this.XmlMessage));
            this.XmlMessage.FirstChild.AppendChild(OutputInfo.GetXMLNode(this.XmlMessage));
        }

    }
}
