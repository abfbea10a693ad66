using GenWatchPacketClasses;

using GenWatchTools;



namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// <p><b>Description:</b> Requests periodic location reports from a radio.</p>

    /// </summary>

    public class TriggeredLocationRequestDTD : BaseMessage

    {

        #region Public Properties

        public RequestIdDTD RequestId;

        public SuaddrDTD Suaddr;

        public PeriodicTriggerDTD PeriodicTrigger;

        public QueryInfoDTD QueryInfo;

        #endregion



        #region General Subroutines

        public TriggeredLocationRequestDTD(string requestId, long suaddr, PeriodicTriggerDTD.PeriodicTriggerTypes triggerType, int triggerValue)

            : base(BaseMessage.MessageTypes.TriggeredLocationRequest)

        {

            this.RequestId = new RequestIdDTD(requestId);

            this.Suaddr = new SuaddrDTD("APCO", suaddr);

            this.PeriodicTrigger = new PeriodicTriggerDTD(triggerType, triggerValue);

            this.QueryInfo = new QueryInfoDTD(true);

        }



        public TriggeredLocationRequestDTD(string requestId, PeriodicTriggerDTD.PeriodicTriggerTypes triggerType, int triggerValue)

            : base(BaseMessage.MessageTypes.TriggeredLocationRequest)

        {

            this.RequestId = new RequestIdDTD(requestId);

            this.QueryInfo = new QueryInfoDTD(true);

            this.PeriodicTrigger = new PeriodicTriggerDTD(triggerType, triggerValue);

        }



        /// <summary>

        /// Create a message object from a message XML packet

        /// </summary>

        /// <param name="xml">The text XML packet</param>

        public TriggeredLocationRequestDTD(string xml)

            : base(BaseMessage.MessageTypes.TriggeredLocationRequest, xml)

        {

            //Only read the fields when the xml packet was recognized.

            if (MessageType != MessageTypes.Unknown)

            {

                RequestId = RequestIdDTD.CreateFromXML(XmlMessage.FirstChild);

                Suaddr = SuaddrDTD.CreateFromXML(XmlMessage.FirstChild);

                QueryInfo = QueryInfoDTD.CreateFromXML(XmlMessage.FirstChild);

                PeriodicTrigger = PeriodicTriggerDTD.CreateFromXML(XmlMessage.FirstChild);

            }

        }

        #endregion



        #region XML Structure

        //BuildXml

        /// <summary>

        /// When creating a new XML document locally to send, create the XML, text, and encoded representations of 

        /// the Triggered Location Request.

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



            //Create the periodic trigger node and child nodes.

            XmlMessage.FirstChild.AppendChild(PeriodicTrigger.GetXMLNode(XmlMessage));



            //Create the Question Info node and child nodes.

            if (QueryInfo != null)

            {

                XmlMessage.FirstChild.AppendChild(QueryInfo.GetXMLNode(XmlMessage));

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



            //Add the encoded Query Info

            EncodedXmlMessage.AddRange(QueryInfo.GetEncodedXml());



            //Create the periodic trigger node and child nodes.

            EncodedXmlMessage.AddRange(PeriodicTrigger.GetEncodedXml());

        }

       #endregion

    }

}
