using GenWatchPacketClasses;

using GenWatchTools;



namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// <p><b>Description:</b> Stops the periodic location reports of a radio.</p>

    /// </summary>

    public class TriggeredLocationStopRequestDTD : BaseMessage

    {

        #region Public Properties

        public RequestIdDTD RequestId;

        public SuaddrDTD Suaddr;

        #endregion



        #region General Subroutines

        /// <summary>

        /// Create a message object that will contain a Triggered Location Stop request

        /// </summary>

        public TriggeredLocationStopRequestDTD(string requestId, long suaddr)

            : base(BaseMessage.MessageTypes.TriggeredLocationStopRequest)

        {

            RequestId = new RequestIdDTD(requestId);

            Suaddr = new SuaddrDTD("APCO", suaddr);

        }



        public TriggeredLocationStopRequestDTD(string requestId, long suaddr, bool usesSuaddr)

            : base(BaseMessage.MessageTypes.TriggeredLocationStopRequest)

        {

            RequestId = new RequestIdDTD(requestId);

            
            if (usesSuaddr)

            {

                Suaddr = new SuaddrDTD("APCO", suaddr);

            }

        }



        /// <summary>

        /// Create a message object from a message XML packet

        /// </summary>

        /// <param name="xml">The text XML packet</param>

        public TriggeredLocationStopRequestDTD(string xml)

            : base(BaseMessage.MessageTypes.TriggeredLocationStopRequest, xml)

        {

            //Only read the fields when the xml packet was recognized.

            if (MessageType != MessageTypes.Unknown)

            {

                RequestId = RequestIdDTD.CreateFromXML(XmlMessage.FirstChild);

                Suaddr = SuaddrDTD.CreateFromXML(XmlMessage.FirstChild);

            }

        }

        #endregion



        #region XML Structure

        //BuildXml

        /// <summary>

        /// When creating a new XML document locally to send, create the XML, text, and encoded representations of 

        /// the Triggered Location Stop Request.

        /// </summary>

        protected override void BuildXml()

        {

            //Create the child of the root node.

            base.BuildXml();



            //Create the Request Id node and child nodes.

            XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(XmlMessage));



            //Create the subscriber node

            if (Suaddr != null)

            {

                XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(XmlMessage));

            }

        }



        /// <summary>

        /// Binary encode all of the fields of the packet so it is ready to be

        /// transmitted over radio.

        /// </summary>

        protected override void BuildEncodedXml()

        {

            //Call the base class' method to get it's fields.

            base.BuildEncodedXml();



            //Add the encoded Request Id

            EncodedXmlMessage.AddRange(RequestId.GetEncodedXml());

        }

        #endregion     

    }

}
