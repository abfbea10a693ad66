using System;


using System.Collections.Specialized;


using GenWatchPacketClasses;

using GenWatchTools;




namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// <p><b>Description:</b> The Location Registration Answer message is used by the Master Controller 

    /// to affirm the registration.  This message will give the destination to which all future 

    /// LRPs should be sent.</p>

    /// </summary>

    public class LocationRegistrationAnswerDTD : BaseMessage

    {

        #region Public Properties

        public ApplicationDTD Application;

        public ResultDTD Result;



        #endregion



        #region General Subroutines

        /// <summary>

        /// Empty constructor

        /// </summary>

        public LocationRegistrationAnswerDTD()

            : base(BaseMessage.MessageTypes.LocationRegistrationAnswer)

        { }



        /// <summary>

        /// Create a message object from a message XML packet

        /// </summary>

        /// <param name="xml">The text XML packet</param>

        public LocationRegistrationAnswerDTD(string xml)

            : base(BaseMessage.MessageTypes.LocationRegistrationAnswer, xml)

        {

            //Only read the fields when the xml packet was recognized.

            if (MessageType != MessageTypes.Unknown)

            {

                Application = ApplicationDTD.CreateFromXML(XmlMessage.FirstChild);

                Result = ResultDTD.CreateFromXML(XmlMessage.FirstChild);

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

            nvc.Add("Packet Subtype", "Location Registration Answer");



            //Get the Application fields and add them to the collection

            if (Application != null)

            {

                Application.GetFieldsList(ref nvc);

            }



            //Get the Result fields and add them to the collection

            if (Result != null)

            {

                Result.GetFieldsList(ref nvc);

            }

            return nvc;

        }

        #endregion



        #region XML Structure

        //BuildXml

        /// <summary>

        /// When creating a new XML document locally to send, create the XML, text, and encoded representations of 

        /// the Location Registration Answer.

        /// </summary>

        protected override void BuildXml()

        {

            //Create the child of the root node.

            base.BuildXml();



            //Build the xml for the Application node



            XmlMessage.FirstChild.AppendChild(Application.GetXMLNode(XmlMessage));



            //Build the xml of the Result node

            XmlMessage.FirstChild.AppendChild(Result.GetXMLNode(XmlMessage));

        }

        #endregion

    }

}
