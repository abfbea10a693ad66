/*
 * Holds an immediate location report that can come from XML or from a byte-encoded form, and
 * exposes its parts as XML, display fields or imperial units. The XML path reads address, info
 * data, operation error, sensor info and vehicle info. The encoded path reads request id, info
 * data and operation error by matching leading tokens. Neither constructor fills Result, which
 * BuildXml writes only when it has been set from outside. ConvertToImperial changes InfoData and
 * VehicleInfo in place, so it must run before GetFieldsList or BuildXml if imperial output is
 * wanted.
 */
using System;

namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI
{
    public class ImmediateLocationReportDTD : BaseMessage
    {
        public SuaddrDTD Suaddr;
        public InfoDataDTD InfoData;
        public OperationErrorDTD OperationError;
        public SensorInfoDTD SensorInfo;
        public VehicleInfoDTD VehicleInfo;

        public ResultDTD Result;
        public RequestIdDTD RequestId;

        public ImmediateLocationReportDTD(string xml) : base(MessageTypes.ImmediateLocationReport, xml)
        {
            // An Undefined type skips parsing, leaving every part null.
            if (this.MessageType == BaseMessage.MessageTypes.Undefined)
                return;

            Suaddr = SuaddrDTD.CreateFromXML(this.XmlMessage.FirstChild);
            InfoData = InfoDataDTD.CreateFromXML(this.XmlMessage.FirstChild);
            OperationError = OperationErrorDTD.CreateFromXML(this.XmlMessage.FirstChild);
            SensorInfo = SensorInfoDTD.CreateFromXML(this.XmlMessage.FirstChild);
            VehicleInfo = VehicleInfoDTD.CreateFromXML(this.XmlMessage.FirstChild);

        }

        public ImmediateLocationReportDTD(byte[] encodedXml) : base(MessageTypes.ImmediateLocationReport, encodedXml)
        {
            // A null encoded message means the base constructor produced nothing to read.
            if (this.EncodedXmlMessage == null)
                return;

            // Each pass matches the first element against the three known token kinds. The
            // matching CreateFromEncodedXML receives the list by ref, and the loop only moves
            // forward if that call shortens it.
            while (this.EncodedXmlMessage.Count > 0)
            {
                if (RequestIdDTD.IsMyToken(this.EncodedXmlMessage[0]))
                {
                    RequestId = RequestIdDTD.CreateFromEncodedXML(ref this.EncodedXmlMessage);
                    continue;
                }
                if (InfoDataDTD.IsMyToken(this.EncodedXmlMessage[0]))
                {
                    InfoData = InfoDataDTD.CreateFromEncodedXML(ref this.EncodedXmlMessage);
                    continue;
                }
                if (OperationErrorDTD.IsMyToken(this.EncodedXmlMessage[0]))
                {
                    OperationError = OperationErrorDTD.CreateFromEncodedXML(ref this.EncodedXmlMessage);
                    continue;
                }
                // The first unrecognized token ends parsing, and any tokens after it are ignored;
                // a token kind seen twice overwrites the earlier part.
                break;
            }
        }

        public override System.Collections.Specialized.NameValueCollection GetFieldsList()
        {
            System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
            nvc.Add("Packet Type", "GPS Location");
            nvc.Add("Packet Subtype", "Immediate");

            // Field order here starts with the address and puts the request id last, unlike
            // BuildXml, which writes the request id first.
            if (Suaddr != null) Suaddr.GetFieldsList(ref nvc);
            if (InfoData != null) InfoData.GetFieldsList(ref nvc);
            if (OperationError != null) OperationError.GetFieldsList(ref nvc);
            if (SensorInfo != null) SensorInfo.GetFieldsList(ref nvc);
            if (VehicleInfo != null) VehicleInfo.GetFieldsList(ref nvc);
            if (RequestId != null) RequestId.GetFieldsList(ref nvc);
            return nvc;
        }

        protected override void BuildXml()
        {
            base.BuildXml();
            if (RequestId != null) this.XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(this.XmlMessage));
            if (Suaddr != null) this.XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(this.XmlMessage));
            if (InfoData != null) this.XmlMessage.FirstChild.AppendChild(InfoData.GetXMLNode(this.XmlMessage));
            if (OperationError != null) this.XmlMessage.FirstChild.AppendChild(OperationError.GetXMLNode(this.XmlMessage));
            if (SensorInfo != null) this.XmlMessage.FirstChild.AppendChild(SensorInfo.GetXMLNode(this.XmlMessage));
            if (VehicleInfo != null) this.XmlMessage.FirstChild.AppendChild(VehicleInfo.GetXMLNode(this.XmlMessage));
            if (Result != null) this.XmlMessage.FirstChild.AppendChild(Result.GetXMLNode(this.XmlMessage));
        }


        /// <summary>
        /// Only InfoData and VehicleInfo are converted; other parts stay as parsed.
        /// </summary>
        public void ConvertToImperial()
        {
            if (InfoData != null) InfoData.ConvertToImperial();
            if (VehicleInfo != null) VehicleInfo.ConvertToImperial();
        }
    }
}
