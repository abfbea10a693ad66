/*
 * Wraps a PageGroup record for editing and serialization. Alias, group id, object id and timestamp
 * are forwarded to AstroObject. The list of page memberships and the security group reference are
 * held only in this wrapper's fields. Building from an existing record swaps AstroObject and
 * leaves the list empty.
 */
namespace pmi.xsd {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable()]
    public class PageGroup : pmiObject {
        /// <summary>
        /// Guards only reading or replacing the astroObject reference.
        /// </summary>
        private object astroLock = new object();

        private astro25.ralromex.com.PageGroup astroObject = new astro25.ralromex.com.PageGroup ();

        /// <summary>
        /// Starts empty; the getter hands out the live list for callers to change in place, and the
        /// setter accepts any list, null included.
        /// </summary>
        private List<PagesInPageGroupType> pagesinpagegroupList = new List<PagesInPageGroupType> ();

        private SecurityGroupIdentifier securitygroupIdentifier;

        public PageGroup () {
        }

        public PageGroup (astro25.ralromex.com.PageGroup p) {
            // Stores p as is, leaving the membership list empty.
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

        [Description("Group Alias")]
        [DisplayName("Group Alias")]
        public string PageGroupAlias {
            get {
                return this.AstroObject.pageGroupAlias;
            }
            set {
                this.AstroObject.pageGroupAlias = value;
            }
        }

        [CreateOnly(true)]
        [Description("Group ID")]
        [DisplayName("Group ID")]
        public int PageGroupId {
            // Forwarded to the record; unlike ObjectId, setting it raises no Specified flag.
            get {
                return this.AstroObject.pageGroupId;
            }
            set {
                this.AstroObject.pageGroupId = value;
            }
        }

        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ListConverter))]
        [Description("Pages In Group")]
        [DisplayName("Pages In Group")]
        public List<PagesInPageGroupType> PagesinpagegroupList {
            get {
                return this.pagesinpagegroupList;
            }
            set {
                this.pagesinpagegroupList = value;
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

        [Browsable(false)]
        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        public string Timestamp {
            // Hidden from the property grid but still written when this wrapper is XML-serialized,
            // since it lacks XmlIgnore.
            get {
                return this.AstroObject.timestamp;
            }
            set {
                this.AstroObject.timestamp = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new astro25.ralromex.com.PageGroup AstroObject {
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
