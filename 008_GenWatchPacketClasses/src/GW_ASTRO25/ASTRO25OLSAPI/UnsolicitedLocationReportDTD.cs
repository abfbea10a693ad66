using System;


using System.Collections.Specialized;



using GenWatchPacketClasses;

using GenWatchTools;



namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// <p><b>Description:</b> When an event occurs and information about that event is reported

    /// this packet will be created and transmitted.  The SUADDRISSI indicates the particular

    /// radio that has accomplished the event. </p>

    /// </summary>

    public class UnsolicitedLocationReportDTD : BaseMessage

    {

        #region Public Properties

        /// <summary>

        /// The SUADDR is used in almost all Location Packets.

        /// </summary>

        public SuaddrDTD Suaddr;



        /// <summary>

        /// In unsolicited update messages, the event that caused the report is contained in this node.

        /// </summary>

        public EventInfoDTD EventInfo;



        /// <summary>

        /// In unsolicited update messages, all the information is contained in this node.

        /// </summary>

        public InfoDataDTD InfoData;



        /// <summary>

        /// In unsolicited update messages, if there is an error, there will only be this node.

        /// </summary>

        public OperationErrorDTD OperationError;



        /// <summary>

        /// The SensorInfo node is the third node of the periodic updates.

        /// </summary>

        public SensorInfoDTD SensorInfo;



        /// <summary>

        /// The VehicleInfo node is in all unsolicited update messages.

        /// </summary>

        public VehicleInfoDTD VehicleInfo;

        #endregion



        #region General Subroutines

        /// <summary>

        /// Create a message object from a message XML packet

        /// </summary>

        /// <param name="xml">The text XML packet</param>

        public UnsolicitedLocationReportDTD(string xml)

            : base(BaseMessage.MessageTypes.UnsolicitedLocationReport, xml)

        {

            //Only read the fields when the xml packet was recognized.

            if (MessageType != MessageTypes.Unknown)

            {

                Suaddr = SuaddrDTD.CreateFromXML(XmlMessage.FirstChild);

                EventInfo = EventInfoDTD.CreateFromXML(XmlMessage.FirstChild);

                InfoData = InfoDataDTD.CreateFromXML(XmlMessage.FirstChild);

                OperationError = OperationErrorDTD.CreateFromXML(XmlMessage.FirstChild);

                SensorInfo = SensorInfoDTD.CreateFromXML(XmlMessage.FirstChild);

                VehicleInfo = VehicleInfoDTD.CreateFromXML(XmlMessage.FirstChild);

            }

        }

        #endregion



        #region XML Structure

        //GetFieldsList

        /// <summary>

        /// Get the fields in this packet to populate an XML node.

        /// </summary>

        /// <returns>The fields in a NameValuCollection</returns>

        public override NameValueCollection GetFieldsList()

        {

            //Create the collection of fields.

            NameValueCollection nvc = new NameValueCollection();



            //Get the fields specific to this packet 

            //(determined by the packet type contained in the request)

            //Get the "packet type" field for all packets.

            nvc.Add("Packet Type", "GPS Location");



            //Identify this packet type

            nvc.Add("Packet Subtype", "Unsolicited");



            //Get the Suaddr fields and add them to the collection

            if (Suaddr != null)

            {

                Suaddr.GetFieldsList(ref nvc);

            }



            //Get the EventInfo fields and add them to the collection

            if (EventInfo != null)

            {

                EventInfo.GetFieldsList(ref nvc);

            }



            //Get the OperationError fields and add them to the collection

            if (OperationError != null)

            {

                OperationError.GetFieldsList(ref nvc);

            }



            //Get the InfoData fields and add them to the collection

            if (InfoData != null)

            {

                InfoData.GetFieldsList(ref nvc);

            }

            //Get the SensorInfo fields and add them to the collection

            if (SensorInfo != null)

            {

                SensorInfo.GetFieldsList(ref nvc);

            }

            //Get the VehicleInfo fields and add them to the collection

            if (VehicleInfo != null)

            {

                VehicleInfo.GetFieldsList(ref nvc);

            }



            return nvc;

        }

        /// <summary>

        /// Converts a locations method from Metric to Imperial

        /// </summary>

        public void ConvertToImperial()

        {

            if (InfoData != null)

            {

                InfoData.ConvertToImperial();

            }

            if (VehicleInfo != null)

            {

                VehicleInfo.ConvertToImperial();

            }

        }

        //BuildXml

        /// <summary>

        /// When creating a new XML document local to send, create the XML of the Location Unsolicited packet.

        /// </summary>

        protected override void BuildXml()

        {

            //Create the child of the root node.

            base.BuildXml();



            //Build the xml for the subscriber node

            if (Suaddr != null)

            {

                XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(XmlMessage));

            }



            //Build the xml for the event info node

            if (EventInfo != null)

            {

                XmlMessage.FirstChild.AppendChild(EventInfo.GetXMLNode(XmlMessage));

            }

            //Build the xml for the info data node

            if (InfoData != null)

            {

                XmlMessage.FirstChild.AppendChild(InfoData.GetXMLNode(XmlMessage));

            }



            //Build the xml of the operation error node

            if (OperationError != null)

            {

                XmlMessage.FirstChild.AppendChild(OperationError.GetXMLNode(XmlMessage));

            }

            //Build the xml of the sensor info node

            if (SensorInfo != null)

            {

                XmlMessage.FirstChild.AppendChild(SensorInfo.GetXMLNode(XmlMessage));

            }

            //Build the xml of the vehicle info node

            if (VehicleInfo != null)

            {

                XmlMessage.FirstChild.AppendChild(VehicleInfo.GetXMLNode(XmlMessage));

            }

        }

       #endregion

    }

}
