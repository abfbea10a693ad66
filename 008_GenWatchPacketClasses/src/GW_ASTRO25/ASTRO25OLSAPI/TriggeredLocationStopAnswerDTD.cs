using System;


using System.Collections.Specialized;





using GenWatchPacketClasses;

using GenWatchTools;



namespace GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI

{
    /// <summary>

    /// <p><b>Description:</b> The answer to a Triggered Location Stop Request.</p>

    /// </summary>

    public class TriggeredLocationStopAnswerDTD : BaseMessage

    {

        #region Public Properties

        public RequestIdDTD RequestId;

        public SuaddrDTD Suaddr;

        public ResultDTD Result;

        #endregion



        #region General Subroutines

        /// <summary>

        /// Create a message object from a message XML packet

        /// </summary>

        /// <param name="xml">The text XML packet</param>

        public TriggeredLocationStopAnswerDTD(string xml)

            : base(BaseMessage.MessageTypes.TriggeredLocationStopAnswer, xml)

        {

            //Only read the fields when the xml packet was recognized.

            if (MessageType != MessageTypes.Unknown)

            {

                RequestId = RequestIdDTD.CreateFromXML(XmlMessage.FirstChild);

                Suaddr = SuaddrDTD.CreateFromXML(XmlMessage.FirstChild);

                Result = ResultDTD.CreateFromXML(XmlMessage.FirstChild);

            }

        }



        /// <summary>

        /// Create a message object from an encoded XML packet - The high three bits of the first byte needs to be removed.

        /// </summary>

        /// <param name="encodedXml">The encoded  XML packet</param>

        public TriggeredLocationStopAnswerDTD(byte[] encodedXml)

            : base(BaseMessage.MessageTypes.TriggeredLocationStopAnswer, encodedXml)

        {

            if (EncodedXmlMessage != null)

            {

                //Decode the tokens until none are left.

                while (EncodedXmlMessage.Count > 0)

                {

                    //Decode the token

                    if (RequestIdDTD.IsMyToken(EncodedXmlMessage[0]))

                    {

                        RequestId = RequestIdDTD.CreateFromEncodedXML(ref EncodedXmlMessage);

                    }

                    else if (ResultDTD.IsMyToken(EncodedXmlMessage[0]))

                    {

                        Result = ResultDTD.CreateFromEncodedXML(ref EncodedXmlMessage);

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

        /// When creating a new XML document locally to send, create the XML, 

        /// text, and encoded representations of the Triggered Location Stop Answer.

        /// </summary>

        protected override void BuildXml()

        {

            //Create the child of the root node.

            base.BuildXml();



            //Build the xml for the RequestId node

            if (RequestId != null)

            {

                XmlMessage.FirstChild.AppendChild(RequestId.GetXMLNode(XmlMessage));

            }



            //Build the xml for the subscriber node

            if (Suaddr != null)

            {

                XmlMessage.FirstChild.AppendChild(Suaddr.GetXMLNode(XmlMessage));

            }



            //Build the xml of the Result node

            XmlMessage.FirstChild.AppendChild(Result.GetXMLNode(XmlMessage));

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

            nvc.Add("Packet Subtype", "Triggered Location Stop Answer");



            //Get the RequestId fields and fill the Node's value and add it to the XML collection

            if (RequestId != null)

            {

                RequestId.GetFieldsList(ref nvc);

            }



            //Get the Suaddr fields and fill the Node's value and add it to the XML collection

            if (Suaddr != null)

            {

                Suaddr.GetFieldsList(ref nvc);

            }



            //Get the Result fields and fill the Node's value and add it to the XML collection

            if (Result != null)

            {

                Result.GetFieldsList(ref nvc);

            }

            return nvc;

        }

        #endregion     

   }

}
