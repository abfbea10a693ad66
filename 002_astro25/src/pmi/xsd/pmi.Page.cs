/*
 * Wraps a Page record for editing in a property grid and for serialization. Alias, page id, paging
 * code, paging format, resource type, object id and timestamp are forwarded to fields of
 * AstroObject. The console private call resource, frequency, security group and group references
 * live only in this wrapper's fields and start out null. There is no nested wrapper and no WireUp
 * override, so building from an existing record is a plain swap of AstroObject.
 */
namespace pmi.xsd {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Xml.Serialization;

    [Serializable()]
    public class Page : pmiObject {
        /// <summary>
        /// Guards only reading or replacing the astroObject reference, not the field accesses made
        /// through it by the properties below.
        /// </summary>
        private object astroLock = new object();

        /// <summary>
        /// A new empty record for the default constructor; the copying constructor replaces it
        /// rather than filling it.
        /// </summary>
        private astro25.ralromex.com.Page astroObject = new astro25.ralromex.com.Page ();

        private ConsolePrivateCallResourceIdentifier consoleprivatecallresourceIdentifier;

        private FrequencyIdentifier frequencyIdentifier;

        private SecurityGroupIdentifier securitygroupIdentifier;

        private GroupIdentifier subscribergrpIdentifier;

        public Page () {
        }

        /// <summary>
        /// Stores p as is; a null p is accepted here, but every forwarding property then throws
        /// NullReferenceException.
        /// </summary>
        public Page (astro25.ralromex.com.Page p) {
            this.AstroObject = p;
        }

        [Browsable(false)]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [XmlIgnore()]
        public ulong ObjectId {
            get {
                return this.AstroObject.objectId;
            }
            set {
                // Setting the id also raises objectIdSpecified so XmlSerializer writes objectId;
                // reading leaves the flag unchanged.
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Description("Console Private Call Resource")]
        [DisplayName("Console Private Call Resource")]
        public ConsolePrivateCallResourceIdentifier ConsoleprivatecallresourceIdentifier {
            get {
                return this.consoleprivatecallresourceIdentifier;
            }
            set {
                this.consoleprivatecallresourceIdentifier = value;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Conventional Channel Frequency")]
        [Description("Conventional Channel Frequency")]
        public FrequencyIdentifier FrequencyIdentifier {
            get {
                return this.frequencyIdentifier;
            }
            set {
                this.frequencyIdentifier = value;
            }
        }

        [DisplayName("Page Alias")]
        [Description("Page Alias")]
        public string PageAlias {
            get {
                return this.AstroObject.pageAlias;
            }
            set {
                this.AstroObject.pageAlias = value;
            }
        }

        [CreateOnly(true)]
        [Description("Page ID")]
        [DisplayName("Page ID")]
        public int PageId {
            // Forwarded to the record; unlike ObjectId, setting it raises no Specified flag.
            get {
                return this.AstroObject.pageId;
            }
            set {
                this.AstroObject.pageId = value;
            }
        }

        [Description("Paging Code")]
        [DisplayName("Paging Code")]
        public string PagingCode {
            get {
                return this.AstroObject.pagingCode;
            }
            set {
                this.AstroObject.pagingCode = value;
            }
        }

        [DisplayName("Paging Format")]
        [Description("Paging Format")]
        public astro25.ralromex.com.PagePagingFormatType PagingFormatType {
            get {
                return this.AstroObject.pagingFormatType;
            }
            set {
                this.AstroObject.pagingFormatType = value;
            }
        }

        [DisplayName("Resource Type")]
        [Description("Resource Type")]
        public astro25.ralromex.com.PageResourceType ResourceType {
            get {
                return this.AstroObject.resourceType;
            }
            set {
                this.AstroObject.resourceType = value;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Security Group")]
        [Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier {
            get {
                return this.securitygroupIdentifier;
            }
            set {
                this.securitygroupIdentifier = value;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Group")]
        [Description("Group")]
        public GroupIdentifier SubscribergrpIdentifier {
            get {
                return this.subscribergrpIdentifier;
            }
            set {
                this.subscribergrpIdentifier = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid but, lacking XmlIgnore, still written when this wrapper is
        /// XML-serialized.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        public string Timestamp {
            get {
                return this.AstroObject.timestamp;
            }
            set {
                this.AstroObject.timestamp = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new astro25.ralromex.com.Page AstroObject {
            get {
                lock (this.astroLock) {
                    return this.astroObject;
                }
            }
            set {
                lock (this.astroLock) {
                    this.astroObject = value;
                }
            }
        }
    }
}
