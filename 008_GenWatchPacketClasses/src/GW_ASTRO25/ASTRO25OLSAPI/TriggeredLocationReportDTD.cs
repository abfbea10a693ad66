using System;


using System.Collections.Specialized;



using GenWatchPacketClasses;

using GenWatchTools;



namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// <p><b>Description:</b> A location report sent in answer to a Triggered Location Request.</p>

    /// </summary>

    public class TriggeredLocationReportDTD : BaseMessage

    {

        #region Public Properties

        /// <summary>

        /// The SUADDR is used in almost all Location Packets.  It is the radio's unique identifier.

        /// </summary>

        public SuaddrDTD Suaddr;



        /// <summary>

        /// In periodic updates, all the information is contained in this node.

        /// </summary>

        public InfoDataDTD InfoData;



        /// <summary>

        /// In triggered update messages, if there is an error, there will only be this node.

        /// </summary>

        public OperationErrorDTD OperationError;



        /// <summary>

        /// The SensorInfo node is the third node of the periodic updates. It includes - 

        ///      * Unit of speed (KPH or MPS).

        ///      * Unit of latitude/longitude (Degrees or Minutes/Seconds).

        ///      * Altitude.

        ///      * Horizontal Speed.

        ///      * Horizontal Heading.

        /// </summary>

        public SensorInfoDTD SensorInfo;



        /// <summary>

        /// The VehicleInfo node is in all triggered update messages.

        /// It includes - 

        ///      * Latitude.

        ///      * Longitude.

        ///      * Accuracy.

        ///      * Speed.

        ///      * Heading.

        /// </summary>

        public VehicleInfoDTD VehicleInfo;



        /// <summary>

        /// The RequestIdDTD is used in triggered update messages.

        /// </summary>

        public RequestIdDTD RequestId;

        #endregion



        #region General Subroutines

        /// <summary>

        /// Create a message object from a message XML packet

        /// </summary>

        /// <param name="xml">The text XML packet</param>

        public TriggeredLocationReportDTD(string xml)

            : base(BaseMessage.MessageTypes.TriggeredLocationReport, xml)

        {

            //Only read the fields when the xml packet was recognized.

            if (MessageType != MessageTypes.Unknown)

            {

                RequestId = RequestIdDTD.CreateFromXML(XmlMessage.FirstChild);

                Suaddr = SuaddrDTD.CreateFromXML(XmlMessage.FirstChild);

                InfoData = InfoDataDTD.CreateFromXML(XmlMessage.FirstChild);

                OperationError = OperationErrorDTD.CreateFromXML(XmlMessage.FirstChild);

                SensorInfo = SensorInfoDTD.CreateFromXML(XmlMessage.FirstChild);

                VehicleInfo = VehicleInfoDTD.CreateFromXML(XmlMessage.FirstChild);

            }

        }



        /// <summary>

        /// Create a message object from an encoded XML packet - The high three bits of the first byte needs to be removed.

        /// </summary>

        /// <param name="encodedXml">The encoded  XML packet</param>

        public TriggeredLocationReportDTD(byte[] encodedXml)

            : base(BaseMessage.MessageTypes.TriggeredLocationReport, encodedXml)

        {

            if (EncodedXmlMessage != null)

            {

                //Decode the tokens until none are left.

                while (EncodedXmlMessage.Count > 0)

                {

                    //Decode the tag

                    if (RequestIdDTD.IsMyToken(EncodedXmlMessage[0]))

                    {

                        RequestId = RequestIdDTD.CreateFromEncodedXML(ref EncodedXmlMessage);

                    }

                    else if (InfoDataDTD.IsMyToken(EncodedXmlMessage[0]))

                    {

                        InfoData = InfoDataDTD.CreateFromEncodedXML(ref EncodedXmlMessage);

                    }

                    else if (OperationErrorDTD.IsMyToken(EncodedXmlMessage[0]))

                    {

                        OperationError = OperationErrorDTD.CreateFromEncodedXML(ref EncodedXmlMessage);

                    }

                    else

                    {

                        //If we cannot decode the tag return accepting the fields we have decoded.

                        break;

                    }

                }

            }

        }

        #endregion



        #region XML Structure

        //BuildXml

        /// <summary>

        /// When creating a new XML document local to send, create the XML of the Triggered Location Report packet.

        /// </summary>

        protected override void BuildXml()

        {

            //Create the child of the root node.

            base.BuildXml();



            //Build the xml for the Request Id node

            if (RequestId != null)

            {

                XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(XmlMessage));

            }



            //Build the xml for the subscriber node

            if (Suaddr != null)

            {

                XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(XmlMessage));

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

        //GetFieldsList

        /// <summary>

        /// Get the fields in this packet to populate an XML node.

        /// </summary>

        /// <returns>The fields in a NameValuCollection</returns>

        public override NameValueCollection GetFieldsList()

        {

            //Create the collection of fields.

            NameValueCollection nvc = new NameValueCollection();



            //Get the "packet type" field for all packets.

            nvc.Add("Packet Type", "GPS Location");



            //Identify this packet type

            nvc.Add("Packet Subtype", "Triggered");



            //Get the Suaddr fields and fill the Node's value and add it to the XML collection

            if (Suaddr != null)

            {

                Suaddr.GetFieldsList(ref nvc);

            }



            //Get the InfoData fields and fill the Node's value and add it to the XML collection

            if (InfoData != null)

            {

                InfoData.GetFieldsList(ref nvc);

            }



            //Get the OperationError fields and fill the Node's value and add it to the XML collection

            if (OperationError != null)

            {

                OperationError.GetFieldsList(ref nvc);

            }

            //Get the SensorInfo fields and fill the Node's value and add it to the XML collection

            if (SensorInfo != null)

            {

                SensorInfo.GetFieldsList(ref nvc);

            }

            //Get the VehicleInfo fields and fill the Node's value and add it to the XML collection

            if (VehicleInfo != null)

            {

                VehicleInfo.GetFieldsList(ref nvc);

            }

            //Get the Request Id fields and fill the Node's value and add it to the XML collection

            if (RequestId != null)

            {

                RequestId.GetFieldsList(ref nvc);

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

       #endregion

    }

}
