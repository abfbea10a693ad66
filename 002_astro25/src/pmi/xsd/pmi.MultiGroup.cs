/*
 * Wraps a MultiGroup record so it can be edited in a property grid and serialized.
 * Interrupt-or-wait mode, object id and timestamp are read and written straight through
 * AstroObject. The capability profiles, site access profile, security group and talkgroup
 * references are kept only in this wrapper's own fields. The nested Group wrapper and the record's
 * group member are linked both ways: the default constructor runs WireUp to push the wrapper's
 * group object into the record, and the copying constructor hands the record's existing group to
 * the wrapper.
 */
namespace pmi.xsd {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable()]
    public class MultiGroup : pmiObject {
        /// <summary>
        /// Guards only reading or replacing the astroObject reference; the forwarding properties
        /// below touch the returned record's fields after the lock is released.
        /// </summary>
        private object astroLock = new object();

        /// <summary>
        /// A fresh empty record, so a default-constructed wrapper is usable at once; the copying
        /// constructor discards it in favour of the supplied record.
        /// </summary>
        private astro25.ralromex.com.MultiGroup astroObject = new astro25.ralromex.com.MultiGroup ();

        private ConsoleGroupCapabilityProfileIdentifier consolegroupcapabilityprofileIdentifier;

        /// <summary>
        /// Created eagerly because both constructors dereference it: the default one through
        /// WireUp, the other to give it p.group.
        /// </summary>
        private GroupType group = new GroupType ();

        private GroupCapabilityProfileIdentifier groupcapabilityprofileIdentifier;

        private GroupSiteAccessProfileIdentifier groupsiteaccessprofileIdentifier;

        private SecurityGroupIdentifier securitygroupIdentifier;

        private List<TalkgroupIdentifier> talkgroupList = new List<TalkgroupIdentifier> ();

        public MultiGroup () {
            // Makes the new record and the group wrapper share one group object.
            this.WireUp ();
        }

        /// <summary>
        /// Adopts an existing record without calling WireUp and points the group wrapper at p.group
        /// instead; a null p throws at p.group.
        /// </summary>
        public MultiGroup (astro25.ralromex.com.MultiGroup p) {
            this.AstroObject = p;
            this.group.AstroObject = p.group;
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new astro25.ralromex.com.MultiGroup AstroObject {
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

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Console Group Capabilities Profile")]
        [Description("Console Group Capabilities Profile")]
        public ConsoleGroupCapabilityProfileIdentifier ConsolegroupcapabilityprofileIdentifier {
            get {
                return this.consolegroupcapabilityprofileIdentifier;
            }
            set {
                this.consolegroupcapabilityprofileIdentifier = value;
            }
        }

        [TypeConverter(typeof(ObjectConverter))]
        [DisplayName("Group Type")]
        [Description("Group Type")]
        public GroupType Group {
            get {
                return this.group;
            }
            // Replacing the wrapper leaves AstroObject.group pointing at the old group's record
            // until WireUp runs again.
            set {
                this.group = value;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("TG/MG Capabilities Profile")]
        [Description("TG/MG Capabilities Profile")]
        public GroupCapabilityProfileIdentifier GroupcapabilityprofileIdentifier {
            get {
                return this.groupcapabilityprofileIdentifier;
            }
            set {
                this.groupcapabilityprofileIdentifier = value;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("TG/MG Site Access Profile")]
        [Description("TG/MG Site Access Profile")]
        public GroupSiteAccessProfileIdentifier GroupsiteaccessprofileIdentifier {
            get {
                return this.groupsiteaccessprofileIdentifier;
            }
            set {
                this.groupsiteaccessprofileIdentifier = value;
            }
        }

        [Description("Interrupt or Wait Mode")]
        [DisplayName("Interrupt or Wait Mode")]
        public astro25.ralromex.com.MultiGroupInterruptOrWaitMode InterruptOrWaitMode {
            get {
                return this.AstroObject.interruptOrWaitMode;
            }
            set {
                this.AstroObject.interruptOrWaitMode = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore()]
        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        public ulong ObjectId {
            get {
                return this.AstroObject.objectId;
            }
            set {
                // Setting the id also raises objectIdSpecified, which XmlSerializer checks before
                // writing objectId; reading leaves the flag as it is, and nothing here clears it.
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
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

        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ListConverter))]
        [DisplayName("Talkgroup")]
        [Description("Talkgroup")]
        public List<TalkgroupIdentifier> TalkgroupList {
            get {
                return this.talkgroupList;
            }
            set {
                this.talkgroupList = value;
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

        /// <summary>
        /// Runs the base wiring first, then stores the group wrapper's record in this record's
        /// group member; run it again after Group or AstroObject is replaced.
        /// </summary>
        public override void WireUp () {
            base.WireUp ();
            this.AstroObject.group = this.group.AstroObject;
        }
    }
}
