/*
 * Wraps an astro25.ralromex.com.DataAgencyGroup record with a forwarded alias, ID and timestamp
 * and a security group reference kept only on the wrapper. AstroObject sits behind a per-instance
 * lock that covers only the reference, and the ObjectId setter also raises the record's Specified
 * flag.
 */
namespace pmi.xsd {
    using astro25.ralromex.com;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    public class DataAgencyGroup : pmiObject {
        private object astroLock = new object();
        private astro25.ralromex.com.DataAgencyGroup astroObject = new astro25.ralromex.com.DataAgencyGroup();
        /// <summary>
        /// Hidden from the grid and ignored by XmlSerializer; the record's data is exposed only
        /// through the properties below.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public astro25.ralromex.com.DataAgencyGroup AstroObject {
            get {
                // Lock covers only the reference read; the forwarding properties use fields
                // afterwards.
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
        
        [Description("Alias")]
        [DisplayName("Alias")]
        public System.String Alias {
            get {
                // The @ prefix is C#'s verbatim identifier syntax, so this reaches the record's
                // field named alias.
                return this.AstroObject.@alias;
            }
            set {
                this.AstroObject.@alias = value;
            }
        }
        
        [DisplayName("ID")]
        [Description("ID")]
        [CreateOnly(true)]
        public System.Int32 DataAgencyGroupId {
            get {
                return this.AstroObject.dataAgencyGroupId;
            }
            set {
                this.AstroObject.dataAgencyGroupId = value;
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
                // Set whenever the setter runs, so even an ID of 0 counts as specified.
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
                // Stored only in the wrapper; AstroObject is not updated.
                this.securitygroupIdentifier = value;
            }
        }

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
        
        public DataAgencyGroup() {
        }
        
        /// <summary>
        /// Wraps p by reference; a null p makes every forwarding property throw
        /// NullReferenceException.
        /// </summary>
        public DataAgencyGroup(astro25.ralromex.com.DataAgencyGroup p)
        {
            this.AstroObject = p;
        }
    }
}
