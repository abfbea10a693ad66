/*
 * Wraps an astro25.ralromex.com.DataSteeringProfile record so a profile's alias and ID can be
 * edited in a property grid. The alias, ID, timestamp and ObjectId forward to AstroObject, and the
 * ObjectId setter also raises the record's Specified flag. The security group reference is held
 * only in a wrapper field.
 */
namespace pmi.xsd {
    using astro25.ralromex.com;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    public class DataSteeringProfile : pmiObject {
        /// <summary>
        /// Per-instance lock that guards only the astroObject reference, not the record's fields.
        /// </summary>
        private object astroLock = new object();
        /// <summary>
        /// Fresh record so the forwarding properties work with the parameterless constructor.
        /// </summary>
        private astro25.ralromex.com.DataSteeringProfile astroObject = new astro25.ralromex.com.DataSteeringProfile();
        [XmlIgnore()]
        [Browsable(false)]
        public astro25.ralromex.com.DataSteeringProfile AstroObject {
            get {
                // Released once the reference is returned, so field reads and writes happen
                // outside it.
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
                // Raised on every set, so an ID of 0 still counts as assigned.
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
                // Kept on the wrapper only; nothing is written into AstroObject.
                this.securitygroupIdentifier = value;
            }
        }
        
        [Description("Data Steering Profile Alias")]
        [DisplayName("Data Steering Profile Alias")]
        public System.String SteeringProfileAlias {
            get {
                return this.AstroObject.steeringProfileAlias;
            }
            set {
                this.AstroObject.steeringProfileAlias = value;
            }
        }
        
        /// <summary>
        /// An Int32 forwarded as is; the record's default is returned until it is assigned.
        /// </summary>
        [Description("Data Steering Profile ID")]
        [DisplayName("Data Steering Profile ID")]
        [CreateOnly(true)]
        public System.Int32 SteeringProfileId {
            get {
                return this.AstroObject.steeringProfileId;
            }
            set {
                this.AstroObject.steeringProfileId = value;
            }
        }

        /// <summary>
        /// Hidden from the grid, yet not XmlIgnore, so XmlSerializer still writes it with the
        /// wrapper.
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
        
        public DataSteeringProfile() {
        }
        
        /// <summary>
        /// Keeps p by reference, so edits change p directly; passing null makes every forwarding
        /// property throw NullReferenceException.
        /// </summary>
        public DataSteeringProfile(astro25.ralromex.com.DataSteeringProfile p)
        {
            this.AstroObject = p;
        }
    }
}
