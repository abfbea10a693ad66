/*
 * Wraps generated record types from the astro25.ralromex.com namespace in classes that expose the
 * inner fields as display-annotated properties, and defines a family of identifier classes that
 * tag a reference to another record with a kind and an alias. Each wrapper holds one inner astro25
 * object whose reference is read and replaced under a private lock, and its properties read and
 * write that inner object's fields directly. Some setters also raise a matching Specified flag.
 * VpmSpeakerType nests a SpeakerType wrapper and keeps both wrappers pointing at the same inner
 * speaker object. The identifier classes derive from IdentifierObject and override _identifierType
 * and, in most cases, _IdentifierAlias, so callers can treat any identifier through the base type.
 */
using System;
using astro25.ralromex.com;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.Xml;

namespace pmi.xsd
{
    #region Generic Places

    /// <summary>
    /// Editable view of one astro25 instant recall recorder record. All state lives in the wrapped
    /// AstroObject. This class adds only the lock and the ComponentModel attributes, which let
    /// designers such as a PropertyGrid show each field with a readable name and description.
    /// </summary>
    [Serializable()]
    public class VpmInstantRecallRecorderType
    {
        // This object is used to prevent cross-threaded operations on our AstroObject
        private object astroLock = new object();

        /// <summary>
        /// Hidden from property browsing and from XML serialization, so only the individual field
        /// properties below are shown or serialized. The lock covers only reading or swapping this
        /// reference. The field properties below fetch the reference here and then touch its fields
        /// after the lock has been released.
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public astro25.ralromex.com.VpmInstantRecallRecorderType AstroObject
        {
            get
            {
                // Set by Monitor.Enter only once the lock is actually held. This keeps the finally
                // block from calling Exit on a lock this thread never took.
                bool wasLocked = false;
                astro25.ralromex.com.VpmInstantRecallRecorderType tempObj;

                try
                {
                    // The ref overload of Monitor.Enter assigns wasLocked even if an exception is
                    // raised after the lock is acquired, so the finally block below still releases
                    // it.
                    System.Threading.Monitor.Enter(astroLock, ref wasLocked);
                    // Copies the reference into a local so that the return happens after the lock
                    // is released, not while it is held.
                    tempObj = astroObject;
                }
                finally
                {
                    // If Enter threw before taking the lock, wasLocked is still false, and calling
                    // Exit would throw SynchronizationLockException.
                    if (wasLocked)
                    {
                        System.Threading.Monitor.Exit(astroLock);
                    }
                }
                // The caller gets the reference as it was at the moment of the read. A concurrent
                // setter may already have replaced it by the time the caller uses it.
                return tempObj;
            }
            set
            {
                bool wasLocked = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref wasLocked);
                    // Replaces the whole wrapped record. Any reference obtained earlier from the
                    // getter keeps pointing at the previous object.
                    this.astroObject = value;
                }
                finally
                {
                    if (wasLocked)
                    {
                        System.Threading.Monitor.Exit(astroLock);
                    }
                }
            }
        }

        /// <summary>
        /// Starts as a fresh, empty astro25 record, so a wrapper built with the parameterless
        /// constructor can be edited right away without a null check.
        /// </summary>
        astro25.ralromex.com.VpmInstantRecallRecorderType astroObject = new astro25.ralromex.com.VpmInstantRecallRecorderType();
        

        /// <summary>
        /// Leaves the initializer-created empty record in place. This constructor is used when a
        /// new recorder is being created rather than loaded.
        /// </summary>
        public VpmInstantRecallRecorderType()
        {
        }

        /// <summary>
        /// Wraps an existing record. The wrapper and the caller then share the same object, so
        /// edits made through this wrapper are visible to whoever holds p.
        /// </summary>
        public VpmInstantRecallRecorderType(astro25.ralromex.com.VpmInstantRecallRecorderType p)
        {
            // Goes through the locked setter, replacing the empty record created by the field
            // initializer. If p is null, the field getters below will throw
            // NullReferenceException.
            AstroObject = p;
        }

        [Description("Instant Recall Recorder Alias")]
        [DisplayName("Instant Recall Recorder Alias")]
        public string Alias
        {
            // Reads straight through to the inner record. No copy is kept here, so the value shown
            // is always the current field value.
            get { return AstroObject.alias; }
            set { AstroObject.alias = value; }
        }

        [Description("Audio Output Gain (dB)")]
        [DisplayName("Audio Output Gain (dB)")]
        public double AudioOutputGain
        {
            get { return AstroObject.audioOutputGain; }
            set { AstroObject.audioOutputGain = value; }
        }

        /// <summary>
        /// ReadOnly(true) blocks editing only in designer UIs. Code can still call the setter,
        /// which also marks the field as specified.
        /// </summary>
        [Description("Module Connector ID")]
        [DisplayName("Module Connector ID")]
        [ReadOnly(true)]
        public int IrrModConnId
        {
            get { return AstroObject.irrModConnId; }
            set
            {
                AstroObject.irrModConnId = value; 
                // Raises the companion Specified flag so the value is marked as present on the
                // inner record. Assigning the inner field directly would leave the flag unchanged.
                AstroObject.irrModConnIdSpecified = true;
            }
        }

        /// <summary>
        /// Not browsable and not serialized with this wrapper. The identifier travels only inside
        /// the inner record.
        /// </summary>
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public ulong ObjectId
        {
            get { return AstroObject.objectId; }
            set 
            { 
                AstroObject.objectId = value;
                // As with IrrModConnId, the setter pairs the value with its Specified flag. Code
                // that sets objectId on the inner record directly must also set objectIdSpecified
                // itself.
                AstroObject.objectIdSpecified = true;
            }
        }
    } // End class definition for VpmInstantRecallRecorderType


    /// <summary>
    /// Editable view of one astro25 speaker record. It has the same locking pattern as
    /// VpmInstantRecallRecorderType, plus a nested SpeakerType wrapper whose inner object must stay
    /// the same instance as AstroObject.speaker.
    /// </summary>
    [Serializable()]
    public class VpmSpeakerType
    {
        // This object is used to prevent cross-threaded operations on our AstroObject
        private object astroLock = new object();

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public astro25.ralromex.com.VpmSpeakerType AstroObject
        {
            get
            {
                bool wasLocked = false;
                astro25.ralromex.com.VpmSpeakerType tempObj;

                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref wasLocked);
                    tempObj = astroObject;
                }
                finally
                {
                    if (wasLocked)
                    {
                        System.Threading.Monitor.Exit(astroLock);
                    }
                }
                return tempObj;
            }
            set
            {
                bool wasLocked = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref wasLocked);
                    this.astroObject = value;
                }
                finally
                {
                    if (wasLocked)
                    {
                        System.Threading.Monitor.Exit(astroLock);
                    }
                }
            }
        }

        /// <summary>
        /// A fresh inner record is created before any constructor body runs. The default
        /// constructor relies on this when it links the nested speaker.
        /// </summary>
        astro25.ralromex.com.VpmSpeakerType astroObject = new astro25.ralromex.com.VpmSpeakerType();
        

        /// <summary>
        /// Created by its initializer before either constructor body runs. The constructors then
        /// decide which inner speaker object this wrapper and AstroObject share.
        /// </summary>
        SpeakerType speaker = new SpeakerType();

        public VpmSpeakerType()
        {
            // Makes AstroObject.speaker the same instance that the nested wrapper edits. Changes
            // made through Speaker therefore land directly in the record held by AstroObject.
            AstroObject.speaker = speaker.AstroObject;
        }

        public VpmSpeakerType(astro25.ralromex.com.VpmSpeakerType p)
        {
            // The replacement must come first. The next line reads p.speaker, and a null p throws
            // NullReferenceException there after AstroObject has already been replaced.
            AstroObject = p;
            // Points the nested wrapper at the loaded record's own speaker object instead of the
            // empty one from the initializer. If p.speaker is null, the wrapper holds a null inner
            // object.
            speaker.AstroObject = p.speaker;
        }

        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public ulong ObjectId
        {
            get { return AstroObject.objectId; }
            set 
            { 
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// ObjectConverter, not shown here, controls how the nested wrapper appears in a property
        /// browser. Assigning through this property is the one route that keeps the wrapper and the
        /// inner record in step.
        /// </summary>
        [Description("Speaker Type")]
        [DisplayName("Speaker Type")]
        [TypeConverterAttribute(typeof(ObjectConverter))]
        public SpeakerType Speaker
        {
            get { return speaker; }
            set
            {
                speaker = value;
                // Clears the inner speaker when the wrapper is set to null instead of
                // dereferencing it. Otherwise the inner record receives the new wrapper's own
                // AstroObject instance.
                AstroObject.speaker = (value == null) ? null : value.AstroObject;
            }
        }

        /// <summary>
        /// Unlike the ID properties, this setter raises no Specified flag and writes only the
        /// value.
        /// </summary>
        [Description("Audio Output Gain (dBu)")]
        [DisplayName("Audio Output Gain (dBu)")]
        public double SpkrAudioOutGain
        {
            get { return AstroObject.spkrAudioOutGain; }
            set { AstroObject.spkrAudioOutGain = value; }
        }
    }


    /// <summary>
    /// Editable view of one astro25 Zone record, built on pmiObject. It keeps its own lock and
    /// inner record rather than using anything from the base class, and adds a security group
    /// reference that is held only in this wrapper.
    /// </summary>
    [Serializable()]
    public class Zone : pmiObject
    {        
        public Zone() 
        { 
        }

        /// <summary>
        /// Routes through the hiding AstroObject property below, so the Zone-typed field is set,
        /// not anything on pmiObject.
        /// </summary>
        public Zone(astro25.ralromex.com.Zone p) { AstroObject = p; }

        /// <summary>
        /// Declared with new, so it hides any AstroObject on pmiObject. Code that holds this object
        /// as a pmiObject reaches the base member, not this Zone-typed one.
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public new astro25.ralromex.com.Zone AstroObject
        {
            get
            {
                bool wasLocked = false;
                astro25.ralromex.com.Zone tempObj;

                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref wasLocked);
                    tempObj = astroObject;
                }
                finally
                {
                    if (wasLocked)
                    {
                        System.Threading.Monitor.Exit(astroLock);
                    }
                }
                return tempObj;
            }
            set
            {
                bool wasLocked = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref wasLocked);
                    this.astroObject = value;
                }
                finally
                {
                    if (wasLocked)
                    {
                        System.Threading.Monitor.Exit(astroLock);
                    }
                }
            }
        }

        // This object is used to prevent cross-threaded operations on our AstroObject
        private object astroLock = new object();

        /// <summary>
        /// Replaced by the second constructor. The astroLock field declared just above is also
        /// initialized before any constructor runs, so the locked accessors can be used from the
        /// constructor.
        /// </summary>
        astro25.ralromex.com.Zone astroObject = new astro25.ralromex.com.Zone();


        /// <summary>
        /// Stored only in this wrapper. Nothing here copies it into or out of the inner Zone
        /// record, so loading a Zone leaves it null until it is assigned.
        /// </summary>
        SecurityGroupIdentifier securitygroupIdentifier;


        /// <summary>
        /// ReadOnly applies to designer editing only. This setter and the other read-only setters
        /// below still write the inner field.
        /// </summary>
        [Description("DSR Data Capability")]
        [DisplayName("DSR Data Capability")]
        [ReadOnly(true)]
        public astro25.ralromex.com.ZoneDsrDataCapability DsrDataCapability
        {
            get { return AstroObject.dsrDataCapability; }
            set { AstroObject.dsrDataCapability = value; }
        }

        [Description("DSR Voice Mobility Services")]
        [DisplayName("DSR Voice Mobility Services")]
        [ReadOnly(true)]
        public astro25.ralromex.com.ZoneDsrVoiceMobilityCapability DsrVoiceMobilityCapability
        {
            get { return AstroObject.dsrVoiceMobilityCapability; }
            set { AstroObject.dsrVoiceMobilityCapability = value; }
        }

        /// <summary>
        /// A pass-through of the generated enum value. No Specified flag is involved.
        /// </summary>
        [Description("MGEG Vocoder Type")]
        [DisplayName("MGEG Vocoder Type")]
        public astro25.ralromex.com.ZoneMgegVocoderType MgegVocoderType
        {
            get { return AstroObject.mgegVocoderType; }
            set { AstroObject.mgegVocoderType = value; }
        }

        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public ulong ObjectId
        {
            get { return AstroObject.objectId; }
            set 
            { 
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// The string is stored exactly as given. It is not parsed or checked as an IP address
        /// here.
        /// </summary>
        [Description("RNG IP Address")]
        [DisplayName("RNG IP Address")]
        [ReadOnly(true)]
        public string RngIpAddress
        {
            get { return AstroObject.rngIpAddress; }
            set { AstroObject.rngIpAddress = value; }
        }
        
        /// <summary>
        /// ObjectReadOnlyConverter and EllipsisTypeEditor, not shown here, decide how the reference
        /// is displayed and picked. The getter and setter touch only the wrapper field above.
        /// </summary>
        [Description("Security Group")]
        [DisplayName("Security Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get { return securitygroupIdentifier; }
            set { securitygroupIdentifier = value; }
        }

        /// <summary>
        /// Hidden from browsing but, unlike ObjectId, not marked XmlIgnore. It is kept as the raw
        /// string from the inner record.
        /// </summary>
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        [Browsable(false)]
        public string Timestamp
        {
            get { return AstroObject.timestamp; }
            set { AstroObject.timestamp = value; }
        }

        [Description("Zone Alias")]
        [DisplayName("Zone Alias")]
        public string ZoneAlias
        {
            get { return AstroObject.zoneAlias; }
            set { AstroObject.zoneAlias = value; }
        }

        /// <summary>
        /// CreateOnly is a custom attribute not shown here. The setter itself writes the value at
        /// any time.
        /// </summary>
        [Description("Zone ID")]
        [DisplayName("Zone ID")]
        [CreateOnly(true)]
        public int ZoneId
        {
            get { return AstroObject.zoneId; }
            set { AstroObject.zoneId = value; }
        }

    } // End class definition for Zone


    /// <summary>
    /// Base for all identifier kinds below. Used directly, it reports PmiIdentifiers.None and an
    /// empty alias, so subclasses override these members to name their kind and alias.
    /// </summary>
    [Serializable()]
    public class IdentifierObject
    {
        public IdentifierObject()
        {             
        }

        /// <summary>
        /// Each subclass overrides this getter with a constant, so the kind is fixed by the runtime
        /// type. For example, a MultiGroupIdentifier reports MultiGroupIdentifier even when it is
        /// held as a GroupIdentifier or an IdentifierObject.
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public virtual PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.None; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public virtual string _IdentifierAlias
        {
            // Evaluates to an empty string, not null. Subclasses that do not override this getter
            // inherit it, while overriding subclasses may return null when their alias was never
            // set.
            get { return "".ToString(); }
        }
    } // End class definition for IdentifierObject


    /// <summary>
    /// Reference to a security group by name only. It has no numeric ID, so the name is the whole
    /// identifier.
    /// </summary>
    [Serializable()]
    public class SecurityGroupIdentifier : IdentifierObject
    {        
        public SecurityGroupIdentifier()
        {         
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.SecurityGroupIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            // Returns null until SecurityGroupName is assigned, because the backing field starts
            // as null.
            get { return securityGroupName; }
        }

        private string securityGroupName = null;
        /// <summary>
        /// Unlike most alias properties in this file, this one is not marked XmlIgnore, since it is
        /// the only value this identifier carries.
        /// </summary>
        [Description("Security Group Alias")]
        [DisplayName("Security Group Alias")]
        public string SecurityGroupName
        {
            get { return securityGroupName; }
            set { securityGroupName = value; }
        }
    } // End class definition for SecurityGroupIdentifier


    /// <summary>
    /// Reference to a common reference key by index, with a display alias.
    /// </summary>
    [Serializable()]
    public class CommonReferenceKeyIdentifier : IdentifierObject
    {        
        public CommonReferenceKeyIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.CommonReferenceKeyIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return ckrAlias; }
        }

        /// <summary>
        /// Defaults to 0 when never set. Nothing here separates an unset index from index 0.
        /// </summary>
        int ckrIndex;
        [Description("CKR Index")]
        [DisplayName("CKR Index")]
        public int CkrIndex
        {
            get { return ckrIndex; }
            set { ckrIndex = value; }
        }

        string ckrAlias;
        /// <summary>
        /// Excluded from XML serialization, so only CkrIndex survives a round trip. After
        /// deserializing, both CkrAlias and _IdentifierAlias are null until the alias is filled in
        /// again.
        /// </summary>
        [Description("CKR Alias")]
        [DisplayName("CKR Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string CkrAlias
        {
            get { return ckrAlias; }
            set { ckrAlias = value; }
        }
    } // End class definition for CommonReferenceKeyIdentifier


    /// <summary>
    /// Reference to a conventional channel group by ID. Its alias follows the same pattern as the
    /// other identifiers: displayed but not serialized.
    /// </summary>
    [Serializable()]
    public class ConventionalChannelGroupIdentifier : IdentifierObject
    {        
        public ConventionalChannelGroupIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConventionalChannelGroupIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return conventionalChannelGroupAlias; }
        }

        int conventionalChannelGroupId;
        [Description("Conventional Channel Group ID")]
        [DisplayName("Conventional Channel Group ID")]
        public int ConventionalChannelGroupId
        {
            get { return conventionalChannelGroupId; }
            set { conventionalChannelGroupId = value; }
        }

        string conventionalChannelGroupAlias;
        [Description("Conventional Channel Group Alias")]
        [DisplayName("Conventional Channel Group Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string ConventionalChannelGroupAlias
        {
            get { return conventionalChannelGroupAlias; }
            set { conventionalChannelGroupAlias = value; }
        }        
    } // End class definition for ConventionalChannelGroupIdentifier


    /// <summary>
    /// Carries no ID or alias fields and does not override _IdentifierAlias, so it supplies only
    /// its kind and the base class's empty alias.
    /// </summary>
    [Serializable()]
    public class ConventionalChannelTalkgroupIdentifier : IdentifierObject
    {        
        public ConventionalChannelTalkgroupIdentifier()
        {    
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConventionalChannelTalkgroupIdentifier; }
        }
    } // End class definition for ConventionalChannelTalkgroupIdentifier


    /// <summary>
    /// Reference to a conventional site. Besides the site ID, it records the zone ID, so the pair
    /// of site and zone IDs, not the site ID alone, is what gets serialized.
    /// </summary>
    [Serializable()]
    public class ConventionalSiteIdentifier : IdentifierObject
    {        
        public ConventionalSiteIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConventionalSiteIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            // Only the site alias is reported as this identifier's alias. The zone alias is not
            // part of _IdentifierAlias.
            get { return siteAlias; }
        }

        int conventionalSiteId;
        [Description("Conventional Site ID")]
        [DisplayName("Conventional Site ID")]
        public int ConventionalSiteId 
        {
            get { return conventionalSiteId; }
            set { conventionalSiteId = value; }
        }

        string siteAlias;
        [Description("Site Alias")]
        [DisplayName("Site Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string SiteAlias
        {
            get { return siteAlias; }
            set { siteAlias = value; }
        }

        /// <summary>
        /// Serialized along with ConventionalSiteId, while both alias fields below are XmlIgnore
        /// and are lost on an XML round trip.
        /// </summary>
        int zoneId;
        [Description("Zone ID")]
        [DisplayName("Zone ID")]
        public int ZoneId
        {
            get { return zoneId; }
            set { zoneId = value; }
        }        

        string zoneAlias;
        [Description("Zone Alias")]
        [DisplayName("Zone Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string ZoneAlias
        {
            get { return zoneAlias; }
            set { zoneAlias = value; }
        }
    } // End class definition for ConventionalSiteIdentifier


    /// <summary>
    /// Reference to a paging format by ID, with an alias that is not serialized.
    /// </summary>
    [Serializable()]
    public class PagingFormatIdentifier : IdentifierObject
    {        
        public PagingFormatIdentifier()
        { 
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.PagingFormatIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return pagingFormatAlias; }
        }

        int pagingFormatId;
        [Description("Paging Format ID")]
        [DisplayName("Paging Format ID")]
        public int PagingFormatId 
        {
            get { return pagingFormatId; }
            set { pagingFormatId = value; }
        }

        string pagingFormatAlias;
        [Description("Paging Format Alias")]
        [DisplayName("Paging Format Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string PagingFormatAlias
        {
            get { return pagingFormatAlias; }
            set { pagingFormatAlias = value; }
        }
    } // End class definition for PagingFormatIdentifier


    /// <summary>
    /// Reference to a conventional channel, which also carries its site and zone IDs and aliases.
    /// DigitalConventionalChannelIdentifier inherits all of these fields and changes only the
    /// reported kind.
    /// </summary>
    [Serializable()]
    public class ConventionalChannelIdentifier : IdentifierObject
    {        
        public ConventionalChannelIdentifier()
        {   
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConventionalChannelIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            // Only the channel alias is used here. The site and zone aliases are ignored.
            get { return channelAlias; }
        }

        /// <summary>
        /// Serialized together with ConventionalSiteId and ZoneId. All three alias properties of
        /// this class are XmlIgnore.
        /// </summary>
        int channelId;
        [Description("Conventional Channel ID")]
        [DisplayName("Conventional Channel ID")]
        public int ChannelId
        {
            get { return channelId; }
            set { channelId = value; }
        }

        string channelAlias;
        [Description("Conventional Channel Alias")]
        [DisplayName("Conventional Channel Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string ChannelAlias
        {
            get { return channelAlias; }
            set { channelAlias = value; }
        }

        int conventionalSiteId;
        [Description("Conventional Site ID")]
        [DisplayName("Conventional Site ID")]
        public int ConventionalSiteId 
        {
            get { return conventionalSiteId; }
            set { conventionalSiteId = value; }
        }

        string siteAlias;
        [Description("Site Alias")]
        [DisplayName("Site Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string SiteAlias
        {
            get { return siteAlias; }
            set { siteAlias = value; }
        }

        int zoneId;
        [Description("Zone ID")]
        [DisplayName("Zone ID")]
        public int ZoneId 
        {
            get { return zoneId; }
            set { zoneId = value; }
        }
        
        string zoneAlias;
        [Description("Zone Alias")]
        [DisplayName("Zone Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string ZoneAlias
        {
            get { return zoneAlias; }
            set { zoneAlias = value; }
        }
    } // End class definition for ConventionalChannelIdentifier

    /// <summary>
    /// Reference to a console group capabilities profile by ID. Members are written in compact
    /// single-line form but work the same as the longer ones.
    /// </summary>
    [Serializable()]
    public class ConsoleGroupCapabilityProfileIdentifier : IdentifierObject
    {        
        public ConsoleGroupCapabilityProfileIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConsoleGroupCapabilityProfileIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return profileAlias; }
        }

        int profileId;
        [Description("Console Group Capabilities Profile ID")]
        [DisplayName("Console Group Capabilities Profile ID")]
        public int ProfileId { get { return profileId; } set { profileId = value; } }

        string profileAlias;
        [Description("Console Group Capabilities Profile Alias")]
        [DisplayName("Console Group Capabilities Profile Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string ProfileAlias { get { return profileAlias; } set { profileAlias = value; } }
    } // End class definition for ConsoleGroupCapabilityProfileIdentifier

    /// <summary>
    /// Reference to a group capabilities profile. Its alias field is named alias rather than
    /// following the ID's name, and _IdentifierAlias returns it.
    /// </summary>
    [Serializable()]
    public class GroupCapabilityProfileIdentifier : IdentifierObject
    {        
        public GroupCapabilityProfileIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.GroupCapabilityProfileIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return this.alias; }
        }

        int profileId;
        [Description("Group Capabilities Profile ID")]
        [DisplayName("Group Capabilities Profile ID")]
        public int ProfileId { get { return profileId; } set { profileId = value; } }

        string alias;
        [Description("Group Capabilities Profile Alias")]
        [DisplayName("Group Capabilities Profile Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string Alias { get { return alias; } set { alias = value; } }
    } //End class GroupCapabilityProfileIdentifier

    /// <summary>
    /// Reference to a group site access profile by ID, with a non-serialized alias.
    /// </summary>
    [Serializable()]
    public class GroupSiteAccessProfileIdentifier : IdentifierObject
    {        
        public GroupSiteAccessProfileIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.GroupSiteAccessProfileIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return siteAccessProfileAlias; }
        }

        int siteAccessProfileId;
        [Description("Site Access Profile ID")]
        [DisplayName("Site Access Profile ID")]
        public int SiteAccessProfileId
        {
            get { return siteAccessProfileId; }
            set { siteAccessProfileId = value; }
        }

        string siteAccessProfileAlias;
        [Description("Site Access Profile Alias")]
        [DisplayName("Site Access Profile Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string SiteAccessProfileAlias
        {
            get { return siteAccessProfileAlias; }
            set { siteAccessProfileAlias = value; }
        }
    } // End class definition for GroupSiteAccessProfileIdentifier


    /// <summary>
    /// Reference to a talkgroup by ID. MultiGroupIdentifier reuses these fields unchanged.
    /// </summary>
    [Serializable()]
    public class GroupIdentifier : IdentifierObject
    {
        public GroupIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.GroupIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return groupAlias; }
        }

        int groupId;
        [Description("Talkgroup ID")]
        [DisplayName("Talkgroup ID")]
        public int GroupId 
        {
            get { return groupId; }
            set { groupId = value; }
        }

        string groupAlias;
        [Description("Talkgroup Alias")]
        [DisplayName("Talkgroup Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string GroupAlias
        {
            get { return groupAlias; }
            set { groupAlias = value; }
        }
    } // End class definition for GroupIdentifier

    /// <summary>
    /// Inherits GroupId, GroupAlias and the alias override from GroupIdentifier and replaces only
    /// the kind. For example, with GroupId 5 and GroupAlias "A", it reports MultiGroupIdentifier
    /// and "A".
    /// </summary>
    [Serializable()]
    public class MultiGroupIdentifier : GroupIdentifier
    {        
        public MultiGroupIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.MultiGroupIdentifier; }
        }
    } // End class definition for MultiGroupIdentifier


    /// <summary>
    /// A kind marker only. It has no ID or alias fields and returns the inherited empty alias.
    /// </summary>
    [Serializable()]
    public class AuxIoIdentifier : IdentifierObject
    {
        public AuxIoIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.AuxIoIdentifier; }
        }
    } // End class definition for AuxIoIdentifier


    /// <summary>
    /// A kind marker only, like AuxIoIdentifier.
    /// </summary>
    [Serializable()]
    public class ToneTableIdentifier : IdentifierObject
    {        
        public ToneTableIdentifier()
        {
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ToneTableIdentifier; }
        }
    } // End class definition for ToneTableIdentifier


    /// <summary>
    /// Reference by APN network ID string. The same string serves as both the key and the alias.
    /// </summary>
    [Serializable()]
    public class AccessPointNameIdentifier : IdentifierObject
    {        
        public AccessPointNameIdentifier()
        {
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.AccessPointNameIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            // Because ApnNetworkId is not XmlIgnore, this alias, unlike most others here, is still
            // present after an XML round trip.
            get { return apnNetworkId; }
        }

        string apnNetworkId;
        [Description("APN Network ID")]
        [DisplayName("APN Network ID")]
        public string ApnNetworkId
        {
            get { return apnNetworkId; }
            set { apnNetworkId = value; }
        }
    } // End class definition for AccessPointNameIdentifier


    /// <summary>
    /// Reference to a zone by ID with a non-serialized alias. It differs from the Zone wrapper
    /// above, which holds a full record.
    /// </summary>
    [Serializable()]
    public class ZoneIdentifier : IdentifierObject
    {        
        public ZoneIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ZoneIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return zoneAlias; }
        }

        int zoneId;
        [Description("Zone ID")]
        [DisplayName("Zone ID")]
        public int ZoneId
        {
            get { return zoneId; }
            set { zoneId = value; }
        }

        string zoneAlias;
        [Description("Zone Alias")]
        [DisplayName("Zone Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string ZoneAlias
        {
            get { return zoneAlias; }
            set { zoneAlias = value; }
        }
    } // End class definition for ZoneIdentifier


    /// <summary>
    /// Inherits channel, site and zone IDs and aliases from ConventionalChannelIdentifier. Only the
    /// reported kind differs, so code that switches on _identifierType can tell the two apart.
    /// </summary>
    [Serializable()]
    public class DigitalConventionalChannelIdentifier : ConventionalChannelIdentifier
    {        
        public DigitalConventionalChannelIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.DigitalConventionalChannelIdentifier; }
        }
    } // End class definition for DigitalConventionalChannelIdentifier

    /// <summary>
    /// Reference to a console user capabilities profile by ID, in the same compact form as the
    /// console group profile identifier.
    /// </summary>
    [Serializable()]
    public class ConsoleUserCapabilityProfileIdentifier : IdentifierObject
    {        
        public ConsoleUserCapabilityProfileIdentifier()
        {        
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConsoleUserCapabilityProfileIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return this.profileAlias; }
        }

        int profileId;
        [Description("Console User Capabilities Profile ID")]
        [DisplayName("Console User Capabilities Profile ID")]
        public int ProfileId { get { return profileId; } set { profileId = value; } }

        string profileAlias;
        [Description("Console User Capabilities Profile Alias")]
        [DisplayName("Console User Capabilities Profile Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string ProfileAlias { get { return profileAlias; } set { profileAlias = value; } }
    } // End class definition for ConsoleUserCapabilityProfileIdentifier


    /// <summary>
    /// A kind marker only, with no fields and the inherited empty alias.
    /// </summary>
    [Serializable()]
    public class ConsoleAlertToneIdentifier : IdentifierObject
    {        
        public ConsoleAlertToneIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConsoleAlertToneIdentifier; }
        }
    } // End class definition for ConsoleAlertToneIdentifier


    /// <summary>
    /// Reference to a dispatch console by platform ID, with a non-serialized alias.
    /// </summary>
    [Serializable()]
    public class ConsolePlatformIdentifier : IdentifierObject
    {        
        public ConsolePlatformIdentifier()
        {                
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConsolePlatformIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            get { return this.alias; }
        }

        int platformId;
        [Description("Dispatch Console ID")]
        [DisplayName("Dispatch Console ID")]
        public int PlatformId { get { return platformId; } set { platformId = value; } }

        string alias;
        [Description("Dispatch Console Alias")]
        [DisplayName("Dispatch Console Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string Alias { get { return alias; } set { alias = value; } }
    } // End class definition for ConsolePlatformIdentifier


    /// <summary>
    /// A kind marker only, with no fields and the inherited empty alias.
    /// </summary>
    [Serializable()]
    public class C_SubLocationIdentifier : IdentifierObject
    {        
        public C_SubLocationIdentifier()
        {
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.C_SubLocationIdentifier; }
        }
    } // End class definition for C_SubLocationIdentifier


    /// <summary>
    /// A kind marker only, like ConsoleAlertToneIdentifier.
    /// </summary>
    [Serializable()]
    public class ConsoleSiteIdentifier : IdentifierObject
    {
        public ConsoleSiteIdentifier()
        {         
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.ConsoleSiteIdentifier; }
        }
    } // End class definition for ConsoleSiteIdentifier


    /// <summary>
    /// Reference to a remote site by ID, with a non-serialized alias.
    /// </summary>
    [Serializable()]
    public class RemoteSiteIdentifier : IdentifierObject
    {
        public RemoteSiteIdentifier()
        {
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override PmiIdentifiers _identifierType
        {
            get { return PmiIdentifiers.RemoteSiteIdentifier; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override string _IdentifierAlias
        {
            // Returns null after deserialization or before RsiteAlias is set, since only RsiteId
            // is serialized.
            get { return this.rsiteAlias; }
        }

        int rsiteId;
        [Description("Remote Site ID")]
        [DisplayName("Remote Site ID")]
        public int RsiteId
        {
            get { return this.rsiteId; }
            set { this.rsiteId = value; }
        }

        string rsiteAlias;
        [Description("Remote Site Alias")]
        [DisplayName("Remote Site Alias")]
        [System.Xml.Serialization.XmlIgnore()]
        public string RsiteAlias
        {
            get { return this.rsiteAlias; }
            set { this.rsiteAlias = value; }
        }
    } // End class definition for RemoteSiteIdentifier

    #endregion
} // End namespace pmi.xsd
