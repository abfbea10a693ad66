/*
 * Wraps generated astro25.ralromex.com record types so they can be edited in a property grid and
 * serialized. Each wrapper holds one inner record behind a lock-guarded AstroObject property.
 * Scalar properties read and write that record directly, so the record is the single store for
 * those values. Identifier references, IvdRadio's steering list and its billing are kept in
 * wrapper fields, and no code here copies them into the record. IvdRadio also links nested
 * RadioType and TrunkingSubscriberType wrappers to the record's radio and trunkingsubscriber
 * members, in one direction or the other depending on which constructor runs.
 */
namespace pmi.xsd
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using System.ComponentModel;

    /// <summary>
    /// Wraps one interconnect subsystem record. The alias, DID digit count, record id and timestamp
    /// are stored in that record. The security group and zone identifiers live only in this
    /// wrapper's own fields.
    /// </summary>
    [Serializable()]
    public class InterconnectSubsystem : pmiObject
    {
        /// <summary>
        /// Created eagerly so the pass-through properties work on a default-constructed wrapper
        /// without any setup call or null check.
        /// </summary>
        private astro25.ralromex.com.InterconnectSubsystem astroObject = new astro25.ralromex.com.InterconnectSubsystem();

        private SecurityGroupIdentifier securitygroupIdentifier;

        private ZoneIdentifier zoneIdentifier;

        /// <summary>
        /// A private, per-instance lock object. It guards only reading or replacing the astroObject
        /// reference; reads and writes made afterwards through the returned record are not covered
        /// by it.
        /// </summary>
        private object astroLock = new object();

        /// <summary>
        /// XmlIgnore keeps the inner record out of this wrapper's XML form, so serialization goes
        /// through the public properties below instead. Browsable(false) hides the record from the
        /// property grid.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.InterconnectSubsystem AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return this.astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    this.astroObject = value;
                }
            }
        }

        [DisplayName("Interconnect Subsystem Alias")]
        [Description("Interconnect Subsystem Alias")]
        [CreateOnly(true)]
        public string InterconnectSubsystemAlias
        {
            get
            {
                // Reads through AstroObject on every call, so after the record is swapped the
                // value comes from the new record, not a cached copy.
                return this.AstroObject.interconnectSubsystemAlias;
            }
            set
            {
                this.AstroObject.interconnectSubsystemAlias = value;
            }
        }

        /// <summary>
        /// A null value is passed straight to the record, and nothing here checks the digit count's
        /// range.
        /// </summary>
        [DisplayName("Number of DID Digits")]
        [Description("Number of DID Digits")]
        public Nullable<Int32> NumberOfDidDigits
        {
            get
            {
                return this.AstroObject.numberOfDidDigits;
            }
            set
            {
                this.AstroObject.numberOfDidDigits = value;
            }
        }

        /// <summary>
        /// Neither written by XmlSerializer nor shown in the grid, so this id reaches the record
        /// only through code that sets it directly or through a supplied record.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        [System.ComponentModel.Browsable(false)]
        public UInt64 ObjectId
        {
            get
            {
                return this.AstroObject.objectId;
            }
            set
            {
                this.AstroObject.objectId = value;
                // Under the XmlSerializer Specified convention, this flag marks objectId as
                // present. It is set on every assignment, including ObjectId = 0, and nothing in
                // this file clears it.
                this.AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// Held in a wrapper field, not in AstroObject, so replacing the record through AstroObject
        /// leaves this identifier unchanged.
        /// </summary>
        [DisplayName("Security Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get
            {
                return securitygroupIdentifier;
            }
            set
            {
                securitygroupIdentifier = value;
            }
        }

        /// <summary>
        /// Hidden from the grid but, lacking XmlIgnore, still part of the wrapper's XML form.
        /// </summary>
        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        [System.ComponentModel.Browsable(false)]
        public String Timestamp
        {
            get
            {
                return this.AstroObject.timestamp;
            }
            set
            {
                this.AstroObject.timestamp = value;
            }
        }

        /// <summary>
        /// Like the security group, stored only on the wrapper and untouched when the record is
        /// replaced.
        /// </summary>
        [DisplayName("Zone")]
        [Description("Zone")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [CreateOnly(true)]
        public ZoneIdentifier ZoneIdentifier
        {
            get
            {
                return zoneIdentifier;
            }
            set
            {
                zoneIdentifier = value;
            }
        }

        /// <summary>
        /// Relies on the field initializer for a fresh, empty record. The identifier fields start
        /// null.
        /// </summary>
        public InterconnectSubsystem()
        {
        }

        /// <summary>
        /// p replaces the record built by the initializer. A null p is stored as given, and any
        /// later pass-through property access then throws NullReferenceException. Identifier fields
        /// stay null on this path.
        /// </summary>
        public InterconnectSubsystem(astro25.ralromex.com.InterconnectSubsystem p)
        {
            this.AstroObject = p;
        }
    }

    /// <summary>
    /// Uses the same wrapper pattern for an interconnect user profile. Routing mode, exclusion
    /// class, priority, alias, profile id, record id and timestamp pass through to the record. The
    /// alternate subsystem and security group identifiers are wrapper fields.
    /// </summary>
    [Serializable()]
    public class InterconnectUserProfile : pmiObject
    {
        private astro25.ralromex.com.InterconnectUserProfile astroObject = new astro25.ralromex.com.InterconnectUserProfile();

        /// <summary>
        /// Not mirrored into the record by anything shown; it changes only through
        /// InterconnectsubsystemIdentifier.
        /// </summary>
        private InterconnectSubsystemIdentifier interconnectsubsystemIdentifier;

        private SecurityGroupIdentifier securitygroupIdentifier;

        /// <summary>
        /// Each instance has its own lock, so two wrappers never block each other.
        /// </summary>
        private object astroLock = new object();

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.InterconnectUserProfile AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return this.astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    this.astroObject = value;
                }
            }
        }

        /// <summary>
        /// The enum value passes through unchanged. A PropertyGrid shows enum members as a
        /// drop-down by default.
        /// </summary>
        [DisplayName("Mobile-to-Land Call Routing Mode")]
        [Description("Mobile-to-Land Call Routing Mode")]
        public astro25.ralromex.com.InterconnectUserProfileCallRoutingMode CallRoutingMode
        {
            get
            {
                return this.AstroObject.callRoutingMode;
            }
            set
            {
                this.AstroObject.callRoutingMode = value;
            }
        }

        [DisplayName("Exclusion Class Number")]
        [Description("Exclusion Class Number")]
        public astro25.ralromex.com.InterconnectUserProfileExclusionClassNumber ExclusionClassNumber
        {
            get
            {
                return this.AstroObject.exclusionClassNumber;
            }
            set
            {
                this.AstroObject.exclusionClassNumber = value;
            }
        }

        /// <summary>
        /// Any int, including negatives, reaches the record; no range is enforced here.
        /// </summary>
        [DisplayName("Individual Interconnect Priority Level")]
        [Description("Individual Interconnect Priority Level")]
        public int InteconnectPriorityLevel
        {
            get
            {
                return this.AstroObject.inteconnectPriorityLevel;
            }
            set
            {
                this.AstroObject.inteconnectPriorityLevel = value;
            }
        }

        /// <summary>
        /// Held only on the wrapper; the record is not updated when this changes.
        /// </summary>
        [DisplayName("Alternate/Default Interconnect Subsystem")]
        [Description("Alternate/Default Interconnect Subsystem")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public InterconnectSubsystemIdentifier InterconnectsubsystemIdentifier
        {
            get
            {
                return interconnectsubsystemIdentifier;
            }
            set
            {
                interconnectsubsystemIdentifier = value;
            }
        }

        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public UInt64 ObjectId
        {
            get
            {
                return this.AstroObject.objectId;
            }
            set
            {
                this.AstroObject.objectId = value;
                // As with the subsystem wrapper, any assignment marks the id as specified, even 0.
                this.AstroObject.objectIdSpecified = true;
            }
        }

        [DisplayName("Interconnect Profile Alias")]
        [Description("Interconnect Profile Alias")]
        public string ProfileAlias
        {
            get
            {
                return this.AstroObject.profileAlias;
            }
            set
            {
                this.AstroObject.profileAlias = value;
            }
        }

        /// <summary>
        /// Unlike ObjectId, no Specified flag is set here, so a profile id of 0 is written to the
        /// record like any other value.
        /// </summary>
        [DisplayName("Interconnect Profile ID")]
        [Description("Interconnect Profile ID")]
        [CreateOnly(true)]
        public Int32 ProfileId
        {
            get
            {
                return this.AstroObject.profileId;
            }
            set
            {
                this.AstroObject.profileId = value;
            }
        }

        [DisplayName("Security Group")]
        [Description("Security Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get
            {
                return securitygroupIdentifier;
            }
            set
            {
                securitygroupIdentifier = value;
            }
        }

        /// <summary>
        /// Excluded from the grid but kept in XML, since only the grid attribute is applied.
        /// </summary>
        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        [System.ComponentModel.Browsable(false)]
        public String Timestamp
        {
            get
            {
                return this.AstroObject.timestamp;
            }
            set
            {
                this.AstroObject.timestamp = value;
            }
        }

        public InterconnectUserProfile()
        {
        }

        /// <summary>
        /// Adopts p as the backing record. Both identifier fields start null, whatever p contains.
        /// </summary>
        public InterconnectUserProfile(astro25.ralromex.com.InterconnectUserProfile p)
        {
            this.AstroObject = p;
        }
    }

    /// <summary>
    /// Wraps a radio record and is the only class here with nested wrappers. Its RadioType and
    /// TrunkingSubscriberType objects must hold the same objects as AstroObject.radio and
    /// AstroObject.trunkingsubscriber, so edits through either side land in one place. The
    /// identifier references, the data steering list and billing stay on the wrapper.
    /// </summary>
    [Serializable()]
    public class IvdRadio : pmiObject
    {
        private astro25.ralromex.com.IvdRadio astroObject = new astro25.ralromex.com.IvdRadio();

        private AccessPointNameIdentifier backupcoreapnIdentifier;

        private CommonReferenceKeyIdentifier commonreferencekeyIdentifier;

        private DataAgencyGroupIdentifier dataagencygroupIdentifier;

        /// <summary>
        /// Starts empty rather than null, so callers can add items at once. That holds until the
        /// setter is given null.
        /// </summary>
        private List<DataSteeringProfileIdentifier> datasteeringprofileList = new List<DataSteeringProfileIdentifier>();

        private InterconnectSubsystemIdentifier interconnectsubsystemIdentifier;

        private InterconnectUserProfileIdentifier interconnectuserprofileIdentifier;

        private AccessPointNameIdentifier primarycoreapnIdentifier;

        /// <summary>
        /// Built with the wrapper, before any constructor body runs, so both constructors find a
        /// RadioType whose AstroObject can be linked or replaced.
        /// </summary>
        private RadioType radio = new RadioType();

        private RadioUserCapabilityProfileIdentifier radiousercapabilityprofileIdentifier;

        private IndividualSiteAccessProfileIdentifier radiousersiteaccessprofileIdentifier;

        private SecurityGroupIdentifier securitygroupIdentifier;

        private TalkgroupIdentifier talkgroupIdentifier;

        /// <summary>
        /// Built eagerly for the same reason as radio; WireUp and the record-taking constructor
        /// both dereference it.
        /// </summary>
        private TrunkingSubscriberType trunkingsubscriber = new TrunkingSubscriberType();

        /// <summary>
        /// Has no initializer, so it is null until RadioBilling is assigned.
        /// </summary>
        private PmiBilling radioBilling;

        private object astroLock = new object();

        /// <summary>
        /// Replacing the record here does not re-link radio or trunkingsubscriber. The new record's
        /// nested members are whatever it already held.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.IvdRadio AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return this.astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    this.astroObject = value;
                }
            }
        }

        [DisplayName("Backup Core Access Point Name")]
        [Description("Backup Core Access Point Name")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public AccessPointNameIdentifier BackupcoreapnIdentifier
        {
            get
            {
                return backupcoreapnIdentifier;
            }
            set
            {
                backupcoreapnIdentifier = value;
            }
        }

        [DisplayName("Interconnect Secure Key Reference")]
        [Description("Interconnect Secure Key Reference")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public CommonReferenceKeyIdentifier CommonreferencekeyIdentifier
        {
            get
            {
                return commonreferencekeyIdentifier;
            }
            set
            {
                commonreferencekeyIdentifier = value;
            }
        }

        [DisplayName("Data Agency Group")]
        [Description("Data Agency Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public DataAgencyGroupIdentifier DataagencygroupIdentifier
        {
            get
            {
                return dataagencygroupIdentifier;
            }
            set
            {
                dataagencygroupIdentifier = value;
            }
        }

        [DisplayName("Data Capability")]
        [Description("Data Capability")]
        public astro25.ralromex.com.IvdRadioDataCapability DataCapability
        {
            get
            {
                return this.AstroObject.dataCapability;
            }
            set
            {
                this.AstroObject.dataCapability = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's list by reference, so later changes to that list appear
        /// here. A null value is stored as is.
        /// </summary>
        [DisplayName("Data Steering Profile")]
        [Description("Data Steering Profile")]
        [TypeConverter(typeof(ListConverter))]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        public List<DataSteeringProfileIdentifier> DatasteeringprofileList
        {
            get
            {
                return datasteeringprofileList;
            }
            set
            {
                datasteeringprofileList = value;
            }
        }

        /// <summary>
        /// Stored as given; this property does no format or length check.
        /// </summary>
        [DisplayName("Direct Dial Number")]
        [Description("Direct Dial Number")]
        public String DirectDialNumber
        {
            get
            {
                return this.AstroObject.directDialNumber;
            }
            set
            {
                this.AstroObject.directDialNumber = value;
            }
        }

        [DisplayName("Emergency Alarm Comments")]
        [Description("Emergency Alarm Comments")]
        public String EmergencyAlarmComments
        {
            get
            {
                return this.AstroObject.emergencyAlarmComments;
            }
            set
            {
                this.AstroObject.emergencyAlarmComments = value;
            }
        }

        /// <summary>
        /// The enum passes straight through. Nothing here ties this flag to the interconnect
        /// subsystem or profile identifiers being set.
        /// </summary>
        [DisplayName("Interconnect Enabled")]
        [Description("Interconnect Enabled")]
        public astro25.ralromex.com.IvdRadioInterconnectCapable InterconnectCapable
        {
            get
            {
                return this.AstroObject.interconnectCapable;
            }
            set
            {
                this.AstroObject.interconnectCapable = value;
            }
        }

        [DisplayName("Interconnect Subsystem")]
        [Description("Interconnect Subsystem")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public InterconnectSubsystemIdentifier InterconnectsubsystemIdentifier
        {
            get
            {
                return interconnectsubsystemIdentifier;
            }
            set
            {
                interconnectsubsystemIdentifier = value;
            }
        }

        [DisplayName("Radio User Interconnect Profile")]
        [Description("Radio User Interconnect Profile")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public InterconnectUserProfileIdentifier InterconnectuserprofileIdentifier
        {
            get
            {
                return interconnectuserprofileIdentifier;
            }
            set
            {
                interconnectuserprofileIdentifier = value;
            }
        }

        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public UInt64 ObjectId
        {
            get
            {
                return this.AstroObject.objectId;
            }
            set
            {
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
            }
        }

        [DisplayName("Primary Core Access Point Name")]
        [Description("Primary Core Access Point Name")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public AccessPointNameIdentifier PrimarycoreapnIdentifier
        {
            get
            {
                return primarycoreapnIdentifier;
            }
            set
            {
                primarycoreapnIdentifier = value;
            }
        }

        /// <summary>
        /// Setting a new RadioType replaces only the wrapper. AstroObject.radio keeps pointing at
        /// the old inner object until WireUp runs again.
        /// </summary>
        [DisplayName("Radio Type")]
        [Description("Radio Type")]
        [TypeConverter(typeof(ObjectConverter))]
        public RadioType Radio
        {
            get
            {
                return radio;
            }
            set
            {
                radio = value;
            }
        }

        [DisplayName("Radio Capability Profile")]
        [Description("Radio Capability Profile")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public RadioUserCapabilityProfileIdentifier RadiousercapabilityprofileIdentifier
        {
            get
            {
                return radiousercapabilityprofileIdentifier;
            }
            set
            {
                radiousercapabilityprofileIdentifier = value;
            }
        }

        [DisplayName("Radio Site Access Profile")]
        [Description("Radio Site Access Profile")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public IndividualSiteAccessProfileIdentifier RadiousersiteaccessprofileIdentifier
        {
            get
            {
                return radiousersiteaccessprofileIdentifier;
            }
            set
            {
                radiousersiteaccessprofileIdentifier = value;
            }
        }

        /// <summary>
        /// The value is described as seconds but passed through with no unit conversion or range
        /// check.
        /// </summary>
        [DisplayName("Ready Timer (sec)")]
        [Description("Ready Timer (sec)")]
        public int ReadyTimer
        {
            get
            {
                return this.AstroObject.readyTimer;
            }
            set
            {
                this.AstroObject.readyTimer = value;
            }
        }

        [DisplayName("Secure Communication Mode")]
        [Description("Secure Communication Mode")]
        public astro25.ralromex.com.IvdRadioSecureCommunicationMode SecureCommunicationMode
        {
            get
            {
                return this.AstroObject.secureCommunicationMode;
            }
            set
            {
                this.AstroObject.secureCommunicationMode = value;
            }
        }

        [DisplayName("Secure Land to Mobile Start Mode")]
        [Description("Secure Land to Mobile Start Mode")]
        public astro25.ralromex.com.IvdRadioSecureLandMobileStartMode SecureLandMobileStartMode
        {
            get
            {
                return this.AstroObject.secureLandMobileStartMode;
            }
            set
            {
                this.AstroObject.secureLandMobileStartMode = value;
            }
        }

        [DisplayName("Security Group")]
        [Description("Security Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get
            {
                return securitygroupIdentifier;
            }
            set
            {
                securitygroupIdentifier = value;
            }
        }

        [DisplayName("Primary Talkgroup")]
        [Description("Primary Talkgroup")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public TalkgroupIdentifier TalkgroupIdentifier
        {
            get
            {
                return talkgroupIdentifier;
            }
            set
            {
                talkgroupIdentifier = value;
            }
        }

        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        [System.ComponentModel.Browsable(false)]
        public String Timestamp
        {
            get
            {
                return this.AstroObject.timestamp;
            }
            set
            {
                this.AstroObject.timestamp = value;
            }
        }

        /// <summary>
        /// Same as Radio: replacing the wrapper leaves AstroObject.trunkingsubscriber on the old
        /// object until WireUp re-links it.
        /// </summary>
        [DisplayName("Trunking Subscriber Type")]
        [Description("Trunking Subscriber Type")]
        [TypeConverter(typeof(ObjectConverter))]
        public TrunkingSubscriberType Trunkingsubscriber
        {
            get
            {
                return trunkingsubscriber;
            }
            set
            {
                trunkingsubscriber = value;
            }
        }

        [DisplayName("Voice Enabled")]
        [Description("Voice Enabled")]
        public astro25.ralromex.com.IvdRadioVoiceEnabled VoiceEnabled
        {
            get
            {
                return this.AstroObject.voiceEnabled;
            }
            set
            {
                this.AstroObject.voiceEnabled = value;
            }
        }

        /// <summary>
        /// Kept only on the wrapper and null by default, so code reading it must allow for null.
        /// </summary>
        [DisplayName("Radio Billing Info.")]
        [Description("Radio Billing Info.")]
        [Editor(typeof(BillingTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(BillingConverter))]
        public PmiBilling RadioBilling
        {
            get
            {
                return radioBilling;
            }
            set
            {
                radioBilling = value;
            }
        }


        /// <summary>
        /// Field initializers have already built astroObject, radio and trunkingsubscriber when
        /// WireUp runs, so it can link them. Without this call, the record's nested members would
        /// not be the wrappers' inner records.
        /// </summary>
        public IvdRadio()
        {
            WireUp();
        }

        public IvdRadio(astro25.ralromex.com.IvdRadio p)
        {
            // AstroObject is set first, and the next line then dereferences p, so a null p throws
            // NullReferenceException in this constructor.
            this.AstroObject = p;
            // Links in the opposite direction to WireUp: the wrapper adopts the record's existing
            // nested object, so the RadioType from the initializer now wraps p.radio. WireUp is
            // not called on this path, so base.WireUp does not run either.
            this.radio.AstroObject = p.radio;
            this.trunkingsubscriber.AstroObject = p.trunkingsubscriber;
        }

        /// <summary>
        /// Points the record's nested members at the wrappers' inner records after base.WireUp has
        /// run. Calling it again after Radio or Trunkingsubscriber is replaced restores the link.
        /// </summary>
        public override void WireUp()
        {
            base.WireUp();
            // Example: after this line, a field changed through Radio.AstroObject is also seen
            // through AstroObject.radio, because both names refer to one object.
            this.AstroObject.radio = this.radio.AstroObject;
            this.AstroObject.trunkingsubscriber = this.trunkingsubscriber.AstroObject;
        }
    }

    /// <summary>
    /// Wraps a key management facility record. The KMF id, network address, service port, record id
    /// and timestamp pass through, and the security group is kept on the wrapper.
    /// </summary>
    [Serializable()]
    public class KeyManagementFacility : pmiObject
    {
        private astro25.ralromex.com.KeyManagementFacility astroObject = new astro25.ralromex.com.KeyManagementFacility();

        private SecurityGroupIdentifier securitygroupIdentifier;

        private object astroLock = new object();

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.KeyManagementFacility AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return this.astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    this.astroObject = value;
                }
            }
        }

        /// <summary>
        /// No Specified flag is set for kmfId, so 0 passes through like any other value.
        /// </summary>
        [DisplayName("KMF ID")]
        [Description("KMF ID")]
        [CreateOnly(true)]
        public Int32 KmfId
        {
            get
            {
                return this.AstroObject.kmfId;
            }
            set
            {
                this.AstroObject.kmfId = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing here checks that the string is a valid FQDN.
        /// </summary>
        [DisplayName("KMF Network Address (FQDN)")]
        [Description("KMF Network Address (FQDN)")]
        [CreateOnly(true)]
        public String KmfNetworkAddress
        {
            get
            {
                return this.AstroObject.kmfNetworkAddress;
            }
            set
            {
                this.AstroObject.kmfNetworkAddress = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        [System.ComponentModel.Browsable(false)]
        public UInt64 ObjectId
        {
            get
            {
                return this.AstroObject.objectId;
            }
            set
            {
                this.AstroObject.objectId = value;
                // Marks objectId as present for XmlSerializer on every assignment, as in the other
                // wrappers.
                this.AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// Any Int32 reaches the record unchanged, including values outside the TCP port range 0 to
        /// 65535.
        /// </summary>
        [DisplayName("OTEK Service Port Number")]
        [Description("OTEK Service Port Number")]
        public Int32 OtekTcpPort
        {
            get
            {
                return this.AstroObject.otekTcpPort;
            }
            set
            {
                this.AstroObject.otekTcpPort = value;
            }
        }

        [DisplayName("Security Group")]
        [Description("Security Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get
            {
                return securitygroupIdentifier;
            }
            set
            {
                securitygroupIdentifier = value;
            }
        }

        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        [System.ComponentModel.Browsable(false)]
        public String Timestamp
        {
            get
            {
                return this.AstroObject.timestamp;
            }
            set
            {
                this.AstroObject.timestamp = value;
            }
        }

        public KeyManagementFacility()
        {
        }

        /// <summary>
        /// Adopts p as the backing record. The security group identifier starts null.
        /// </summary>
        public KeyManagementFacility(astro25.ralromex.com.KeyManagementFacility p)
        {
            this.AstroObject = p;
        }
    }

    /// <summary>
    /// Unlike the other wrappers, it does not derive from pmiObject and holds no identifier
    /// references. All three values pass through to the record.
    /// </summary>
    [Serializable()]
    public class KeyNumberType
    {
        private astro25.ralromex.com.KeyNumberType astroObject = new astro25.ralromex.com.KeyNumberType();

        private object astroLock = new object();

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.KeyNumberType AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return this.astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    this.astroObject = value;
                }
            }
        }

        [DisplayName("Key Number Alias")]
        [Description("Key Number Alias")]
        public String KeyAlias
        {
            get
            {
                return this.AstroObject.keyAlias;
            }
            set
            {
                this.AstroObject.keyAlias = value;
            }
        }

        /// <summary>
        /// ReadOnly(true) makes the grid show this as uneditable, but code can still assign it
        /// through the setter.
        /// </summary>
        [DisplayName("Key Number ID")]
        [Description("Key Number ID")]
        [System.ComponentModel.ReadOnly(true)]
        public Int32 KeyRefId
        {
            get
            {
                return this.AstroObject.keyRefId;
            }
            set
            {
                this.AstroObject.keyRefId = value;
                // Marks keyRefId as present for XmlSerializer. The getter returns keyRefId without
                // consulting the flag.
                this.AstroObject.keyRefIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        [System.ComponentModel.Browsable(false)]
        public UInt64 ObjectId
        {
            get
            {
                return this.AstroObject.objectId;
            }
            set
            {
                this.AstroObject.objectId = value;
                // Set on every assignment, including 0, so a zero record id is still flagged as
                // present.
                this.AstroObject.objectIdSpecified = true;
            }
        }

        public KeyNumberType()
        {
        }

        /// <summary>
        /// Adopts p as the backing record. A null p makes the later pass-through property reads
        /// throw NullReferenceException.
        /// </summary>
        public KeyNumberType(astro25.ralromex.com.KeyNumberType p)
        {
            this.AstroObject = p;
        }
    }
}
