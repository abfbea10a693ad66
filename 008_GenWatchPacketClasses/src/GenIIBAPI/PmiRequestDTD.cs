/*
 * Represents a GenIIB PMI request whose payload is a pmiObject or a list of them plus an action,
 * converted to and from XML by XmlSerializer rather than built node by node. DeserializeXml and
 * SerializeXml handle the two directions, and GetCopy chains them to make a separate object before
 * assigning the routing values. BuildXml loads the serializer output into XmlMessage. Serializers
 * come from a static cache keyed by type, shared across threads under a lock, and each is built
 * with the same list of extra pmi types so those concrete types can appear in the payload.
 */
using System;
using GenWatchBase;
using System.Xml;
using System.Collections.Specialized;
using pmi.xsd;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GenWatchPacketClasses.GenIIBAPI
{
    public class PmiRequestDTD : GenIIBBaseMessage
    {
        public enum Actions
        {
            Unknown = 0,
            Get = 1,
            GetList = 2,
            Add = 3,
            Update = 4,
            Delete = 5,
            Distribute = 6
        }

        // Common data members
        public pmi.xsd.pmiObject Object;
        public List<pmiObject> ListObjects;
        public Actions Action;

        
        #region Constructor

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the instance it fills,
        /// and DeserializeXml also uses it to get the type.
        /// </summary>
        public PmiRequestDTD()
            : base(MessageTypes.PmiRequest)
        {
        }

        #endregion

        #region Serialization

        public static PmiRequestDTD DeserializeXml(string xml)
        {
            // This instance only supplies the type for the serializer lookup; it is replaced by
            // the deserialized result.
            PmiRequestDTD obj = new PmiRequestDTD();

            var serializer = GetSerializer(obj.GetType());
            var tReader = new System.IO.StringReader(xml);
            var xTextReader = new XmlTextReader(tReader);
            // With DtdProcessing.Prohibit, the reader throws on any DOCTYPE, and the null resolver
            // keeps external resources from being fetched while reading.
            xTextReader.DtdProcessing = DtdProcessing.Prohibit;
            xTextReader.XmlResolver = null;
            XmlReader xReader = xTextReader;

            // XmlSerializer.Deserialize throws InvalidOperationException when the XML is malformed
            // or its root does not match the type.
            obj = (PmiRequestDTD)serializer.Deserialize(xReader);

            // WireUp runs only on the single Object when present; entries in ListObjects are not
            // passed to it here.
            if (obj.Object != null)
                obj.Object.WireUp();

            return obj;
        }

        public string SerializeXml()
        {
            var strBldr = new System.Text.StringBuilder();

            // A StringWriter reports UTF-16, so the XML declaration says encoding="utf-16".
            // LoadXml in BuildXml accepts this because it reads from a string.
            var tWriter = new System.IO.StringWriter(strBldr);
            var serializer = GetSerializer(this.GetType());

            serializer.Serialize(tWriter, this);

            return strBldr.ToString();
        }

        public PmiRequestDTD GetCopy()
        {
            // The round trip yields a new object graph. The six values below are then assigned
            // directly, whatever the round trip did or did not restore.
            var newObj = PmiRequestDTD.DeserializeXml(SerializeXml());
            newObj.ClientGuid = ClientGuid;
            newObj.ClientIpAddress = ClientIpAddress;
            newObj.Namespace = Namespace;
            newObj.Core = Core;
            newObj.ControllerType = ControllerType;
            newObj.Source = Source;

            return newObj;
        }

        /// <summary>
        /// The XmlSerializer constructor that takes extra types does not reuse its generated
        /// assembly, so building one per call would generate a new one each time. The cache avoids
        /// that, and the lock guards the shared Dictionary, which is not thread-safe.
        /// </summary>
        private static readonly Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();

        private static XmlSerializer GetSerializer(Type type)
        {
            lock (_serializers)
            {
                XmlSerializer serializer;
                if (!_serializers.TryGetValue(type, out serializer))
                {
                    // The cache is keyed by type alone, since every entry uses the same extra-type
                    // list.
                    serializer = new XmlSerializer(type, GetExtraTypes());
                    _serializers[type] = serializer;
                }
                return serializer;
            }
        }

        private static Type[] GetExtraTypes()
        {
            // The array size must equal the number of assignments below. Adding a type means
            // raising 58 and using the next index, or the assignment throws
            // IndexOutOfRangeException, while an unfilled slot would stay null.
            Type[] extraTypes = new Type[58];
            extraTypes[0] = typeof(AccessPointName);
            extraTypes[1] = typeof(AcimConventionalChannel);
            extraTypes[2] = typeof(AgencyGroup);
            extraTypes[3] = typeof(AnalogConventionalChannel);
            extraTypes[4] = typeof(BroadcastDataAgency);
            extraTypes[5] = typeof(Ccgw);
            extraTypes[6] = typeof(Ccgw_HD);
            extraTypes[7] = typeof(CommonReferenceKey);
            extraTypes[8] = typeof(ConsoleGroupCapabilityProfile);
            extraTypes[9] = typeof(ConsoleUser);
            extraTypes[10] = typeof(ConsoleUserCapabilityProfile);
            extraTypes[11] = typeof(ConvConsoleUnit);
            extraTypes[12] = typeof(ConventionalBroadcastDataAgency);
            extraTypes[13] = typeof(ConventionalChannelGroup);
            extraTypes[14] = typeof(ConventionalHomeZoneMap);
            extraTypes[15] = typeof(ConventionalSite);
            extraTypes[16] = typeof(ConvVoiceAndDataUnit);
            extraTypes[17] = typeof(ConvVoiceUnit);
            extraTypes[18] = typeof(DataSteeringProfile);
            extraTypes[19] = typeof(DefaultGroupAccessPermissions);
            extraTypes[20] = typeof(DefaultRadioAccessPermissions);
            extraTypes[21] = typeof(DigitalConventionalChannel);
            extraTypes[22] = typeof(ForeignGroup);
            extraTypes[23] = typeof(ForeignGroupCapabilityProfile);
            extraTypes[24] = typeof(ForeignGroupSiteAccessProfile);
            extraTypes[25] = typeof(ForeignSystem);
            extraTypes[26] = typeof(GroupCapabilityProfile);
            extraTypes[27] = typeof(GroupSiteAccessProfile);
            extraTypes[28] = typeof(HomeZoneMap);
            extraTypes[29] = typeof(HpdRadio);
            extraTypes[30] = typeof(IndividualSiteAccessProfile);
            extraTypes[31] = typeof(InterconnectSubsystem);
            extraTypes[32] = typeof(InterconnectUserProfile);
            extraTypes[33] = typeof(IvdRadio);
            extraTypes[34] = typeof(Mdc1200ConventionalChannel);
            extraTypes[35] = typeof(MessageSet);
            extraTypes[36] = typeof(MixedModeConventionalChannel);
            extraTypes[37] = typeof(MultiGroup);
            extraTypes[38] = typeof(Page);
            extraTypes[39] = typeof(PageGroup);
            extraTypes[40] = typeof(PagingFormat);
            extraTypes[41] = typeof(PagingToneGroup);
            extraTypes[42] = typeof(RadioUserCapabilityProfile);
            extraTypes[43] = typeof(RfTrunkingSite);
            extraTypes[44] = typeof(StatusSet);
            extraTypes[45] = typeof(SubscriberModulationMap);
            extraTypes[46] = typeof(Talkgroup);
            extraTypes[47] = typeof(TrunkingSystem);
            extraTypes[48] = typeof(UserGroup);
            extraTypes[49] = typeof(Zone);
            extraTypes[50] = typeof(GpiomAIS);
            extraTypes[51] = typeof(GpiomDispatchConsole);
            extraTypes[52] = typeof(KeyManagementFacility);
            extraTypes[53] = typeof(SecurityGroup);
            extraTypes[54] = typeof(VpmAIS);
            extraTypes[55] = typeof(VpmDispatchConsole);
            extraTypes[56] = typeof(DataAgencyGroup);
            extraTypes[57] = typeof(RfCrossBusyCrossMute);

            return extraTypes;
        }

        #endregion

        /// <summary>
        /// This function builds the XMLDOM XML document based on the 
        /// contents of this packet object.
        /// </summary>
        #region protected override void BuildXml() {...

        protected override void BuildXml()
        {
            // Replaces XmlMessage wholesale and does not call base.BuildXml, so the document is
            // exactly the serializer output for PmiRequestDTD.
            XmlMessage = new XmlDocument();
            XmlMessage.LoadXml(SerializeXml());
        }

        #endregion

        /// <summary>
        /// Returns Unknown for a null node or one with no children. Among Action elements, the last
        /// recognized text wins, with the matching itself done by StringCompare.
        /// </summary>
        public static Actions GetMessageAction(XmlNode xmlNode)
        {
            if (xmlNode == null) return Actions.Unknown;
            if (xmlNode.ChildNodes.Count == 0) return Actions.Unknown;

            Actions action = Actions.Unknown;

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (StringCompare(node.Name, "Action"))
                {
                    if (StringCompare(node.InnerText, "Add"))
                        action = Actions.Add;
                    else if (StringCompare(node.InnerText, "Update"))
                        action = Actions.Update;
                    else if (StringCompare(node.InnerText, "Delete"))
                        action = Actions.Delete;
                    else if (StringCompare(node.InnerText, "Get"))
                        action = Actions.Get;
                    else if (StringCompare(node.InnerText, "GetList"))
                        action = Actions.GetList;
                    else if (StringCompare(node.InnerText, "Distribute"))
                        action = Actions.Distribute;
                }
            }

            return action;
        }

        /// <summary>
        /// The GetFieldsList function returns a NameValueCollection of the
        /// contents of this packet class for server event subscribers.
        /// </summary>
        /// <returns></returns>
        #region public override NameValueCollection GetFieldsList() {...

        public override NameValueCollection GetFieldsList()
        {
            // Only the packet type is reported, for example "GenIIB Pmi Distribute"; the payload
            // objects are not listed.
            var nvc = new NameValueCollection();
            nvc.Add("Packet Type", "GenIIB Pmi " + Action.ToString());

            return nvc;
        }

        #endregion
    }
}
