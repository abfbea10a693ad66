using GenWatchPacketClasses;

using GenWatchTools;




namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// The RequestSentDTD records a request that was sent to a subscriber.

    /// </summary>

    public class RequestSentDTD : BaseMessage

    {

        #region Public Properties

        public RequestIdDTD RequestId;

        public SuaddrDTD Suaddr;

        #endregion



        #region General Subroutines

        /// <summary>

        /// Create a message object that will contain a Request Sent message

        /// </summary>

        public RequestSentDTD(RequestIdDTD requestId, SuaddrDTD suaddr)

            : base(BaseMessage.MessageTypes.RequestSent)

        {

            RequestId = requestId;

            Suaddr = suaddr;

        }

        #endregion



        //BuildXml

        /// <summary>

        /// When creating a new XML document locally to send, create the XML, text, and encoded representations of 

        /// the Request Sent message.

        /// </summary>

        protected override void BuildXml()

        {

            base.BuildXml();

            XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(XmlMessage));

            XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(XmlMessage));

        }

    }

}
