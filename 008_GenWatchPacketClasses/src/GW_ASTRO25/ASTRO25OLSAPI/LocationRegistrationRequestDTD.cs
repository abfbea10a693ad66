using System;






using GenWatchPacketClasses;

using GenWatchTools;



namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// <p><b>Description:</b> The Location Registration Request message registers the application

    /// with the location server.</p>

    /// </summary>

    public class LocationRegistrationRequestDTD : BaseMessage

    {

        #region Public Properties

        public ApplicationDTD Application;

        #endregion



        #region General Subroutines

        /// <summary>

        /// Create a new DTD Location Registration Request

        /// </summary>

        public LocationRegistrationRequestDTD()

            : base(BaseMessage.MessageTypes.LocationRegistrationRequest)

        {

            //Initialize the application id and name

            Application = new ApplicationDTD();

            Application.ApplicationId = string.Empty;

            Application.ApplicationName = string.Empty;

        }



        /// <summary>

        /// Create a message object from a message XML packet

        /// </summary>

        /// <param name="xml">The text XML packet</param>

        public LocationRegistrationRequestDTD(string xml)

            : base(BaseMessage.MessageTypes.LocationRegistrationRequest, xml)

        {

            //Only read the fields when the xml packet was recognized.

            if (MessageType != MessageTypes.Unknown)

            {

                Application = ApplicationDTD.CreateFromXML(XmlMessage.FirstChild);

            }

        }

        #endregion



        #region XML Structure

        //BuildXml

        /// <summary>

        /// When creating a new XML document locally to send, create the XML, text, and encoded representations of 

        /// the Location Registration Request.

        /// </summary>

        protected override void BuildXml()

        {

            //Create the child of the root node.

            base.BuildXml();



            //Create the Application node and child nodes.

            XmlMessage.FirstChild.AppendChild(Application.GetXMLNode(XmlMessage));

        }

        

        #endregion      

  }

}
