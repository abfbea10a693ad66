/*
 * Wraps an astro25.ralromex.com.ConvVoiceAndDataUnit record so it can be shown and edited through
 * attribute-driven property display. Scalar, string and enum properties read and write straight
 * through AstroObject, so they change the wrapped record itself. The identifier-typed references
 * (access point name, data key, channel group, manual registration channel, key management
 * facility, message set, security group, status set) are kept only in private fields of the
 * wrapper. Two setters, ObjectId and ConventionalchannelgroupIdentifier, also raise a Specified
 * flag on the wrapped record. Replacing AstroObject after construction swaps every forwarded value
 * at once but leaves the local identifier fields as they were.
 */
namespace pmi.xsd {
    using astro25.ralromex.com;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    public class ConvVoiceAndDataUnit : pmiObject {
        /// <summary>
        /// Per-instance lock object, so separate wrappers never contend with each other; it guards
        /// only reading and replacing the astroObject reference.
        /// </summary>
        private object astroLock = new object();
        /// <summary>
        /// Starts as a fresh record so the forwarding properties work on a wrapper built with the
        /// parameterless constructor; until they are assigned, they return whatever defaults that
        /// record type gives.
        /// </summary>
        private astro25.ralromex.com.ConvVoiceAndDataUnit astroObject = new astro25.ralromex.com.ConvVoiceAndDataUnit();
        /// <summary>
        /// XmlIgnore keeps the raw record out of the wrapper's XML and Browsable(false) hides it
        /// from the property grid, so the record's contents reach both only through the forwarding
        /// properties below.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public astro25.ralromex.com.ConvVoiceAndDataUnit AstroObject {
            get {
                // The lock is released as soon as the reference is returned, so the forwarding
                // getters and setters below touch the record's fields outside it; only the
                // reference swap is serialized, not the field updates.
                lock(astroLock)
                {
                    return astroObject;
                }
            }
            set {
                lock(astroLock)
                {
                    astroObject = value;
                }
            }
        }
        
        /// <summary>
        /// Held only on the wrapper: the setter stores the value in this field and leaves
        /// AstroObject untouched, as do the other identifier properties except the channel group.
        /// </summary>
        private AccessPointNameIdentifier accesspointnameIdentifier;
        /// <summary>
        /// The Editor attribute makes the property grid edit this value through EllipsisTypeEditor,
        /// and the TypeConverter attribute sets how the grid converts and shows it; the other
        /// identifier properties that carry both attributes follow the same pattern.
        /// </summary>
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Access Point Name")]
        [DisplayName("Access Point Name")]
        public AccessPointNameIdentifier AccesspointnameIdentifier {
            get {
                return this.accesspointnameIdentifier;
            }
            set {
                this.accesspointnameIdentifier = value;
            }
        }
        
        private CommonReferenceKeyIdentifier commonreferencekeyIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Data CKR")]
        [DisplayName("Data CKR")]
        public CommonReferenceKeyIdentifier CommonreferencekeyIdentifier {
            get {
                return this.commonreferencekeyIdentifier;
            }
            set {
                this.commonreferencekeyIdentifier = value;
            }
        }
        
        /// <summary>
        /// Unlike the other identifier properties, this one has no Editor and is marked
        /// ReadOnly(true), so the grid shows it without offering an edit.
        /// </summary>
        private ConventionalChannelGroupIdentifier conventionalchannelgroupIdentifier;
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Channel Group")]
        [DisplayName("Channel Group")]
        [ReadOnly(true)]
        public ConventionalChannelGroupIdentifier ConventionalchannelgroupIdentifier {
            get {
                return this.conventionalchannelgroupIdentifier;
            }
            set {
                this.conventionalchannelgroupIdentifier = value;
                // Sets the group's Specified flag on the wrapped record every time this setter
                // runs, including when value is null, while the identifier itself stays only in
                // the local field; nothing here clears the flag again.
                this.AstroObject.conventionalchannelgroupRefUriSpecified = true;
            }
        }
        
        private ConventionalChannelIdentifier conventionalchannelIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Manual Registration Channel")]
        [DisplayName("Manual Registration Channel")]
        public ConventionalChannelIdentifier ConventionalchannelIdentifier {
            get {
                return this.conventionalchannelIdentifier;
            }
            set {
                this.conventionalchannelIdentifier = value;
            }
        }
        
        [Description("Conventional Unit Alias")]
        [DisplayName("Conventional Unit Alias")]
        public System.String ConventionalUnitAlias {
            get {
                return this.AstroObject.conventionalUnitAlias;
            }
            set {
                this.AstroObject.conventionalUnitAlias = value;
            }
        }
        
        /// <summary>
        /// A plain Int32 forwarded to the record, so it always holds a number; with a fresh record
        /// and no assignment the getter returns that record's default.
        /// </summary>
        [CreateOnly(true)]
        [Description("Conventional Unit ID (integer)")]
        [DisplayName("Conventional Unit ID (integer)")]
        public System.Int32 ConventionalUnitId {
            get {
                return this.AstroObject.conventionalUnitId;
            }
            set {
                this.AstroObject.conventionalUnitId = value;
            }
        }
        
