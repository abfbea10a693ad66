/*
 * Wraps astro25.ralromex.com.ConventionalSite for property-grid editing. Site ID, alias, gateway
 * type, colocated-site type, jitter buffer age and timestamp forward to AstroObject. The
 * co-located subsystem location, console site, sub site and RF site references, plus the security
 * group and zone, are kept only in private wrapper fields. The four co-located references, both
 * type fields and the site ID carry CreateOnly. The zone and ObjectId setters are the only ones
 * that also set a Specified flag on the wrapped record.
 */
namespace pmi.xsd {
    using astro25.ralromex.com;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    public class ConventionalSite : pmiObject {
        /// <summary>
        /// Guards only reading and replacing the astroObject reference.
        /// </summary>
        private object astroLock = new object();
        /// <summary>
        /// Fresh record so forwarded properties have a target before any record is passed in.
        /// </summary>
        private astro25.ralromex.com.ConventionalSite astroObject = new astro25.ralromex.com.ConventionalSite();
        [XmlIgnore()]
        [Browsable(false)]
        public astro25.ralromex.com.ConventionalSite AstroObject {
            get {
                // Held only while the reference is read; field access through it happens after
                // release.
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
        /// Stored only on the wrapper; setting it does not write anything into AstroObject.
        /// </summary>
        private C_SubLocationIdentifier c_sublocationIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [CreateOnly(true)]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Co-located Conventional Subsystem Location")]
        [Description("Co-located Conventional Subsystem Location")]
        public C_SubLocationIdentifier C_sublocationIdentifier {
            get {
                return this.c_sublocationIdentifier;
            }
            set {
                this.c_sublocationIdentifier = value;
            }
        }

        /// <summary>
        /// Nothing here links this type to which co-located reference is filled in; all four
        /// references can be set independently of it.
        /// </summary>
        [CreateOnly(true)]
        [DisplayName("Colocated Site Type")]
        [Description("Colocated Site Type")]
        public astro25.ralromex.com.ConventionalSiteColocatedSiteType ColocatedSiteType {
            get {
                return this.AstroObject.colocatedSiteType;
            }
            set {
                this.AstroObject.colocatedSiteType = value;
            }
        }
        
        private ConsoleSiteIdentifier consolesiteIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [Description("Co-located Console Site")]
        [DisplayName("Co-located Console Site")]
        public ConsoleSiteIdentifier ConsolesiteIdentifier {
            get {
                return this.consolesiteIdentifier;
            }
            set {
                this.consolesiteIdentifier = value;
            }
        }
        
        [CreateOnly(true)]
        [Description("Conventional Site ID")]
        [DisplayName("Conventional Site ID")]
        public System.Int32 ConventionalSiteId {
            get {
                return this.AstroObject.conventionalSiteId;
            }
            set {
                this.AstroObject.conventionalSiteId = value;
            }
        }

        /// <summary>
        /// Hidden and XmlIgnore, so the ID travels only inside the wrapped record.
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
                // Set on every assignment, including 0, so the flag and not the value tells an
                // assigned ID from an unset one.
                this.AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in the grid; the setter is still public and writes the
        /// value, in milliseconds by its display name, into the record.
        /// </summary>
        [DisplayName("CCGW Jitter Buffer Aging (msec)")]
        [Description("CCGW Jitter Buffer Aging (msec)")]
        [ReadOnly(true)]
        public System.Int32 JitterBufferingAge {
            get {
                return this.AstroObject.jitterBufferingAge;
            }
            set {
                this.AstroObject.jitterBufferingAge = value;
            }
        }

        private RemoteSiteIdentifier remotesiteIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [Description("Co-located Sub Site")]
        [DisplayName("Co-located Sub Site")]
        public RemoteSiteIdentifier RemotesiteIdentifier {
            get {
                return this.remotesiteIdentifier;
            }
            set {
                this.remotesiteIdentifier = value;
            }
        }
        
        /// <summary>
        /// The field and property are named for a repeater site but typed as
        /// RfTrunkingSiteIdentifier, which is what the grid's editor works with.
        /// </summary>
        private RfTrunkingSiteIdentifier repeatersiteIdentifier;
        [Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [Description("Co-located RF Site")]
        [DisplayName("Co-located RF Site")]
        public RfTrunkingSiteIdentifier RepeatersiteIdentifier {
            get {
                return this.repeatersiteIdentifier;
            }
            set {
                this.repeatersiteIdentifier = value;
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
        
        [Description("Site Alias")]
        [DisplayName("Site Alias")]
        public System.String SiteAlias {
            get {
                return this.AstroObject.siteAlias;
            }
            set {
                this.AstroObject.siteAlias = value;
            }
        }
        
        [CreateOnly(true)]
        [Description("Conventional Gateway Type")]
        [DisplayName("Conventional Gateway Type")]
        public astro25.ralromex.com.ConventionalSiteSiteType SiteType {
            get {
                return this.AstroObject.siteType;
            }
            set {
                this.AstroObject.siteType = value;
            }
        }

        /// <summary>
        /// Hidden from the grid but still written by XmlSerializer, since it is not XmlIgnore.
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
        /// Read-only in the grid and without an Editor, unlike the co-located references.
        /// </summary>
        private ZoneIdentifier zoneIdentifier;
        [Description("Zone")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Zone")]
        [ReadOnly(true)]
        public ZoneIdentifier ZoneIdentifier {
            get {
                return this.zoneIdentifier;
            }
            set {
                this.zoneIdentifier = value;
                // Flags the zone reference as specified on every set, null included; the
                // identifier stays in the local field and the flag is never cleared here.
                this.AstroObject.zoneRefUriSpecified = true;
            }
        }
        
        public ConventionalSite() {
        }
        
        /// <summary>
        /// Keeps a reference to p, so changes made here show in p; a null p makes forwarding
        /// properties throw NullReferenceException.
        /// </summary>
        public ConventionalSite(astro25.ralromex.com.ConventionalSite p)
        {
            this.AstroObject = p;
        }
    }
}
