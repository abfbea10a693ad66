/*
 * Builds one client facade for a PMI web service. It composes an http or https base URI from host,
 * port and path, then creates a common client, a distribution client and one object client per
 * object kind. All of these share one cookie container, one fault handler, the server URI and the
 * version string. Object clients are kept in ObjectClients keyed by PmiObjectServices, and
 * FromObjectToType maps a pmi.xsd instance to that key. Events from the inner clients and from the
 * shared fault handler are re-raised on matching public events of this class, keeping the original
 * sender. All wiring happens in the constructor, so version and the server URI must be set before
 * CreateClients runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using pmi.xsd;

namespace pmi
{
    /// <summary>
    /// The class issues no requests itself. Callers reach the service through pmiCommon,
    /// pmiDistribution or an entry of ObjectClients, and observe the outcome through the events
    /// declared below.
    /// </summary>
    public class PmiClient
    {
        private static string pmiHost = "ucs01";
        /// <summary>
        /// This port, the path below and the secure flag are what the two-argument constructor
        /// passes on. That overload therefore always builds an https URI on this port with the path
        /// pm/pmi.
        /// </summary>
        private static int pmiPort = 49220;
        private static string pmiUri = "pm/pmi";
        private static bool pmiSecure = true;
        /// <summary>
        /// Only one handler instance exists per PmiClient. InitClient hands this same object to
        /// every inner client, and CreateClients subscribes to its events exactly once. A fault
        /// seen by any client therefore reaches each of this class's fault events through a single
        /// path, not once per client.
        /// </summary>
        PmiFaultHandler FaultHandler = new PmiFaultHandler();

        /// <summary>
        /// The constructor overwrites this default with its ver argument before the clients are
        /// built. The shown code reads the field only in InitClient, which runs during
        /// construction. Assigning a new value afterwards does not pass through InitClient again.
        /// </summary>
        public string version = "0200";
        /// <summary>
        /// Every client constructor in CreateClients receives this one container by reference. A
        /// constructor that reassigned its ref parameter would replace this field, and every client
        /// created after it would get the new container.
        /// </summary>
        private System.Net.CookieContainer cookies = new System.Net.CookieContainer();
        /// <summary>
        /// Stays null until CreateClients runs inside the constructor. Afterwards it is wired
        /// through InitClient like the object clients, but it is kept outside ObjectClients.
        /// </summary>
        public pmiCommonClient pmiCommon;
        /// <summary>
        /// Created and wired right after pmiCommon. It is also absent from ObjectClients, so
        /// iterating that list never reaches it.
        /// </summary>
        public pmiDistributionClient pmiDistribution;
        /// <summary>
        /// Keyed by object kind, with exactly one client per key. SortedList orders entries by the
        /// enum's underlying value, not by the order of the Add calls. A lookup such as
        /// ObjectClients[FromObjectToType(o)] throws KeyNotFoundException when o maps to
        /// PmiObjectServices.None, because CreateClients never adds that key.
        /// </summary>
        public SortedList<PmiObjectServices, pmiObjectClient> ObjectClients = new SortedList<PmiObjectServices, pmiObjectClient>();
        /// <summary>
        /// The order of the three statements matters. InitClient copies this.version and
        /// this.Server into each client. If CreateClients ran before these assignments, every
        /// client would get the default version string and a null server.
        /// </summary>
        public PmiClient(string host, int port, string uri, bool isSecure, string ver)
        {
            version = ver;
            // CreateUri throws UriFormatException if the composed string is not a valid URI. In
            // that case the constructor fails before any client exists.
            this.server = CreateUri(host, port, uri, isSecure);
            // Builds every inner client and subscribes to all events. Nothing is created lazily,
            // so a constructed PmiClient is fully wired.
            CreateClients();
        }

        /// <summary>
        /// Re-raised from any inner client's UnknownAttribute event with that client as the sender,
        /// not this PmiClient. The args are the XmlSerializer event type and carry the unmapped
        /// attribute, its line and position, and the object being deserialized.
        /// </summary>
        public event System.EventHandler<System.Xml.Serialization.XmlAttributeEventArgs> UnknownAttribute;

        /// <summary>
        /// Same relay as UnknownAttribute, but for unmapped elements reported by an inner client.
        /// </summary>
        public event System.EventHandler<System.Xml.Serialization.XmlElementEventArgs> UnknownElement;

        /// <summary>
        /// Same relay for unknown XML nodes reported by an inner client.
        /// </summary>
        public event System.EventHandler<System.Xml.Serialization.XmlNodeEventArgs> UnknownNode;

        /// <summary>
        /// Same relay for unreferenced objects reported by an inner client.
        /// </summary>
        public event System.EventHandler<System.Xml.Serialization.UnreferencedObjectEventArgs> UnreferencedObject;

        /// <summary>
        /// Raised only from the inner clients. The fault handler has no subscription feeding this
        /// event.
        /// </summary>
        public event System.EventHandler<CommunicationErrorArgs> CommunicationError;

        /// <summary>
        /// Comes from an inner client. Fault-handler general errors go to GeneralErrorInFault
        /// instead, so a subscriber who wants both must attach to both events.
        /// </summary>
        public event System.EventHandler<GeneralErrorArgs> GeneralError;

        /// <summary>
        /// Fed only by the shared fault handler's GeneralError, through FaultHandler_GeneralError.
        /// The sender is the fault handler.
        /// </summary>
        public event System.EventHandler<GeneralErrorArgs> GeneralErrorInFault;

        /// <summary>
        /// This event and the next three mirror the four XML parsing events above. They are raised
        /// from the fault handler rather than from a client, keeping the two sources apart.
        /// </summary>
        public event System.EventHandler<System.Xml.Serialization.XmlAttributeEventArgs> UnknownAttributeInFault;

        public event System.EventHandler<System.Xml.Serialization.XmlElementEventArgs> UnknownElementInFault;

        public event System.EventHandler<System.Xml.Serialization.XmlNodeEventArgs> UnknownNodeInFault;

        public event System.EventHandler<System.Xml.Serialization.UnreferencedObjectEventArgs> UnreferencedObjectInFault;

        /// <summary>
        /// A successful outcome also arrives through the fault handler, not through the inner
        /// clients. Listeners for results and listeners for faults therefore share one source.
        /// </summary>
        public event System.EventHandler<SuccessArgs> Success;

        /// <summary>
        /// From here to the end of the list, each event is re-raised one-to-one from the fault
        /// handler event of the same name, with the fault handler as sender.
        /// </summary>
        public event System.EventHandler<BusinessRuleViolationArgs> BusinessRuleViolation;

        public event System.EventHandler<BadRequestArgs> BadRequest;

        public event System.EventHandler<AuthenticationServerErrorArgs> AuthenticationServerError;

        public event System.EventHandler<SchemaViolationArgs> SchemaViolation;

        public event System.EventHandler<RecordNotFoundArgs> RecordNotFound;

        public event System.EventHandler<InternalErrorArgs> InternalError;

        public event System.EventHandler<ServerBusyArgs> ServerBusy;

        public event System.EventHandler<DistInProgressArgs> DistInProgress;

        public event System.EventHandler<DistValidationErrorArgs> DistValidationError;

        public event System.EventHandler<AuthenticationErrorArgs> AuthenticationError;

        public event System.EventHandler<UnauthorizedUserArgs> UnauthorizedUser;

        public event System.EventHandler<UnauthorizedUNCUserArgs> UnauthorizedUNCUser;

        public event System.EventHandler<UNCAccountNotAvailableArgs> UNCAccountNotAvailable;

        public event System.EventHandler<MissingDataToVersionArgs> MissingDataToVersion;

        public event System.EventHandler<WrongDataVersionsArgs> WrongDataVersions;

        public event System.EventHandler<MismatchedDbVersionArgs> MismatchedDbVersion;

        public event System.EventHandler<NoNEInitializedArgs> NoNEInitialized;

        public event System.EventHandler<PageNotFoundArgs> PageNotFound;

        public event System.EventHandler<UnknownResourceIdArgs> UnknownResourceId;

        public event System.EventHandler<LicenseErrorArgs> LicenseError;

        public event System.EventHandler<UnsupportedVersionArgs> UnsupportedVersion;

        public event System.EventHandler<JobRecordNotFoundArgs> JobRecordNotFound;

        public event System.EventHandler<FailedToDetermineIDArgs> FailedToDetermineID;

        public event System.EventHandler<NoDefaultValueDefinedArgs> NoDefaultValueDefined;

        public event System.EventHandler<CompetingUpdateStorageErrorArgs> CompetingUpdateStorageError;

        /// <summary>
        /// Relayed like the other fault-code events, from the fault handler's FaultMessage.
        /// </summary>
        public event System.EventHandler<FaultMessageArgs> FaultMessage;

        public event System.EventHandler<DistCfgChangesExistArgs> DistCfgChangesExist;

        public event System.EventHandler<DistNEOutOfSyncArgs> DistNEOutOfSync;

        public event System.EventHandler<DistUnknownNEArgs> DistUnknownNE;

        public event System.EventHandler<DataRemovedArgs> DataRemoved;

        public event System.EventHandler<ObjectObsoleteArgs> ObjectObsolete;

        /// <summary>
        /// Set only in the constructor and read by InitClient. The public property below has no
        /// setter, so the address cannot be changed after construction.
        /// </summary>
        private Uri server;
        public Uri Server { get { return server; } }


        /// <summary>
        /// Returns the key for ObjectClients that matches a pmi.xsd instance. The checks run top to
        /// bottom with `is`, and the first match wins. If one listed type derived from another, the
        /// earlier check would decide.
        /// </summary>
        public static pmi.PmiObjectServices FromObjectToType(object o)
        {

            // `o is T` is false for a null reference, so a null argument falls through every check
            // and reaches the None return at the end.
            if (o is pmi.xsd.AccessPointName)
                return pmi.PmiObjectServices.AccessPointName;

            if (o is pmi.xsd.AcimConventionalChannel)
                return pmi.PmiObjectServices.AcimConventionalChannel;

            if (o is pmi.xsd.AgencyGroup)
                return pmi.PmiObjectServices.AgencyGroup;

            if (o is pmi.xsd.AnalogConventionalChannel)
                return pmi.PmiObjectServices.AnalogConventionalChannel;

            if (o is pmi.xsd.BroadcastDataAgency)
                return pmi.PmiObjectServices.BroadcastDataAgency;

            if (o is pmi.xsd.Ccgw)
                return pmi.PmiObjectServices.Ccgw;

            if (o is pmi.xsd.Ccgw_HD)
                return pmi.PmiObjectServices.Ccgw_HD;

            if (o is pmi.xsd.CommonReferenceKey)
                return pmi.PmiObjectServices.CommonReferenceKey;

            if (o is pmi.xsd.ConsoleGroupCapabilityProfile)
                return pmi.PmiObjectServices.ConsoleGroupCapabilityProfile;

            if (o is pmi.xsd.ConsoleUser)
                return pmi.PmiObjectServices.ConsoleUser;

            if (o is pmi.xsd.ConsoleUserCapabilityProfile)
                return pmi.PmiObjectServices.ConsoleUserCapabilityProfile;

            if (o is pmi.xsd.ConvConsoleUnit)
                return pmi.PmiObjectServices.ConvConsoleUnit;

            if (o is pmi.xsd.ConventionalBroadcastDataAgency)
                return pmi.PmiObjectServices.ConventionalBroadcastDataAgency;

            if (o is pmi.xsd.ConventionalChannelGroup)
                return pmi.PmiObjectServices.ConventionalChannelGroup;

            if (o is pmi.xsd.ConventionalHomeZoneMap)
                return pmi.PmiObjectServices.ConventionalHomeZoneMap;

            if (o is pmi.xsd.ConventionalSite)
                return pmi.PmiObjectServices.ConventionalSite;

            if (o is pmi.xsd.ConvVoiceAndDataUnit)
                return pmi.PmiObjectServices.ConvVoiceAndDataUnit;

            if (o is pmi.xsd.ConvVoiceUnit)
                return pmi.PmiObjectServices.ConvVoiceUnit;

            if (o is pmi.xsd.DataSteeringProfile)
                return pmi.PmiObjectServices.DataSteeringProfile;

            if (o is pmi.xsd.DefaultGroupAccessPermissions)
                return pmi.PmiObjectServices.DefaultGroupAccessPermissions;

            if (o is pmi.xsd.DefaultRadioAccessPermissions)
                return pmi.PmiObjectServices.DefaultRadioAccessPermissions;

            if (o is pmi.xsd.DigitalConventionalChannel)
                return pmi.PmiObjectServices.DigitalConventionalChannel;

            if (o is pmi.xsd.ForeignGroup)
                return pmi.PmiObjectServices.ForeignGroup;

            if (o is pmi.xsd.ForeignGroupCapabilityProfile)
                return pmi.PmiObjectServices.ForeignGroupCapabilityProfile;

            if (o is pmi.xsd.ForeignGroupSiteAccessProfile)
                return pmi.PmiObjectServices.ForeignGroupSiteAccessProfile;

            if (o is pmi.xsd.ForeignSystem)
                return pmi.PmiObjectServices.ForeignSystem;

            if (o is pmi.xsd.GpiomAIS)
                return pmi.PmiObjectServices.GpiomAIS;

            if (o is pmi.xsd.GpiomDispatchConsole)
                return pmi.PmiObjectServices.GpiomDispatchConsole;

            if (o is pmi.xsd.GroupCapabilityProfile)
                return pmi.PmiObjectServices.GroupCapabilityProfile;

            if (o is pmi.xsd.GroupSiteAccessProfile)
                return pmi.PmiObjectServices.GroupSiteAccessProfile;

            if (o is pmi.xsd.HomeZoneMap)
                return pmi.PmiObjectServices.HomeZoneMap;

            if (o is pmi.xsd.HpdRadio)
                return pmi.PmiObjectServices.HpdRadio;

            if (o is pmi.xsd.IndividualSiteAccessProfile)
                return pmi.PmiObjectServices.IndividualSiteAccessProfile;

            if (o is pmi.xsd.InterconnectSubsystem)
                return pmi.PmiObjectServices.InterconnectSubsystem;

            if (o is pmi.xsd.InterconnectUserProfile)
                return pmi.PmiObjectServices.InterconnectUserProfile;

            if (o is pmi.xsd.IvdRadio)
                return pmi.PmiObjectServices.IvdRadio;

            if (o is pmi.xsd.KeyManagementFacility)
                return pmi.PmiObjectServices.KeyManagementFacility;

            if (o is pmi.xsd.Mdc1200ConventionalChannel)
                return pmi.PmiObjectServices.Mdc1200ConventionalChannel;

            if (o is pmi.xsd.MessageSet)
                return pmi.PmiObjectServices.MessageSet;

            if (o is pmi.xsd.MixedModeConventionalChannel)
                return pmi.PmiObjectServices.MixedModeConventionalChannel;

            if (o is pmi.xsd.MultiGroup)
                return pmi.PmiObjectServices.MultiGroup;

            if (o is pmi.xsd.Page)
                return pmi.PmiObjectServices.Page;

            if (o is pmi.xsd.PageGroup)
                return pmi.PmiObjectServices.PageGroup;

            if (o is pmi.xsd.PagingFormat)
                return pmi.PmiObjectServices.PagingFormat;

            if (o is pmi.xsd.PagingToneGroup)
                return pmi.PmiObjectServices.PagingToneGroup;

            if (o is pmi.xsd.RadioUserCapabilityProfile)
                return pmi.PmiObjectServices.RadioUserCapabilityProfile;

            if (o is pmi.xsd.RfTrunkingSite)
                return pmi.PmiObjectServices.RfTrunkingSite;

            if (o is pmi.xsd.SecurityGroup)
                return pmi.PmiObjectServices.SecurityGroup;

            if (o is pmi.xsd.StatusSet)
                return pmi.PmiObjectServices.StatusSet;

            if (o is pmi.xsd.SubscriberModulationMap)
                return pmi.PmiObjectServices.SubscriberModulationMap;

            if (o is pmi.xsd.Talkgroup)
                return pmi.PmiObjectServices.Talkgroup;

            if (o is pmi.xsd.TrunkingSystem)
                return pmi.PmiObjectServices.TrunkingSystem;

            if (o is pmi.xsd.UserGroup)
                return pmi.PmiObjectServices.UserGroup;

            if (o is pmi.xsd.VpmAIS)
                return pmi.PmiObjectServices.VpmAIS;

            if (o is pmi.xsd.VpmDispatchConsole)
                return pmi.PmiObjectServices.VpmDispatchConsole;

            if (o is pmi.xsd.Zone)
                return pmi.PmiObjectServices.Zone;

            // These last two checks come after Zone rather than in alphabetical order. For
            // unrelated types the position does not change the result.
            if (o is pmi.xsd.DataAgencyGroup)
                return pmi.PmiObjectServices.DataAgencyGroup;

            if (o is pmi.xsd.RfCrossBusyCrossMute)
                return pmi.PmiObjectServices.RfCrossBusyCrossMute;

            // Reached for null and for any type not tested above. CreateClients registers no
            // client under this key, so callers must check for None before indexing ObjectClients.
            return pmi.PmiObjectServices.None;

        }


        /// <summary>
        /// Chains to the full constructor using the static port, path and secure defaults. Only the
        /// host and version vary.
        /// </summary>
        public PmiClient(string host, string ver) : this(host, pmiPort, pmiUri, pmiSecure, ver) { }
        private Uri CreateUri(string host, int port, string uri, bool isSecure)
        {
            return new Uri(string.Format("{0}://{1}:{2}/{3}", 
                isSecure ? "https" : "http",
                host,
                port.ToString(),
                uri));
        }

        /// <summary>
        /// Meant to run once, from the constructor. SortedList.Add throws ArgumentException on a
        /// duplicate key, so a second call would fail at the first Add. The fault-handler
        /// subscriptions would also be added twice.
        /// </summary>
        private void CreateClients()
        {
            // The field is passed by reference, and all clients receive the same container.
            // Cookies a client stores in that container are visible to the others.
            pmiCommon = new pmiCommonClient(ref cookies);
            // InitClient takes a pmiObjectClient, and a pmiCommonClient is accepted there. The
            // common client therefore gets the same server, version, fault handler and event
            // wiring as the object clients.
            InitClient(pmiCommon);
            pmiDistribution = new pmiDistributionClient(ref cookies);
            InitClient(pmiDistribution);
            // Each entry passes four things: its key again, the element type, the list type, and
            // the deleted-list type. The key given to Add and the one given to the constructor are
            // written separately, so both must name the same kind. A repeated key would make Add
            // throw.
            ObjectClients.Add(PmiObjectServices.AccessPointName, new pmiObjectClient(PmiObjectServices.AccessPointName, typeof(astro25.ralromex.com.v0200.AccessPointName), typeof(astro25.ralromex.com.v0200.AccessPointNameList), typeof(astro25.ralromex.com.deletedAccessPointNameList), ref cookies));
            ObjectClients.Add(PmiObjectServices.AcimConventionalChannel, new pmiObjectClient(PmiObjectServices.AcimConventionalChannel, typeof(astro25.ralromex.com.AcimConventionalChannel), typeof(astro25.ralromex.com.AcimConventionalChannelList), typeof(astro25.ralromex.com.deletedAcimConventionalChannelList), ref cookies));
            ObjectClients.Add(PmiObjectServices.AgencyGroup, new pmiObjectClient(PmiObjectServices.AgencyGroup, typeof(astro25.ralromex.com.AgencyGroup), typeof(astro25.ralromex.com.AgencyGroupList), typeof(astro25.ralromex.com.deletedAgencyGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.AnalogConventionalChannel, new pmiObjectClient(PmiObjectServices.AnalogConventionalChannel, typeof(astro25.ralromex.com.AnalogConventionalChannel), typeof(astro25.ralromex.com.AnalogConventionalChannelList), typeof(astro25.ralromex.com.deletedAnalogConventionalChannelList), ref cookies));
            ObjectClients.Add(PmiObjectServices.BroadcastDataAgency, new pmiObjectClient(PmiObjectServices.BroadcastDataAgency, typeof(astro25.ralromex.com.BroadcastDataAgency), typeof(astro25.ralromex.com.BroadcastDataAgencyList), typeof(astro25.ralromex.com.deletedBroadcastDataAgencyList), ref cookies));
            ObjectClients.Add(PmiObjectServices.Ccgw, new pmiObjectClient(PmiObjectServices.Ccgw, typeof(astro25.ralromex.com.Ccgw), typeof(astro25.ralromex.com.CcgwList), typeof(astro25.ralromex.com.deletedCcgwList), ref cookies));
            ObjectClients.Add(PmiObjectServices.Ccgw_HD, new pmiObjectClient(PmiObjectServices.Ccgw_HD, typeof(astro25.ralromex.com.Ccgw_HD), typeof(astro25.ralromex.com.Ccgw_HDList), typeof(astro25.ralromex.com.deletedCcgw_HDList), ref cookies));
            ObjectClients.Add(PmiObjectServices.CommonReferenceKey, new pmiObjectClient(PmiObjectServices.CommonReferenceKey, typeof(astro25.ralromex.com.CommonReferenceKey), typeof(astro25.ralromex.com.CommonReferenceKeyList), typeof(astro25.ralromex.com.deletedCommonReferenceKeyList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConsoleGroupCapabilityProfile, new pmiObjectClient(PmiObjectServices.ConsoleGroupCapabilityProfile, typeof(astro25.ralromex.com.ConsoleGroupCapabilityProfile), typeof(astro25.ralromex.com.ConsoleGroupCapabilityProfileList), typeof(astro25.ralromex.com.deletedConsoleGroupCapabilityProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConsoleUser, new pmiObjectClient(PmiObjectServices.ConsoleUser, typeof(astro25.ralromex.com.ConsoleUser), typeof(astro25.ralromex.com.ConsoleUserList), typeof(astro25.ralromex.com.deletedConsoleUserList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConsoleUserCapabilityProfile, new pmiObjectClient(PmiObjectServices.ConsoleUserCapabilityProfile, typeof(astro25.ralromex.com.ConsoleUserCapabilityProfile), typeof(astro25.ralromex.com.ConsoleUserCapabilityProfileList), typeof(astro25.ralromex.com.deletedConsoleUserCapabilityProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConvConsoleUnit, new pmiObjectClient(PmiObjectServices.ConvConsoleUnit, typeof(astro25.ralromex.com.ConvConsoleUnit), typeof(astro25.ralromex.com.ConvConsoleUnitList), typeof(astro25.ralromex.com.deletedConvConsoleUnitList), ref cookies));
            // From this entry onward, many deleted-list types come from the v0200 sub-namespace
            // while the element and list types stay in the base namespace. Each entry names its
            // own types, so nothing keeps the namespaces in step between entries.
            ObjectClients.Add(PmiObjectServices.ConventionalBroadcastDataAgency, new pmiObjectClient(PmiObjectServices.ConventionalBroadcastDataAgency, typeof(astro25.ralromex.com.ConventionalBroadcastDataAgency), typeof(astro25.ralromex.com.ConventionalBroadcastDataAgencyList), typeof(astro25.ralromex.com.v0200.deletedConventionalBroadcastDataAgencyList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConventionalChannelGroup, new pmiObjectClient(PmiObjectServices.ConventionalChannelGroup, typeof(astro25.ralromex.com.ConventionalChannelGroup), typeof(astro25.ralromex.com.ConventionalChannelGroupList), typeof(astro25.ralromex.com.v0200.deletedConventionalChannelGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConventionalHomeZoneMap, new pmiObjectClient(PmiObjectServices.ConventionalHomeZoneMap, typeof(astro25.ralromex.com.ConventionalHomeZoneMap), typeof(astro25.ralromex.com.ConventionalHomeZoneMapList), typeof(astro25.ralromex.com.v0200.deletedConventionalHomeZoneMapList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConventionalSite, new pmiObjectClient(PmiObjectServices.ConventionalSite, typeof(astro25.ralromex.com.ConventionalSite), typeof(astro25.ralromex.com.ConventionalSiteList), typeof(astro25.ralromex.com.v0200.deletedConventionalSiteList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConvVoiceAndDataUnit, new pmiObjectClient(PmiObjectServices.ConvVoiceAndDataUnit, typeof(astro25.ralromex.com.ConvVoiceAndDataUnit), typeof(astro25.ralromex.com.ConvVoiceAndDataUnitList), typeof(astro25.ralromex.com.v0200.deletedConvVoiceAndDataUnitList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ConvVoiceUnit, new pmiObjectClient(PmiObjectServices.ConvVoiceUnit, typeof(astro25.ralromex.com.ConvVoiceUnit), typeof(astro25.ralromex.com.ConvVoiceUnitList), typeof(astro25.ralromex.com.v0200.deletedConvVoiceUnitList), ref cookies));
            ObjectClients.Add(PmiObjectServices.DataSteeringProfile, new pmiObjectClient(PmiObjectServices.DataSteeringProfile, typeof(astro25.ralromex.com.DataSteeringProfile), typeof(astro25.ralromex.com.DataSteeringProfileList), typeof(astro25.ralromex.com.v0200.deletedDataSteeringProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.DefaultGroupAccessPermissions, new pmiObjectClient(PmiObjectServices.DefaultGroupAccessPermissions, typeof(astro25.ralromex.com.DefaultGroupAccessPermissions), typeof(astro25.ralromex.com.DefaultGroupAccessPermissionsList), typeof(astro25.ralromex.com.v0200.deletedDefaultGroupAccessPermissionsList), ref cookies));
            ObjectClients.Add(PmiObjectServices.DefaultRadioAccessPermissions, new pmiObjectClient(PmiObjectServices.DefaultRadioAccessPermissions, typeof(astro25.ralromex.com.DefaultRadioAccessPermissions), typeof(astro25.ralromex.com.DefaultRadioAccessPermissionsList), typeof(astro25.ralromex.com.v0200.deletedDefaultRadioAccessPermissionsList), ref cookies));
            ObjectClients.Add(PmiObjectServices.DigitalConventionalChannel, new pmiObjectClient(PmiObjectServices.DigitalConventionalChannel, typeof(astro25.ralromex.com.DigitalConventionalChannel), typeof(astro25.ralromex.com.DigitalConventionalChannelList), typeof(astro25.ralromex.com.v0200.deletedDigitalConventionalChannelList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ForeignGroup, new pmiObjectClient(PmiObjectServices.ForeignGroup, typeof(astro25.ralromex.com.ForeignGroup), typeof(astro25.ralromex.com.ForeignGroupList), typeof(astro25.ralromex.com.v0200.deletedForeignGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ForeignGroupCapabilityProfile, new pmiObjectClient(PmiObjectServices.ForeignGroupCapabilityProfile, typeof(astro25.ralromex.com.ForeignGroupCapabilityProfile), typeof(astro25.ralromex.com.ForeignGroupCapabilityProfileList), typeof(astro25.ralromex.com.v0200.deletedForeignGroupCapabilityProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ForeignGroupSiteAccessProfile, new pmiObjectClient(PmiObjectServices.ForeignGroupSiteAccessProfile, typeof(astro25.ralromex.com.ForeignGroupSiteAccessProfile), typeof(astro25.ralromex.com.ForeignGroupSiteAccessProfileList), typeof(astro25.ralromex.com.v0200.deletedForeignGroupSiteAccessProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.ForeignSystem, new pmiObjectClient(PmiObjectServices.ForeignSystem, typeof(astro25.ralromex.com.ForeignSystem), typeof(astro25.ralromex.com.ForeignSystemList), typeof(astro25.ralromex.com.v0200.deletedForeignSystemList), ref cookies));
            // The two Gpiom entries take their deleted-list types from the v0100 sub-namespace
            // instead of v0200.
            ObjectClients.Add(PmiObjectServices.GpiomAIS, new pmiObjectClient(PmiObjectServices.GpiomAIS, typeof(astro25.ralromex.com.GpiomAIS), typeof(astro25.ralromex.com.GpiomAISList), typeof(astro25.ralromex.com.v0100.deletedGpiomAISList), ref cookies));
            ObjectClients.Add(PmiObjectServices.GpiomDispatchConsole, new pmiObjectClient(PmiObjectServices.GpiomDispatchConsole, typeof(astro25.ralromex.com.GpiomDispatchConsole), typeof(astro25.ralromex.com.GpiomDispatchConsoleList), typeof(astro25.ralromex.com.v0100.deletedGpiomDispatchConsoleList), ref cookies));
            ObjectClients.Add(PmiObjectServices.GroupCapabilityProfile, new pmiObjectClient(PmiObjectServices.GroupCapabilityProfile, typeof(astro25.ralromex.com.GroupCapabilityProfile), typeof(astro25.ralromex.com.GroupCapabilityProfileList), typeof(astro25.ralromex.com.v0200.deletedGroupCapabilityProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.GroupSiteAccessProfile, new pmiObjectClient(PmiObjectServices.GroupSiteAccessProfile, typeof(astro25.ralromex.com.GroupSiteAccessProfile), typeof(astro25.ralromex.com.GroupSiteAccessProfileList), typeof(astro25.ralromex.com.v0200.deletedGroupSiteAccessProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.HomeZoneMap, new pmiObjectClient(PmiObjectServices.HomeZoneMap, typeof(astro25.ralromex.com.HomeZoneMap), typeof(astro25.ralromex.com.HomeZoneMapList), typeof(astro25.ralromex.com.v0200.deletedHomeZoneMapList), ref cookies));
            ObjectClients.Add(PmiObjectServices.HpdRadio, new pmiObjectClient(PmiObjectServices.HpdRadio, typeof(astro25.ralromex.com.HpdRadio), typeof(astro25.ralromex.com.HpdRadioList), typeof(astro25.ralromex.com.v0200.deletedHpdRadioList), ref cookies));
            ObjectClients.Add(PmiObjectServices.IndividualSiteAccessProfile, new pmiObjectClient(PmiObjectServices.IndividualSiteAccessProfile, typeof(astro25.ralromex.com.IndividualSiteAccessProfile), typeof(astro25.ralromex.com.IndividualSiteAccessProfileList), typeof(astro25.ralromex.com.v0200.deletedIndividualSiteAccessProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.InterconnectSubsystem, new pmiObjectClient(PmiObjectServices.InterconnectSubsystem, typeof(astro25.ralromex.com.InterconnectSubsystem), typeof(astro25.ralromex.com.InterconnectSubsystemList), typeof(astro25.ralromex.com.v0200.deletedInterconnectSubsystemList), ref cookies));
            ObjectClients.Add(PmiObjectServices.InterconnectUserProfile, new pmiObjectClient(PmiObjectServices.InterconnectUserProfile, typeof(astro25.ralromex.com.InterconnectUserProfile), typeof(astro25.ralromex.com.InterconnectUserProfileList), typeof(astro25.ralromex.com.v0200.deletedInterconnectUserProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.IvdRadio, new pmiObjectClient(PmiObjectServices.IvdRadio, typeof(astro25.ralromex.com.IvdRadio), typeof(astro25.ralromex.com.IvdRadioList), typeof(astro25.ralromex.com.v0200.deletedIvdRadioList), ref cookies));
            ObjectClients.Add(PmiObjectServices.KeyManagementFacility, new pmiObjectClient(PmiObjectServices.KeyManagementFacility, typeof(astro25.ralromex.com.KeyManagementFacility), typeof(astro25.ralromex.com.KeyManagementFacilityList), typeof(astro25.ralromex.com.v0200.deletedKeyManagementFacilityList), ref cookies));
            ObjectClients.Add(PmiObjectServices.Mdc1200ConventionalChannel, new pmiObjectClient(PmiObjectServices.Mdc1200ConventionalChannel, typeof(astro25.ralromex.com.Mdc1200ConventionalChannel), typeof(astro25.ralromex.com.Mdc1200ConventionalChannelList), typeof(astro25.ralromex.com.v0200.deletedMdc1200ConventionalChannelList), ref cookies));
            ObjectClients.Add(PmiObjectServices.MessageSet, new pmiObjectClient(PmiObjectServices.MessageSet, typeof(astro25.ralromex.com.MessageSet), typeof(astro25.ralromex.com.MessageSetList), typeof(astro25.ralromex.com.v0200.deletedMessageSetList), ref cookies));
            // From here through Zone, the deleted-list types come from the base namespace again.
            ObjectClients.Add(PmiObjectServices.MixedModeConventionalChannel, new pmiObjectClient(PmiObjectServices.MixedModeConventionalChannel, typeof(astro25.ralromex.com.MixedModeConventionalChannel), typeof(astro25.ralromex.com.MixedModeConventionalChannelList), typeof(astro25.ralromex.com.deletedMixedModeConventionalChannelList), ref cookies));
            ObjectClients.Add(PmiObjectServices.MultiGroup, new pmiObjectClient(PmiObjectServices.MultiGroup, typeof(astro25.ralromex.com.MultiGroup), typeof(astro25.ralromex.com.MultiGroupList), typeof(astro25.ralromex.com.deletedMultiGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.Page, new pmiObjectClient(PmiObjectServices.Page, typeof(astro25.ralromex.com.Page), typeof(astro25.ralromex.com.PageList), typeof(astro25.ralromex.com.deletedPageList), ref cookies));
            ObjectClients.Add(PmiObjectServices.PageGroup, new pmiObjectClient(PmiObjectServices.PageGroup, typeof(astro25.ralromex.com.PageGroup), typeof(astro25.ralromex.com.PageGroupList), typeof(astro25.ralromex.com.deletedPageGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.PagingFormat, new pmiObjectClient(PmiObjectServices.PagingFormat, typeof(astro25.ralromex.com.PagingFormat), typeof(astro25.ralromex.com.PagingFormatList), typeof(astro25.ralromex.com.deletedPagingFormatList), ref cookies));
            ObjectClients.Add(PmiObjectServices.PagingToneGroup, new pmiObjectClient(PmiObjectServices.PagingToneGroup, typeof(astro25.ralromex.com.PagingToneGroup), typeof(astro25.ralromex.com.PagingToneGroupList), typeof(astro25.ralromex.com.deletedPagingToneGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.RadioUserCapabilityProfile, new pmiObjectClient(PmiObjectServices.RadioUserCapabilityProfile, typeof(astro25.ralromex.com.RadioUserCapabilityProfile), typeof(astro25.ralromex.com.RadioUserCapabilityProfileList), typeof(astro25.ralromex.com.deletedRadioUserCapabilityProfileList), ref cookies));
            ObjectClients.Add(PmiObjectServices.RfTrunkingSite, new pmiObjectClient(PmiObjectServices.RfTrunkingSite, typeof(astro25.ralromex.com.RfTrunkingSite), typeof(astro25.ralromex.com.RfTrunkingSiteList), typeof(astro25.ralromex.com.deletedRfTrunkingSiteList), ref cookies));
            ObjectClients.Add(PmiObjectServices.SecurityGroup, new pmiObjectClient(PmiObjectServices.SecurityGroup, typeof(astro25.ralromex.com.SecurityGroup), typeof(astro25.ralromex.com.SecurityGroupList), typeof(astro25.ralromex.com.deletedSecurityGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.StatusSet, new pmiObjectClient(PmiObjectServices.StatusSet, typeof(astro25.ralromex.com.StatusSet), typeof(astro25.ralromex.com.StatusSetList), typeof(astro25.ralromex.com.deletedStatusSetList), ref cookies));
            ObjectClients.Add(PmiObjectServices.SubscriberModulationMap, new pmiObjectClient(PmiObjectServices.SubscriberModulationMap, typeof(astro25.ralromex.com.SubscriberModulationMap), typeof(astro25.ralromex.com.SubscriberModulationMapList), typeof(astro25.ralromex.com.deletedSubscriberModulationMapList), ref cookies));
            ObjectClients.Add(PmiObjectServices.Talkgroup, new pmiObjectClient(PmiObjectServices.Talkgroup, typeof(astro25.ralromex.com.Talkgroup), typeof(astro25.ralromex.com.TalkgroupList), typeof(astro25.ralromex.com.deletedTalkgroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.TrunkingSystem, new pmiObjectClient(PmiObjectServices.TrunkingSystem, typeof(astro25.ralromex.com.TrunkingSystem), typeof(astro25.ralromex.com.TrunkingSystemList), typeof(astro25.ralromex.com.deletedTrunkingSystemList), ref cookies));
            ObjectClients.Add(PmiObjectServices.UserGroup, new pmiObjectClient(PmiObjectServices.UserGroup, typeof(astro25.ralromex.com.UserGroup), typeof(astro25.ralromex.com.UserGroupList), typeof(astro25.ralromex.com.deletedUserGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.VpmAIS, new pmiObjectClient(PmiObjectServices.VpmAIS, typeof(astro25.ralromex.com.VpmAIS), typeof(astro25.ralromex.com.VpmAISList), typeof(astro25.ralromex.com.deletedVpmAISList), ref cookies));
            ObjectClients.Add(PmiObjectServices.VpmDispatchConsole, new pmiObjectClient(PmiObjectServices.VpmDispatchConsole, typeof(astro25.ralromex.com.VpmDispatchConsole), typeof(astro25.ralromex.com.VpmDispatchConsoleList), typeof(astro25.ralromex.com.deletedVpmDispatchConsoleList), ref cookies));
            ObjectClients.Add(PmiObjectServices.Zone, new pmiObjectClient(PmiObjectServices.Zone, typeof(astro25.ralromex.com.Zone), typeof(astro25.ralromex.com.ZoneList), typeof(astro25.ralromex.com.deletedZoneList), ref cookies));
            // Added last, but the SortedList places it by enum value, so it need not come last
            // when iterated.
            ObjectClients.Add(PmiObjectServices.DataAgencyGroup, new pmiObjectClient(PmiObjectServices.DataAgencyGroup, typeof(astro25.ralromex.com.DataAgencyGroup), typeof(astro25.ralromex.com.DataAgencyGroupList), typeof(astro25.ralromex.com.v0200.deletedDataAgencyGroupList), ref cookies));
            ObjectClients.Add(PmiObjectServices.RfCrossBusyCrossMute, new pmiObjectClient(PmiObjectServices.RfCrossBusyCrossMute, typeof(astro25.ralromex.com.RfCrossBusyCrossMute), typeof(astro25.ralromex.com.RfCrossBusyCrossMuteList), typeof(astro25.ralromex.com.deletedRfCrossBusyCrossMuteList), ref cookies));
            // Wires every object client after all of them are in the list. The clients are visited
            // in key order. pmiCommon and pmiDistribution were already wired above and are not in
            // this list.
            foreach(pmiObjectClient client in this.ObjectClients.Values)
            {
                InitClient(client);
            }
            // These subscriptions happen once, after every client holds a reference to this same
            // handler. A fault raised through any client therefore reaches each public fault event
            // exactly once.
            this.FaultHandler.GeneralError += FaultHandler_GeneralError;
            this.FaultHandler.UnknownAttribute += FaultHandler_UnknownAttribute;
            this.FaultHandler.UnknownElement += FaultHandler_UnknownElement;
            this.FaultHandler.UnknownNode += FaultHandler_UnknownNode;
            this.FaultHandler.UnreferencedObject += FaultHandler_UnreferencedObject;
            // Success is subscribed here together with the fault codes. It is the only positive
            // outcome in this list.
            this.FaultHandler.Success += FaultHandler_Success;
            this.FaultHandler.BusinessRuleViolation += FaultHandler_BusinessRuleViolation;
            this.FaultHandler.BadRequest += FaultHandler_BadRequest;
            this.FaultHandler.AuthenticationServerError += FaultHandler_AuthenticationServerError;
            this.FaultHandler.SchemaViolation += FaultHandler_SchemaViolation;
            this.FaultHandler.RecordNotFound += FaultHandler_RecordNotFound;
            this.FaultHandler.InternalError += FaultHandler_InternalError;
            this.FaultHandler.ServerBusy += FaultHandler_ServerBusy;
            this.FaultHandler.DistInProgress += FaultHandler_DistInProgress;
            this.FaultHandler.DistValidationError += FaultHandler_DistValidationError;
            this.FaultHandler.AuthenticationError += FaultHandler_AuthenticationError;
            this.FaultHandler.UnauthorizedUser += FaultHandler_UnauthorizedUser;
            this.FaultHandler.UnauthorizedUNCUser += FaultHandler_UnauthorizedUNCUser;
            this.FaultHandler.UNCAccountNotAvailable += FaultHandler_UNCAccountNotAvailable;
            this.FaultHandler.MissingDataToVersion += FaultHandler_MissingDataToVersion;
            // NoNEInitialized is subscribed before WrongDataVersions, unlike the order of the
            // event declarations. Subscription order has no effect on which event fires.
            this.FaultHandler.NoNEInitialized += FaultHandler_NoNEInitialized;
            this.FaultHandler.WrongDataVersions += FaultHandler_WrongDataVersions;
            this.FaultHandler.MismatchedDbVersion += FaultHandler_MismatchedDbVersion;
            this.FaultHandler.PageNotFound += FaultHandler_PageNotFound;
            this.FaultHandler.UnknownResourceId += FaultHandler_UnknownResourceId;
            this.FaultHandler.LicenseError += FaultHandler_LicenseError;
            this.FaultHandler.UnsupportedVersion += FaultHandler_UnsupportedVersion;
            this.FaultHandler.JobRecordNotFound += FaultHandler_JobRecordNotFound;
            this.FaultHandler.FailedToDetermineID += FaultHandler_FailedToDetermineID;
            this.FaultHandler.NoDefaultValueDefined += FaultHandler_NoDefaultValueDefined;
            this.FaultHandler.CompetingUpdateStorageError += FaultHandler_CompetingUpdateStorageError;
            // FaultMessage and the distribution-related events that follow are wired the same way
            // as the rest.
            this.FaultHandler.FaultMessage += FaultHandler_FaultMessage;
            this.FaultHandler.DistCfgChangesExist += FaultHandler_DistCfgChangesExist;
            this.FaultHandler.DistNEOutOfSync += FaultHandler_DistNEOutOfSync;
            this.FaultHandler.DistUnknownNE += FaultHandler_DistUnknownNE;
            this.FaultHandler.DataRemoved += FaultHandler_DataRemoved;
            // The last subscription. After this, every public event except CommunicationError and
            // the six client-sourced events has a feed from the fault handler.
            this.FaultHandler.ObjectObsolete += FaultHandler_ObjectObsolete;
        }

        /// <summary>
        /// Copies the shared state into one client and attaches the six client-level relays. Each
        /// call adds handlers with +=, so calling it twice on the same client would make every
        /// relayed event fire twice.
        /// </summary>
        private void InitClient(pmiObjectClient client)
        {
            // Hands over the single handler instance, not a new one. That is why fault events need
            // only the one set of subscriptions made in CreateClients.
            client.FaultHandler = FaultHandler;
            // Reads the Server property, which is null until the constructor has run CreateUri.
            // This is why CreateClients must follow that assignment.
            client.Server = this.Server;
            // Reads the version set from the constructor's ver argument, so the clients get the
            // caller's version rather than the field's default.
            client.version = this.version;
            // Client-level events go to the client_ relays below, which feed the public events
            // without the InFault suffix.
            client.CommunicationError += client_CommunicationError;
            client.GeneralError += client_GeneralError;
            client.UnknownAttribute += client_UnknownAttribute;
            client.UnknownElement += client_UnknownElement;
            client.UnknownNode += client_UnknownNode;
            client.UnreferencedObject += client_UnreferencedObject;
        }

        /// <summary>
        /// Each relay follows the same pattern: if no one has subscribed, the event is dropped
        /// silently; otherwise it is re-raised with the original sender and args unchanged.
        /// </summary>
        void client_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
            if (this.UnreferencedObject != null) this.UnreferencedObject(sender, e);
        }

        /// <summary>
        /// Passes the inner client's unknown-node notice to UnknownNode. The sender stays the inner
        /// client.
        /// </summary>
        void client_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            if (this.UnknownNode != null) this.UnknownNode(sender, e);
        }

        /// <summary>
        /// Passes the inner client's unknown-element notice to UnknownElement.
        /// </summary>
        void client_UnknownElement(object sender, XmlElementEventArgs e)
        {
            if (this.UnknownElement != null) this.UnknownElement(sender, e);
        }

        /// <summary>
        /// Passes the inner client's unknown-attribute notice to UnknownAttribute.
        /// </summary>
        void client_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            if (this.UnknownAttribute != null) this.UnknownAttribute(sender, e);
        }

        /// <summary>
        /// Fires GeneralError, not GeneralErrorInFault. The two events stay separate even though
        /// their args type is the same.
        /// </summary>
        void client_GeneralError(object sender, GeneralErrorArgs e)
        {
            if (this.GeneralError != null) this.GeneralError(sender, e);
        }

        /// <summary>
        /// The only feed for CommunicationError in this class.
        /// </summary>
        void client_CommunicationError(object sender, CommunicationErrorArgs e)
        {
            if (this.CommunicationError != null) this.CommunicationError(sender, e);
        }

        /// <summary>
        /// The fault-handler relays differ from the client relays above only in their targets. The
        /// four XML events and GeneralError go to their InFault counterparts, so the source of a
        /// parsing problem stays visible.
        /// </summary>
        void FaultHandler_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
            if (this.UnreferencedObjectInFault != null) this.UnreferencedObjectInFault(sender, e);
        }

        /// <summary>
        /// Unknown nodes seen by the fault handler go to UnknownNodeInFault.
        /// </summary>
        void FaultHandler_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            if (this.UnknownNodeInFault != null) this.UnknownNodeInFault(sender, e);
        }

        /// <summary>
        /// Unknown elements seen by the fault handler go to UnknownElementInFault.
        /// </summary>
        void FaultHandler_UnknownElement(object sender, XmlElementEventArgs e)
        {
            if (this.UnknownElementInFault != null) this.UnknownElementInFault(sender, e);
        }

        /// <summary>
        /// Unknown attributes seen by the fault handler go to UnknownAttributeInFault.
        /// </summary>
        void FaultHandler_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            if (this.UnknownAttributeInFault != null) this.UnknownAttributeInFault(sender, e);
        }

        /// <summary>
        /// The fault handler's general error goes to GeneralErrorInFault, never to GeneralError.
        /// </summary>
        void FaultHandler_GeneralError(object sender, GeneralErrorArgs e)
        {
            if (this.GeneralErrorInFault != null) this.GeneralErrorInFault(sender, e);
        }

        /// <summary>
        /// Success and every relay below keep the fault handler's own event name on the public
        /// side.
        /// </summary>
        void FaultHandler_Success(object sender, SuccessArgs e)
        {
            if (this.Success != null) this.Success(sender, e);
        }

        /// <summary>
        /// From here on, each handler maps one fault code to the public event of the same name,
        /// dropping it when that event has no subscribers.
        /// </summary>
        void FaultHandler_BusinessRuleViolation(object sender, BusinessRuleViolationArgs e)
        {
            if (this.BusinessRuleViolation != null) this.BusinessRuleViolation(sender, e);
        }

        void FaultHandler_BadRequest(object sender, BadRequestArgs e)
        {
            if (this.BadRequest != null) this.BadRequest(sender, e);
        }

        void FaultHandler_AuthenticationServerError(object sender, AuthenticationServerErrorArgs e)
        {
            if (this.AuthenticationServerError != null) this.AuthenticationServerError(sender, e);
        }

        void FaultHandler_SchemaViolation(object sender, SchemaViolationArgs e)
        {
            if (this.SchemaViolation != null) this.SchemaViolation(sender, e);
        }

        void FaultHandler_RecordNotFound(object sender, RecordNotFoundArgs e)
        {
            if (this.RecordNotFound != null) this.RecordNotFound(sender, e);
        }

        void FaultHandler_InternalError(object sender, InternalErrorArgs e)
        {
            if (this.InternalError != null) this.InternalError(sender, e);
        }

        void FaultHandler_ServerBusy(object sender, ServerBusyArgs e)
        {
            if (this.ServerBusy != null) this.ServerBusy(sender, e);
        }

        /// <summary>
        /// DistInProgress and DistValidationError are relayed like any other fault code. This class
        /// holds no distribution state of its own.
        /// </summary>
        void FaultHandler_DistInProgress(object sender, DistInProgressArgs e)
        {
            if (this.DistInProgress != null) this.DistInProgress(sender, e);
        }

        void FaultHandler_DistValidationError(object sender, DistValidationErrorArgs e)
        {
            if (this.DistValidationError != null) this.DistValidationError(sender, e);
        }

        void FaultHandler_AuthenticationError(object sender, AuthenticationErrorArgs e)
        {
            if (this.AuthenticationError != null) this.AuthenticationError(sender, e);
        }

        void FaultHandler_UnauthorizedUser(object sender, UnauthorizedUserArgs e)
        {
            if (this.UnauthorizedUser != null) this.UnauthorizedUser(sender, e);
        }

        void FaultHandler_UnauthorizedUNCUser(object sender, UnauthorizedUNCUserArgs e)
        {
            if (this.UnauthorizedUNCUser != null) this.UnauthorizedUNCUser(sender, e);
        }

        void FaultHandler_UNCAccountNotAvailable(object sender, UNCAccountNotAvailableArgs e)
        {
            if (this.UNCAccountNotAvailable != null) this.UNCAccountNotAvailable(sender, e);
        }

        void FaultHandler_MissingDataToVersion(object sender, MissingDataToVersionArgs e)
        {
            if (this.MissingDataToVersion != null) this.MissingDataToVersion(sender, e);
        }

        void FaultHandler_WrongDataVersions(object sender, WrongDataVersionsArgs e)
        {
            if (this.WrongDataVersions != null) this.WrongDataVersions(sender, e);
        }

        void FaultHandler_MismatchedDbVersion(object sender, MismatchedDbVersionArgs e)
        {
            if (this.MismatchedDbVersion != null) this.MismatchedDbVersion(sender, e);
        }

        void FaultHandler_PageNotFound(object sender, PageNotFoundArgs e)
        {
            if (this.PageNotFound != null) this.PageNotFound(sender, e);
        }

        void FaultHandler_UnknownResourceId(object sender, UnknownResourceIdArgs e)
        {
            if (this.UnknownResourceId != null) this.UnknownResourceId(sender, e);
        }

        void FaultHandler_LicenseError(object sender, LicenseErrorArgs e)
        {
            if (this.LicenseError != null) this.LicenseError(sender, e);
        }

        void FaultHandler_UnsupportedVersion(object sender, UnsupportedVersionArgs e)
        {
            if (this.UnsupportedVersion != null) this.UnsupportedVersion(sender, e);
        }

        void FaultHandler_JobRecordNotFound(object sender, JobRecordNotFoundArgs e)
        {
            if (this.JobRecordNotFound != null) this.JobRecordNotFound(sender, e);
        }

        void FaultHandler_FailedToDetermineID(object sender, FailedToDetermineIDArgs e)
        {
            if (this.FailedToDetermineID != null) this.FailedToDetermineID(sender, e);
        }

        void FaultHandler_NoDefaultValueDefined(object sender, NoDefaultValueDefinedArgs e)
        {
            if (this.NoDefaultValueDefined != null) this.NoDefaultValueDefined(sender, e);
        }

        void FaultHandler_CompetingUpdateStorageError(object sender, CompetingUpdateStorageErrorArgs e)
        {
            if (this.CompetingUpdateStorageError != null) this.CompetingUpdateStorageError(sender, e);
        }

        /// <summary>
        /// Placed out of declaration order. The order of handler methods in the class has no
        /// effect.
        /// </summary>
        void FaultHandler_NoNEInitialized(object sender, NoNEInitializedArgs e)
        {
            if (this.NoNEInitialized != null) this.NoNEInitialized(sender, e);
        }

        /// <summary>
        /// Forwards FaultMessage with the fault handler as sender.
        /// </summary>
        void FaultHandler_FaultMessage(object sender, FaultMessageArgs e)
        {
            if (this.FaultMessage != null) this.FaultMessage(sender, e);
        }

        /// <summary>
        /// The three distribution fault relays that follow use the same pattern as the rest.
        /// </summary>
        void FaultHandler_DistCfgChangesExist(object sender, DistCfgChangesExistArgs e)
        {
            if (this.DistCfgChangesExist != null) this.DistCfgChangesExist(sender, e);
        }

        void FaultHandler_DistNEOutOfSync(object sender, DistNEOutOfSyncArgs e)
        {
            if (this.DistNEOutOfSync != null) this.DistNEOutOfSync(sender, e);
        }

        void FaultHandler_DistUnknownNE(object sender, DistUnknownNEArgs e)
        {
            if (this.DistUnknownNE != null) this.DistUnknownNE(sender, e);
        }

        void FaultHandler_DataRemoved(object sender, DataRemovedArgs e)
        {
            if (this.DataRemoved != null) this.DataRemoved(sender, e);
        }

        /// <summary>
        /// The last relay. A new fault event needs three matching parts: a public event
        /// declaration, a relay method here, and a subscription in CreateClients.
        /// </summary>
        void FaultHandler_ObjectObsolete(object sender, ObjectObsoleteArgs e)
        {
            if (this.ObjectObsolete != null) this.ObjectObsolete(sender, e);
        }
    }
}