        /// <summary>
        /// Enum-typed settings such as this one pass the value straight to the record with no range
        /// check, so any value of the enum type is stored as given.
        /// </summary>
        [Description("ICMP Notifications")]
        [DisplayName("ICMP Notifications")]
        public astro25.ralromex.com.ConvVoiceAndDataUnitIcmpNotifications IcmpNotifications {
            get {
                return this.AstroObject.icmpNotifications;
            }
            set {
                this.AstroObject.icmpNotifications = value;
            }
        }

        [Description("Inbound Encryption Mode")]
        [DisplayName("Inbound Encryption Mode")]
        public astro25.ralromex.com.ConvVoiceAndDataUnitInboundEncryptionMode InboundEncryptionMode {
            get {
                return this.AstroObject.inboundEncryptionMode;
            }
            set {
                this.AstroObject.inboundEncryptionMode = value;
            }
        }

        [Description("IP Type")]
        [DisplayName("IP Type")]
        public astro25.ralromex.com.ConvVoiceAndDataUnitIpType IpType {
            get {
                return this.AstroObject.ipType;
            }
            set {
                this.AstroObject.ipType = value;
            }
        }

        private KeyManagementFacilityIdentifier keymanagementfacilityIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Key Management Facility")]
        [DisplayName("Key Management Facility")]
        public KeyManagementFacilityIdentifier KeymanagementfacilityIdentifier {
            get {
                return this.keymanagementfacilityIdentifier;
            }
            set {
                this.keymanagementfacilityIdentifier = value;
            }
        }
        
        private MessageSetIdentifier messagesetIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Message Set")]
        [DisplayName("Message Set")]
        public MessageSetIdentifier MessagesetIdentifier {
            get {
                return this.messagesetIdentifier;
            }
            set {
                this.messagesetIdentifier = value;
            }
        }

        /// <summary>
        /// Hidden from the grid and ignored by XmlSerializer on the wrapper; the value lives only
        /// in the wrapped record.
        /// </summary>
        [Browsable(false)]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [XmlIgnore()]
        public System.UInt64 ObjectId {
            get {
                return this.AstroObject.objectId;
            }
            set {
                this.AstroObject.objectId = value;
                // Marks objectId as present whenever the setter runs, so assigning 0 still raises
                // the flag: a zero ID and an ID never set are told apart by the flag, not by the
                // value.
                this.AstroObject.objectIdSpecified = true;
            }
        }

        [Description("OTAR Service")]
        [DisplayName("OTAR Service")]
        public astro25.ralromex.com.ConvVoiceAndDataUnitOtar Otar {
            get {
                return this.AstroObject.otar;
            }
            set {
                this.AstroObject.otar = value;
            }
        }

        [Description("Outbound Encryption Mode")]
        [DisplayName("Outbound Encryption Mode")]
        public astro25.ralromex.com.ConvVoiceAndDataUnitOutboundEncryptionMode OutboundEncryptionMode {
            get {
                return this.AstroObject.outboundEncryptionMode;
            }
            set {
                this.AstroObject.outboundEncryptionMode = value;
            }
        }

        [Description("Registration Type")]
        [DisplayName("Registration Type")]
        public astro25.ralromex.com.ConvVoiceAndDataUnitRegistrationType RegistrationType {
            get {
                return this.AstroObject.registrationType;
            }
            set {
                this.AstroObject.registrationType = value;
            }
        }

        [Description("Scan Mode")]
        [DisplayName("Scan Mode")]
        public astro25.ralromex.com.ConvVoiceAndDataUnitScan Scan {
            get {
                return this.AstroObject.scan;
            }
            set {
                this.AstroObject.scan = value;
            }
        }
        
        private SecurityGroupIdentifier securitygroupIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Security Group")]
        [DisplayName("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier {
            get {
                return this.securitygroupIdentifier;
            }
            set {
                this.securitygroupIdentifier = value;
            }
        }
        
        /// <summary>
        /// Forwarded as a plain string; nothing here checks that it is a well-formed address.
        /// </summary>
        [Description("IP Address")]
        [DisplayName("IP Address")]
        public System.String StaticIpAddress {
            get {
                return this.AstroObject.staticIpAddress;
            }
            set {
                this.AstroObject.staticIpAddress = value;
            }
        }
        
        private StatusSetIdentifier statussetIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Status Set")]
        [DisplayName("Status Set")]
        public StatusSetIdentifier StatussetIdentifier {
            get {
                return this.statussetIdentifier;
            }
            set {
                this.statussetIdentifier = value;
            }
        }

        /// <summary>
        /// Hidden from the grid but not XmlIgnore, so as a public read/write property it is still
        /// written when the wrapper is serialized with XmlSerializer.
        /// </summary>
        [Browsable(false)]
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        public System.String Timestamp {
            get {
                return this.AstroObject.timestamp;
            }
            set {
                this.AstroObject.timestamp = value;
            }
        }
        
        /// <summary>
        /// Leaves the fresh record from the field initializer in place and every identifier field
        /// null.
        /// </summary>
        public ConvVoiceAndDataUnit() {
        }
        
        /// <summary>
        /// Wraps p itself rather than a copy, so edits through this wrapper change p; if p is null,
        /// every forwarding property throws NullReferenceException until another record is
        /// assigned.
        /// </summary>
        public ConvVoiceAndDataUnit(astro25.ralromex.com.ConvVoiceAndDataUnit p)
        {
            this.AstroObject = p;
        }
    }
}
