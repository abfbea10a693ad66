/*
 * Defines the serializable identifier classes, each naming one kind of PMI record by a numeric or
 * string ID plus an optional display alias, and the type converters that show such objects in a
 * property grid. Each identifier subclass returns a fixed PmiIdentifiers value from
 * _identifierType and its display text from _IdentifierAlias; both are hidden from XML and from
 * the grid. Most alias properties carry XmlIgnore, so XML serialization writes the IDs while those
 * aliases stay in memory only. ObjectConverter and ObjectReadOnlyConverter render an
 * IdentifierObject as just its _IdentifierAlias text and any other object as labelled property
 * values. They and ClassTypeConverter wrap each exposed property in a GridPropertyDescriptor with
 * an edit mode, read from the pmiObject in context.Instance (default 1) or fixed at 0 for the
 * read-only converter.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;

namespace pmi.xsd
{

#region "Radio Template Identifiers"

    /// <summary>
    /// Site identifier.
    /// </summary>
    [Serializable]
    public class RfTrunkingSiteIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for a site identifier. XmlIgnore keeps it out of the serialized XML and
        /// Browsable(false) hides it from the grid, so the tag is never stored or shown; it is
        /// always implied by the class itself.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.RfTrunkingSiteIdentifier; }
        }

        /// <summary>
        /// Supplies the text that the converters look up by the name "_IdentifierAlias" when
        /// showing this identifier as a string. It returns the site alias, not the site ID, so an
        /// identifier whose alias was never assigned shows as an empty string rather than as its
        /// number.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return siteAlias; }
        }

        /// <summary>
        /// Numeric site ID. It has no XmlIgnore, so it is one of the values written and read back
        /// by XML serialization; an unassigned ID stays at 0.
        /// </summary>
        private int siteId;

        /// <summary>
        /// Site ID.
        /// </summary>
        [DisplayName("Site ID")]
        [Description("Site ID")]
        public int SiteId
        {
            get
            {
                return siteId;
            }
            set
            {
                siteId = value;
            }
        }

        /// <summary>
        /// Held in memory only: SiteAlias is XmlIgnore, so an object created by deserialization has
        /// null here until code assigns an alias, and the converters then display an empty string
        /// for it.
        /// </summary>
        private string siteAlias;

        /// <summary>
        /// Site Alias.
        /// </summary>
        [DisplayName("Site Alias")]
        [Description("Site Alias")]
        [XmlIgnore]
        public string SiteAlias
        {
            get
            {
                return siteAlias;
            }
            set
            {
                siteAlias = value;
            }
        }

        /// <summary>
        /// Serialized together with SiteId, so the stored form of this identifier is the zone and
        /// site ID pair.
        /// </summary>
        private int zoneId;

        /// <summary>
        /// Zone ID.
        /// </summary>
        [Description("Zone ID")]
        [DisplayName("Zone ID")]
        public int ZoneId
        {
            get
            {
                return zoneId;
            }

            set
            {
                zoneId = value;
            }
        }

        /// <summary>
        /// Not serialized and not part of _IdentifierAlias, so the zone alias only appears when the
        /// grid lists this object's properties one by one.
        /// </summary>
        private string zoneAlias;

        /// <summary>
        /// Zone Alias.
        /// </summary>
        [Description("Zone Alias")]
        [XmlIgnore]
        [DisplayName("Zone Alias")]
        public string ZoneAlias
        {
            get
            {
                return this.zoneAlias;
            }

            set
            {
                this.zoneAlias = value;
            }
        }
    }

    /// <summary>
    /// Master Key Management Facility identifier.
    /// </summary>
    [Serializable]
    public class KeyManagementFacilityIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the key management facility identifier, hidden from XML and the grid
        /// like every other _identifierType here.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.KeyManagementFacilityIdentifier; }
        }

        /// <summary>
        /// This class has no alias field, so the display text is the KMF ID formatted with
        /// int.ToString; it is never null or empty, and an ID of 7 displays as "7".
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return kmfId.ToString(); }
        }

        /// <summary>
        /// The only stored value of this identifier; it is serialized and also drives the display
        /// text above.
        /// </summary>
        private int kmfId;

        /// <summary>
        /// Master KMF ID.
        /// </summary>
        [Description("KMF ID")]
        [DisplayName("KMF ID")]
        public int KmfId
        {
            get
            {
                return kmfId;
            }
            set
            {
                kmfId = value;
            }
        }
    }
#endregion "Radio Template Identifiers"

#region "Storable Profile Identifiers"

    /// <summary>
    /// Message set identifier.
    /// </summary>
    [Serializable]
    public class MessageSetIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the message set identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.MessageSetIdentifier; }
        }

        /// <summary>
        /// Display text comes from Alias, which is XmlIgnore, so after deserialization it is null
        /// until assigned and the converters show an empty string.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return alias; }
        }

        /// <summary>
        /// Serialized numeric message set ID; it defaults to 0 when never set.
        /// </summary>
        private int messageSetId;

        /// <summary>
        /// Message set ID.
        /// </summary>
        [Description("Message Set ID")]
        [DisplayName("Message Set ID")]
        public int MessageSetId
        {
            get
            {
                return messageSetId;
            }
            set
            {
                messageSetId = value;
            }
        }

        private string alias;

        /// <summary>
        /// Message set alias.
        /// </summary>
        [XmlIgnore]
        [Description("Message Set Alias")]
        [DisplayName("Message Set Alias")]
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }
    }

    /// <summary>
    /// Status set identifier.
    /// </summary>
    [Serializable]
    public class StatusSetIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the status set identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.StatusSetIdentifier; }
        }

        /// <summary>
        /// Display text is the status set alias, which is not serialized; a null alias displays as
        /// an empty string.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return alias; }
        }

        /// <summary>
        /// Serialized numeric status set ID, default 0.
        /// </summary>
        private int statusSetId;

        /// <summary>
        /// Status set ID.
        /// </summary>
        [Description("Status Set ID")]
        [DisplayName("Status Set ID")]
        public int StatusSetId
        {
            get
            {
                return statusSetId;
            }
            set
            {
                statusSetId = value;
            }
        }

        private string alias;

        /// <summary>
        /// Status set alias.
        /// </summary>
        [Description("Status Set Alias")]
        [DisplayName("Status Set Alias")]
        [XmlIgnore]
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }
    }

    /// <summary>
    /// Site Access Profile Identifier.
    /// </summary>
    [Serializable]
    public class IndividualSiteAccessProfileIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the individual site access profile identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.IndividualSiteAccessProfileIdentifier; }
        }

        /// <summary>
        /// Display text is the profile alias, not the numeric ID, so the grid shows nothing for an
        /// identifier read from XML until its alias is filled in.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return siteAccessProfileAlias; }
        }

        /// <summary>
        /// Serialized numeric profile ID; the grid labels it "Radio Site Access Profile ID" through
        /// DisplayName.
        /// </summary>
        private int siteAccessProfileId;

        /// <summary>
        /// Site Access Profile ID.
        /// </summary>
        [Description("Radio Site Access Profile ID")]
        [DisplayName("Radio Site Access Profile ID")]
        public int SiteAccessProfileId
        {
            get
            {
                return siteAccessProfileId;
            }
            set
            {
                siteAccessProfileId = value;
            }
        }

        private string siteAccessProfileAlias;

        /// <summary>
        /// Site Aceess Profile Alias.
        /// </summary>
        [DisplayName("Radio Site Access Profile Alias")]
        [XmlIgnore]
        [Description("Radio Site Access Profile Alias")]
        public string SiteAccessProfileAlias
        {
            get
            {
                return siteAccessProfileAlias;
            }
            set
            {
                siteAccessProfileAlias = value;
            }
        }
    }

    /// <summary>
    /// Interconnect User Profile Identifier.
    /// </summary>
    [Serializable]
    public class InterconnectUserProfileIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the interconnect user profile identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.InterconnectUserProfileIdentifier; }
        }

        /// <summary>
        /// Display text is the interconnect profile alias, which XmlIgnore keeps out of the stored
        /// XML.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return profileAlias; }
        }

        /// <summary>
        /// Serialized numeric interconnect profile ID, default 0.
        /// </summary>
        private int profileId;

        /// <summary>
        /// Profile ID.
        /// </summary>
        [Description("Interconnect Profile ID")]
        [DisplayName("Interconnect Profile ID")]
        public int ProfileId
        {
            get
            {
                return profileId;
            }
            set
            {
                profileId = value;
            }
        }

        private string profileAlias;

        /// <summary>
        /// Profile Alias.
        /// </summary>
        [DisplayName("Interconnect Profile Alias")]
        [XmlIgnore]
        [Description("Interconnect Profile Alias")]
        public string ProfileAlias
        {
            get
            {
                return profileAlias;
            }
            set
            {
                profileAlias = value;
            }
        }
    }

    /// <summary>
    /// Radio User Capabilities Profile Identifier.
    /// </summary>
    [Serializable]
    public class RadioUserCapabilityProfileIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the radio user capability profile identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.RadioUserCapabilityProfileIdentifier; }
        }

        /// <summary>
        /// Display text is the capability profile alias; it is in-memory only because Alias is
        /// XmlIgnore.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return alias; }
        }

        /// <summary>
        /// Serialized numeric capability profile ID, default 0.
        /// </summary>
        private int capabilityProfileId;

        /// <summary>
        /// Capability Profile ID.
        /// </summary>
        [Description("Radio User Capabilities Profile ID")]
        [DisplayName("Radio User Capabilities Profile ID")]
        public int CapabilityProfileId
        {
            get
            {
                return capabilityProfileId;
            }
            set
            {
                capabilityProfileId = value;
            }
        }

        private string alias;

        /// <summary>
        /// Capability Profile Alias.
        /// </summary>
        [XmlIgnore]
        [Description("Radio User Capabilities Profile Alias")]
        [DisplayName("Radio User Capabilities Profile Alias")]
        public string Alias
        {
            get
            {
                return alias;
            }
            set
            {
                alias = value;
            }
        }
    }

    /// <summary>
    /// Foreign Group Capabilities Profile identifier.
    /// </summary>
    [Serializable]
    public class ForeignGroupCapabilityProfileIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the foreign group capability profile identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ForeignGroupCapabilityProfileIdentifier; }
        }

        /// <summary>
        /// Display text is the foreign group capability alias, which is not serialized.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return foreignGroupCapAlias; }
        }

        /// <summary>
        /// Serialized numeric profile ID, default 0.
        /// </summary>
        private int forGrpCapProfileId;

        /// <summary>
        /// Foreign Group Capability Profile ID.
        /// </summary>
        [DisplayName("Foreign Group Capabilities Profile ID")]
        [Description("Foreign Group Capabilities Profile ID")]
        public int ForGrpCapProfileId
        {
            get
            {
                return forGrpCapProfileId;
            }
            set
            {
                forGrpCapProfileId = value;
            }
        }

        private string foreignGroupCapAlias;

        /// <summary>
        /// Foreign Group Capability Profile Alias.
        /// </summary>
        [DisplayName("Foreign Group Capabilities Profile Alias")]
        [XmlIgnore]
        [Description("Foreign Group Capabilities Profile Alias")]
        public string ForeignGroupCapAlias
        {
            get
            {
                return foreignGroupCapAlias;
            }
            set
            {
                foreignGroupCapAlias = value;
            }
        }
    }

    /// <summary>
    /// Foreign Group Site Access Profile Identifier.
    /// </summary>
    [Serializable]
    public class ForeignGroupSiteAccessProfileIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the foreign group site access profile identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ForeignGroupSiteAccessProfileIdentifier; }
        }

        /// <summary>
        /// Display text is the site access profile alias, not serialized.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return forGrpSiteAccProfAlias; }
        }

        /// <summary>
        /// Serialized numeric profile ID, default 0.
        /// </summary>
        private int forGrpSitAccProfId;

        /// <summary>
        /// Foreign Group Site Access Profile ID.
        /// </summary>
        [Description("Foreign Group Site Access Profile ID")]
        [DisplayName("Foreign Group Site Access Profile ID")]
        public int ForGrpSitAccProfId
        {
            get
            {
                return forGrpSitAccProfId;
            }
            set
            {
                forGrpSitAccProfId = value;
            }
        }

        private string forGrpSiteAccProfAlias;

        /// <summary>
        /// Foreign Group Site Access Profile Alias.
        /// </summary>
        [Description("Foreign Group Site Access Profile Alias")]
        [DisplayName("Foreign Group Site Access Profile Alias")]
        [XmlIgnore]
        public string ForGrpSiteAccProfAlias
        {
            get
            {
                return forGrpSiteAccProfAlias;
            }
            set
            {
                forGrpSiteAccProfAlias = value;
            }
        }
    }

    /// <summary>
    /// Foreign System identifier.
    /// </summary>
    [Serializable]
    public class ForeignSystemIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the foreign system identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ForeignSystemIdentifier; }
        }

        /// <summary>
        /// Display text is the foreign system alias, which XmlIgnore keeps in memory only.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return foreignSystemAlias; }
        }

        /// <summary>
        /// Stored as a plain string and neither parsed nor checked in this class; the "(hex)"
        /// wording lives only in the grid labels, so any string, including null, is accepted and
        /// serialized as given.
        /// </summary>
        private string foreignSystemId;

        /// <summary>
        /// Foreign System ID.
        /// </summary>
        [Description("Foreign System ID (hex)")]
        [DisplayName("Foreign System ID (hex)")]
        public string ForeignSystemId
        {
            get
            {
                return foreignSystemId;
            }
            set
            {
                foreignSystemId = value;
            }
        }

        /// <summary>
        /// In-memory alias of the foreign system; it does not take part in serialization.
        /// </summary>
        private string foreignSystemAlias;

        /// <summary>
        /// Foreign System Alias.
        /// </summary>
        [Description("Foreign System Alias")]
        [DisplayName("Foreign System Alias")]
        [XmlIgnore]
        public string ForeignSystemAlias
        {
            get
            {
                return foreignSystemAlias;
            }
            set
            {
                foreignSystemAlias = value;
            }
        }

        /// <summary>
        /// Serialized alongside ForeignSystemId, so both strings make up the stored form of this
        /// identifier; like that ID it is kept exactly as entered.
        /// </summary>
        private string foreignWacnId;

        /// <summary>
        /// Foreign WACN ID.
        /// </summary>
        [Description("Foreign WACN ID (hex)")]
        [DisplayName("Foreign WACN ID (hex)")]
        public string ForeignWacnId
        {
            get
            {
                return foreignWacnId;
            }
            set
            {
                foreignWacnId = value;
            }
        }
    }

    /// <summary>
    /// User Group Identifier.
    /// </summary>
    [Serializable]
    public class UserGroupIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the user group identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.UserGroupIdentifier; }
        }

        /// <summary>
        /// Display text is the user group alias, not serialized.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return userGroupAlias; }
        }

        /// <summary>
        /// Serialized numeric user group ID, default 0.
        /// </summary>
        private int userGroupId;

        /// <summary>
        /// User Group ID.
        /// </summary>
        [DisplayName("User Group ID")]
        [Description("User Group ID")]
        public int UserGroupId
        {
            get
            {
                return userGroupId;
            }
            set
            {
                userGroupId = value;
            }
        }

        private string userGroupAlias;

        /// <summary>
        /// User Group Alias.
        /// </summary>
        [Description("User Group Alias")]
        [XmlIgnore]
        [DisplayName("User Group Alias")]
        public string UserGroupAlias
        {
            get { return userGroupAlias; }
            set { userGroupAlias = value; }
        }
    }

    /// <summary>
    /// Console User Identifier.
    /// </summary>
    [Serializable]
    public class ConsoleUserIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the console user identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConsoleUserIdentifier; }
        }

        /// <summary>
        /// Unlike most identifiers here, the display text comes from UserLoginName, which has no
        /// XmlIgnore, so the text shown in the grid survives a round trip through XML.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return userLoginName; }
        }

        /// <summary>
        /// Serialized but left out of the display text, so two users with the same login name in
        /// different domains show the same string in the grid.
        /// </summary>
        private string domainName;

        /// <summary>
        /// Domain Name.
        /// </summary>
        [Description("Domain Name")]
        [DisplayName("Domain Name")]
        public string DomainName
        {
            get
            {
                return domainName;
            }
            set
            {
                domainName = value;
            }
        }

        /// <summary>
        /// Serves as both the stored login name and the display alias, so changing it changes how
        /// this identifier is shown.
        /// </summary>
        private string userLoginName;

        /// <summary>
        /// User Login Name.
        /// </summary>
        [DisplayName("User Login Name")]
        [Description("User Login Name")]
        public string UserLoginName
        {
            get { return userLoginName; }
            set { userLoginName = value; }
        }
    }

    /// <summary>
    /// Interconnect Subsystem Identifier.
    /// </summary>
    [Serializable]
    public class InterconnectSubsystemIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the interconnect subsystem identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.InterconnectSubsystemIdentifier; }
        }

        /// <summary>
        /// Display text is InterconnectSubsystemAlias, which is serialized here, unlike the zone
        /// alias below, so this alias is part of the stored data.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return interconnectSubsystemAlias; }
        }

        /// <summary>
        /// The only string this identifier stores; it has no numeric counterpart in this class.
        /// </summary>
        private string interconnectSubsystemAlias;

        /// <summary>
        /// Interconnect Subsystem Alias.
        /// </summary>
        [Description("Interconnect Subsystem Alias")]
        [DisplayName("Interconnect Subsystem Alias")]
        public string InterconnectSubsystemAlias
        {
            get
            {
                return interconnectSubsystemAlias;
            }
            set
            {
                interconnectSubsystemAlias = value;
            }
        }

        /// <summary>
        /// Serialized zone ID that goes with the subsystem alias, default 0.
        /// </summary>
        private int zoneId;

        /// <summary>
        /// Zone ID.
        /// </summary>
        [DisplayName("Zone ID")]
        [Description("Zone ID")]
        public int ZoneId
        {
            get
            {
                return zoneId;
            }
            set
            {
                zoneId = value;
            }
        }

        /// <summary>
        /// Zone alias held in memory only and not used for the display text.
        /// </summary>
        private string zoneAlias;

        /// <summary>
        /// Zone Alias.
        /// </summary>
        [Description("Zone Alias")]
        [DisplayName("Zone Alias")]
        [XmlIgnore]
        public string ZoneAlias
        {
            get
            {
                return zoneAlias;
            }
            set
            {
                zoneAlias = value;
            }
        }
    }

    /// <summary>
    /// Data Steering Profile Identifier.
    /// </summary>
    [Serializable]
    public class DataSteeringProfileIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the data steering profile identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.DataSteeringProfileIdentifier; }
        }

        /// <summary>
        /// Display text is the steering profile alias, not serialized.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return steeringProfileAlias; }
        }

        /// <summary>
        /// Starts at 1 rather than 0, so a newly constructed identifier whose ID is never assigned
        /// is serialized with the value 1.
        /// </summary>
        private int steeringProfileId = 1;

        /// <summary>
        /// Steering Profile ID.
        /// </summary>
        [DisplayName("Data Steering Profile ID")]
        [Description("Data Steering Profile ID")]
        public int SteeringProfileId
        {
            get
            {
                return steeringProfileId;
            }
            set
            {
                steeringProfileId = value;
            }
        }

        /// <summary>
        /// In-memory alias of the steering profile; null until assigned.
        /// </summary>
        private string steeringProfileAlias;

        /// <summary>
        /// Steering Profile Alias.
        /// </summary>
        [Description("Data Steering Profile Alias")]
        [DisplayName("Data Steering Profile Alias")]
        [XmlIgnore]
        public string SteeringProfileAlias
        {
            get
            {
                return steeringProfileAlias;
            }
            set
            {
                steeringProfileAlias = value;
            }
        }
    }

#endregion "Storable Profile Identifiers"

#region "Storable Identifiers"

    /// <summary>
    /// Talkgroup identifier.
    /// </summary>
    [Serializable]
    public class TalkgroupIdentifier : GroupIdentifier
    {
        /// <summary>
        /// Only the type tag is overridden here; the stored fields and display text come from
        /// GroupIdentifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.TalkgroupIdentifier; }
        }
    }

    /// <summary>
    /// Console call alert resource identifier.
    /// </summary>
    [Serializable]
    public class ConsolePrivateCallResourceIdentifier : IdentifierObject
    {
        /// <summary>
        /// Only the type tag is overridden, so this class adds no stored fields and its display
        /// text is the inherited _IdentifierAlias.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConsolePrivateCallResourceIdentifier; }
        }
    }

    /// <summary>
    /// Conventional Frequency Identifier.
    /// </summary>
    [Serializable]
    public class FrequencyIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the conventional frequency identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.FrequencyIdentifier; }
        }

        /// <summary>
        /// Only the frequency alias forms the display text; the channel, site and zone aliases are
        /// shown only when the grid lists the properties one by one.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return frequencyAlias; }
        }

        /// <summary>
        /// Serialized numeric frequency ID, default 0.
        /// </summary>
        private int frequencyId;

        /// <summary>
        /// Frequency ID.
        /// </summary>
        [Description("Conventional Frequency Id")]
        [DisplayName("Conventional Frequency Id")]
        public int FrequencyId
        {
            get
            {
                return frequencyId;
            }
            set
            {
                frequencyId = value;
            }
        }

        /// <summary>
        /// In-memory frequency alias; XmlIgnore keeps it out of the stored XML.
        /// </summary>
        private string frequencyAlias;

        /// <summary>
        /// Frequency Alias.
        /// </summary>
        [Description("Conventional Frequency Alias")]
        [DisplayName("Conventional Frequency Alias")]
        [XmlIgnore]
        public string FrequencyAlias
        {
            get
            {
                return frequencyAlias;
            }
            set
            {
                frequencyAlias = value;
            }
        }

        /// <summary>
        /// Serialized with FrequencyId, ConventionalSiteId and ZoneId, so all four numbers form the
        /// stored form of this identifier.
        /// </summary>
        private int channelId;

        /// <summary>
        /// Channel ID.
        /// </summary>
        [DisplayName("Conventional Channel ID")]
        [Description("Conventional Channel ID")]
        public int ChannelId
        {
            get
            {
                return channelId;
            }
            set
            {
                channelId = value;
            }
        }

        /// <summary>
        /// Channel alias, held in memory only.
        /// </summary>
        private string channelAlias;

        /// <summary>
        /// Channel Alias.
        /// </summary>
        [Description("Conventional Channel Alias")]
        [XmlIgnore]
        [DisplayName("Conventional Channel Alias")]
        public string ChannelAlias
        {
            get
            {
                return channelAlias;
            }
            set
            {
                channelAlias = value;
            }
        }

        /// <summary>
        /// Serialized conventional site ID, default 0.
        /// </summary>
        private int conventionalSiteId;

        /// <summary>
        /// Site ID.
        /// </summary>
        [DisplayName("Conventional Site ID")]
        [Description("Conventional Site ID")]
        public int ConventionalSiteId
        {
            get
            {
                return conventionalSiteId;
            }
            set
            {
                conventionalSiteId = value;
            }
        }

        /// <summary>
        /// Site alias, held in memory only.
        /// </summary>
        private string siteAlias;

        /// <summary>
        /// Site Alias.
        /// </summary>
        [DisplayName("Site Alias")]
        [XmlIgnore]
        [Description("Site Alias")]
        public string SiteAlias
        {
            get
            {
                return siteAlias;
            }
            set
            {
                siteAlias = value;
            }
        }

        /// <summary>
        /// Serialized zone ID, default 0.
        /// </summary>
        private int zoneId;

        /// <summary>
        /// Zone ID.
        /// </summary>
        [DisplayName("Zone ID")]
        [Description("Zone ID")]
        public int ZoneId
        {
            get
            {
                return zoneId;
            }

            set
            {
                zoneId = value;
            }
        }

        /// <summary>
        /// Zone alias, held in memory only.
        /// </summary>
        private string zoneAlias;

        /// <summary>
        /// Zone Alias.
        /// </summary>
        [Description("Zone Alias")]
        [DisplayName("Zone Alias")]
        [XmlIgnore]
        public string ZoneAlias
        {
            get
            {
                return zoneAlias;
            }

            set
            {
                zoneAlias = value;
            }
        }
    }

    /// <summary>
    /// Page identifier.
    /// </summary>
    [Serializable]
    public class PageIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the page identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.PageIdentifier; }
        }

        /// <summary>
        /// Display text is the page alias, not serialized; a null alias displays as an empty
        /// string.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return pageAlias; }
        }

        /// <summary>
        /// Serialized numeric page ID, default 0.
        /// </summary>
        private int pageId;

        /// <summary>
        /// Page ID.
        /// </summary>
        [Description("Page ID")]
        [DisplayName("Page ID")]
        public int PageId
        {
            get
            {
                return pageId;
            }
            set
            {
                pageId = value;
            }
        }

        private string pageAlias;

        /// <summary>
        /// Page Alias.
        /// </summary>
        [DisplayName("Page Alias")]
        [Description("Page Alias")]
        [XmlIgnore]
        public string PageAlias
        {
            get
            {
                return pageAlias;
            }
            set
            {
                pageAlias = value;
            }
        }
    }

    /// <summary>
    /// Paging Tone Group Identifier.
    /// </summary>
    [Serializable]
    public class PagingToneGroupIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the paging tone group identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.PagingToneGroupIdentifier; }
        }

        /// <summary>
        /// Display text is the tone group alias, not serialized.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return toneGroupAlias; }
        }

        /// <summary>
        /// Serialized numeric tone group ID, default 0.
        /// </summary>
        private int toneGroupId;

        /// <summary>
        /// Tone Group ID.
        /// </summary>
        [Description("Tone Group ID")]
        [DisplayName("Tone Group ID")]
        public int ToneGroupId
        {
            get
            {
                return toneGroupId;
            }
            set
            {
                toneGroupId = value;
            }
        }

        private string toneGroupAlias;

        /// <summary>
        /// Tone Group Alias.
        /// </summary>
        [DisplayName("Tone Group Alias")]
        [XmlIgnore]
        [Description("Tone Group Alias")]
        public string ToneGroupAlias
        {
            get
            {
                return toneGroupAlias;
            }
            set
            {
                toneGroupAlias = value;
            }
        }
    }

    /// <summary>
    /// Data Agency Group identifier.
    /// </summary>
    [Serializable]
    public class DataAgencyGroupIdentifier : IdentifierObject
    {
        /// <summary>
        /// Fixed type tag for the data agency group identifier.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.DataAgencyGroupIdentifier; }
        }

        /// <summary>
        /// Display text is the data agency group alias, not serialized.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override string _IdentifierAlias
        {
            get { return alias; }
        }

        /// <summary>
        /// Shown in the grid under the short label "ID"; when the converters turn this identifier
        /// into a string they use only the alias, never this number.
        /// </summary>
        private int dataAgencyGroupId;

        /// <summary>
        /// Data Agency Group ID.
        /// </summary>
        [DisplayName("ID")]
        [Description("ID")]
        public int DataAgencyGroupId
        {
            get
            {
                return dataAgencyGroupId;
            }
            set
            {
                dataAgencyGroupId = value;
            }
        }

        private string alias;

        /// <summary>
        /// Data Agency Group alias.
        /// </summary>
        [DisplayName("Alias")]
        [XmlIgnore]
        [Description("Alias")]
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }
    }
#endregion "Storable Identifiers"

#region "PMI Object"

    /// <summary>
    /// Extended type converter to display the nexted properties 
    /// of the object using extended property descriptors.
    /// </summary>
    public class ClassTypeConverter : TypeConverter
    {

        /// <summary>
        /// Indicates whether GetProperties are supported.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid call GetProperties below, so the value can be expanded
            // into its nested properties.
            return true;
        }

        /// <summary>
        /// Override GetProperties. Return the browsable nested properties of the object,
        /// displayed using GridPropertyDescriptors.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Properties are read from the runtime type of value rather than from the instance,
            // which requires value to be non-null; the collection includes non-browsable members,
            // which the loop below drops.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value.GetType());
            if (props != null)
            {
                // context and context.Instance must be present here, with the instance being the
                // pmiObject that owns the property being expanded; its GetEditMode callback
                // supplies the mode.
                pmiObject baseObj = context.Instance as pmiObject;
                
                // Default mode used when the pmiObject has no GetEditMode callback;
                // ObjectReadOnlyConverter passes 0 instead.
                int editMode = 1;
                
                if (baseObj.GetEditMode != null)
                    editMode = baseObj.GetEditMode();
                
                // Starts empty and grows by one slot for each browsable descriptor, so with n
                // browsable properties the array is resized n times and keeps their original
                // order.
                PropertyDescriptor[] properties = new PropertyDescriptor[0];
                foreach (PropertyDescriptor pd in props)
                {
                    // Hidden members such as _identifierType and _IdentifierAlias, marked
                    // Browsable(false), are dropped here.
                    if (pd.IsBrowsable)
                    {
                        Array.Resize<PropertyDescriptor>(ref properties, properties.Length + 1);
                        // Every wrapper gets the same edit mode, read once above rather than per
                        // property.
                        properties[properties.Length - 1] = new GridPropertyDescriptor(pd, editMode);
                    }
                }
                // If no property is browsable the returned collection is empty, not null.
                return new PropertyDescriptorCollection(properties);
            }
            // Reached only when TypeDescriptor returned null; that null is passed through to the
            // caller.
            return props;
        }
    }

    /// <summary>
    /// Object converter displays the nested properties
    /// using GridPropertyDescriptor
    /// </summary>
    public class ObjectConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Indicates whether conversion to a specified type is supported.
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="destinationType">Destination type</param>
        /// <returns>By default always returns true for string type conversions</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // String conversion is always reported as possible, whatever the value type, because
            // ConvertTo builds its own text instead of relying on the base converter.
            if (destinationType == typeof(System.String))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the object to the specified type.
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="culture">Culture</param>
        /// <param name="value">Value</param>
        /// <param name="destinationType">Destination type</param>
        /// <returns>A new formatted string</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Only a non-null value converted to string takes the custom path; a null value or
            // another target type goes to ExpandableObjectConverter's handling.
            if (destinationType == typeof(System.String) && value != null)
            {
                // Counts the properties already written, so that every label after the first gets
                // a ", " prefix.
                int i = 0;
                object idValue;
                StringBuilder sb = new StringBuilder();
                // Read by type with no attribute filter, so hidden members like _IdentifierAlias
                // are still found by name below.
                PropertyDescriptorCollection propDesc = TypeDescriptor.GetProperties(value.GetType());

                // Identifiers are shown by their alias alone, with no property list; a null alias
                // gives an empty string.
                if (value != null && value is IdentifierObject)
                {
                    // Looked up by its literal name; if an IdentifierObject type has no property
                    // of that name, the result is an empty string.
                    PropertyDescriptor propAutoValue = propDesc["_IdentifierAlias"];
                    if (propAutoValue != null)
                    {
                        idValue = propAutoValue.GetValue(value);
                        sb.Append(idValue == null ? String.Empty : idValue.ToString());
                    }

                    return sb.ToString();
                }

                // Other objects are rendered as labelled values in descriptor order. Non-browsable
                // properties are skipped, as is any property whose declared type implements an
                // interface named ICollection (name matched ignoring case), such as arrays and
                // lists.
                foreach (PropertyDescriptor pd in propDesc)
                {
                    if ((pd.IsBrowsable) &&
                        (pd.PropertyType.GetInterface("ICollection", true) == null))
                    {
                        // Label order of preference: the DisplayName attribute text, then the
                        // property name when that text is missing or empty.
                        DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                        String displayValue = String.Empty;
                        idValue = pd.GetValue(value);
                        if (displayName != null) displayValue = displayName.DisplayName;
                        if (String.IsNullOrEmpty(displayValue)) displayValue = pd.Name;

                        if (i > 0) displayValue = ", " + displayValue;
                        // Each non-null value is followed by a newline, while a null value writes
                        // only its label. With A = 5 and B = null, the result is "A: 5", a
                        // newline, then ", B".
                        if (idValue != null)
                        {
                            sb.Append(displayValue + ": " + idValue.ToString() + Environment.NewLine);
                        }
                        else
                            sb.Append(displayValue + String.Empty);
                        // Incremented even when the value is null, so the next label still gets
                        // its separator.
                        i++;
                    }
                }

                // An object with no qualifying properties converts to an empty string.
                return sb.ToString();
            }
            // Non-string targets and null values are left to ExpandableObjectConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returns the properties of the class.
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="value">Value</param>
        /// <param name="attributes">Attributes</param>
        /// <returns>Property collection</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The base call returns the value's properties filtered by the attributes the grid
            // passes in. No Browsable check is made here, so any further filtering depends on
            // those attributes.
            PropertyDescriptorCollection pdc = base.GetProperties(context, value, attributes);
            // As in ClassTypeConverter, the owning grid object must be a pmiObject; its
            // GetEditMode callback, when present, replaces the default mode of 1.
            pmiObject baseObj = context.Instance as pmiObject;
            int editMode = 1;
            if (baseObj.GetEditMode != null)
                editMode = baseObj.GetEditMode();

            // Sized up front to the collection count, so each descriptor is wrapped exactly once
            // and the order is kept.
            PropertyDescriptor[] properties = new PropertyDescriptor[pdc == null ? 0 : pdc.Count];
            int i = 0;
            foreach (PropertyDescriptor property in pdc)
            {
                properties[i++] = new GridPropertyDescriptor(property, editMode);
            }

            // The grid sees only GridPropertyDescriptor wrappers, all sharing the same edit mode.
            return new System.ComponentModel.PropertyDescriptorCollection(properties);
        }
    }

    /// <summary>
    /// Object converter displays the nested properties as
    /// read-only using GridPropertyDescriptor
    /// </summary>
    public class ObjectReadOnlyConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Indicates whether conversion to a specified type is supported.
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="destinationType">Destination type</param>
        /// <returns>By default always returns true for string type conversions</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Same rule as ObjectConverter: string is always reported as a supported target.
            if (destinationType == typeof(System.String))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the object to the specified type.
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="culture">Culture</param>
        /// <param name="value">Value</param>
        /// <param name="destinationType">Destination type</param>
        /// <returns>A new formatted string</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The string form is built exactly as in ObjectConverter.ConvertTo: the alias alone
            // for identifiers, otherwise labelled browsable non-collection values.
            if (destinationType == typeof(System.String) && value != null)
            {
                int i = 0;
                object idValue;
                StringBuilder sb = new StringBuilder();
                PropertyDescriptorCollection propDesc = TypeDescriptor.GetProperties(value.GetType());

                // An identifier collapses to its _IdentifierAlias text, or an empty string when
                // that is null or missing.
                if (value != null && value is IdentifierObject)
                {
                    PropertyDescriptor propAutoValue = propDesc["_IdentifierAlias"];
                    if (propAutoValue != null)
                    {
                        idValue = propAutoValue.GetValue(value);
                        sb.Append(idValue == null ? String.Empty : idValue.ToString());
                    }

                    return sb.ToString();
                }

                // Same labelling and separator rules as in ObjectConverter; for example, A = 5 and
                // B = null give "A: 5", a newline, then ", B".
                foreach (PropertyDescriptor pd in propDesc)
                {
                    if ((pd.IsBrowsable) &&
                        (pd.PropertyType.GetInterface("ICollection", true) == null))
                    {
                        DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                        String displayValue = String.Empty;
                        idValue = pd.GetValue(value);
                        if (displayName != null) displayValue = displayName.DisplayName;
                        if (String.IsNullOrEmpty(displayValue)) displayValue = pd.Name;

                        if (i > 0) displayValue = ", " + displayValue;
                        if (idValue != null)
                        {
                            sb.Append(displayValue + ": " + idValue.ToString() + Environment.NewLine);
                        }
                        else
                            sb.Append(displayValue + String.Empty);
                        i++;
                    }
                }

                // Empty when no property qualifies.
                return sb.ToString();
            }
            // Non-string targets and null values are left to ExpandableObjectConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returns the properties of the class.
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="value">Value</param>
        /// <param name="attributes">Attributes</param>
        /// <returns>Property collection</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // context.Instance is not read here, so unlike the editable converters this works
            // whatever object owns the property.
            PropertyDescriptorCollection pdc = base.GetProperties(context, value, attributes);
            PropertyDescriptor[] properties = new PropertyDescriptor[pdc == null ? 0 : pdc.Count];
            int i = 0;

            foreach (PropertyDescriptor property in pdc)
            {
                // The fixed edit mode 0 is passed for every nested property, whatever the owning
                // object or its GetEditMode callback would report.
                properties[i++] = new GridPropertyDescriptor(property, 0);
            }
            return new PropertyDescriptorCollection(properties);
        }
    }
#endregion "PMI Object"
}
