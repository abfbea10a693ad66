/*
 * Wraps an astro25.ralromex.com.ConvVoiceUnit record in the same way as the other wrappers.
 * Aliases, IDs and the ID-type choice forward to AstroObject, while the channel group, message
 * set, security group and status set references are held only in private wrapper fields. The
 * numeric IDs are nullable and the hex IDs are strings. No code here ties InternalUnitId,
 * InternalUnitIdAsHex, ConventionalUnitId and UnlimitedMdcUnitId to each other or to
 * ConventionalUnitIdSpaceSelection. Only the ObjectId setter raises a Specified flag on the
 * record.
 */
namespace pmi.xsd {
    using astro25.ralromex.com;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    public class ConvVoiceUnit : pmiObject {
        /// <summary>
        /// Guards only reading and replacing the astroObject reference, not the record's fields.
        /// </summary>
        private object astroLock = new object();
        /// <summary>
        /// Fresh record so the forwarding properties work before any record is assigned.
        /// </summary>
        private astro25.ralromex.com.ConvVoiceUnit astroObject = new astro25.ralromex.com.ConvVoiceUnit();
        [XmlIgnore()]
        [Browsable(false)]
        public astro25.ralromex.com.ConvVoiceUnit AstroObject {
            get {
                // Released once the reference is returned; the forwarding properties then use the
                // record's fields outside the lock.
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
        /// Unlike the channel group on ConvVoiceAndDataUnit, this one is editable through
        /// EllipsisTypeEditor, carries CreateOnly, and its setter raises no Specified flag on the
        /// record.
        /// </summary>
        private ConventionalChannelGroupIdentifier conventionalchannelgroupIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Channel Group")]
        [DisplayName("Channel Group")]
        [CreateOnly(true)]
        public ConventionalChannelGroupIdentifier ConventionalchannelgroupIdentifier {
            get {
                return this.conventionalchannelgroupIdentifier;
            }
            set {
                this.conventionalchannelgroupIdentifier = value;
            }
        }
        
        [DisplayName("Conventional Unit Alias")]
        [Description("Conventional Unit Alias")]
        public System.String ConventionalUnitAlias {
            get {
                return this.AstroObject.conventionalUnitAlias;
            }
            set {
                this.AstroObject.conventionalUnitAlias = value;
            }
        }
        
        [DisplayName("Limited MDC or Non-MDC Conventional Unit ID (Integer)")]
        [Description("Limited MDC or Non-MDC Conventional Unit ID (Integer)")]
        [CreateOnly(true)]
        public System.Nullable<System.Int32> ConventionalUnitId {
            get {
                return this.AstroObject.conventionalUnitId;
            }
            set {
                this.AstroObject.conventionalUnitId = value;
            }
        }
        
        [Description("Conventional Unit ID Type")]
        [DisplayName("Conventional Unit ID Type")]
        [CreateOnly(true)]
        public astro25.ralromex.com.ConvVoiceUnitConventionalUnitIdSpaceSelection ConventionalUnitIdSpaceSelection {
            get {
                return this.AstroObject.conventionalUnitIdSpaceSelection;
            }
            set {
                this.AstroObject.conventionalUnitIdSpaceSelection = value;
            }
        }
        
        /// <summary>
        /// Stored independently of InternalUnitIdAsHex: setting this to 255 leaves the hex property
        /// unchanged rather than making it "FF".
        /// </summary>
        [Description("ID")]
        [DisplayName("ID")]
        [CreateOnly(true)]
        public System.Nullable<System.Int32> InternalUnitId {
            get {
                return this.AstroObject.internalUnitId;
            }
            set {
                this.AstroObject.internalUnitId = value;
            }
        }
        
        /// <summary>
        /// A free string forwarded as is, with no hex parsing or format check here.
        /// </summary>
        [Description("ID (Hex)")]
        [DisplayName("ID (Hex)")]
        [CreateOnly(true)]
        public System.String InternalUnitIdAsHex {
            get {
                return this.AstroObject.internalUnitIdAsHex;
            }
            set {
                this.AstroObject.internalUnitIdAsHex = value;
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
                // Raises the Specified flag even for 0, so the flag rather than the value shows
                // whether an ID was assigned.
                this.AstroObject.objectIdSpecified = true;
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
        /// Hidden from the grid, but not XmlIgnore, so XmlSerializer still writes it.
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
        /// Kept as a string and forwarded without validation, separate from the numeric
        /// ConventionalUnitId.
        /// </summary>
        [DisplayName("Full MDC Conventional Unit ID (hex)")]
        [Description("Full MDC Conventional Unit ID (hex)")]
        [CreateOnly(true)]
        public System.String UnlimitedMdcUnitId {
            get {
                return this.AstroObject.unlimitedMdcUnitId;
            }
            set {
                this.AstroObject.unlimitedMdcUnitId = value;
            }
        }
        
        public ConvVoiceUnit() {
        }
        
        /// <summary>
        /// Holds p by reference, so edits here change p; a null p makes every forwarding property
        /// throw NullReferenceException.
        /// </summary>
        public ConvVoiceUnit(astro25.ralromex.com.ConvVoiceUnit p)
        {
            this.AstroObject = p;
        }
    }
}
