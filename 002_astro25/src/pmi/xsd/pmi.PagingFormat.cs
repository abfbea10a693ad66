/*
 * Wraps a PagingFormat record for editing and serialization. Alias, id, format type, record type,
 * level deviation, object id and timestamp are forwarded to fields of AstroObject. The tone group
 * sequence, the tone timing list and the security group reference live only in this wrapper's
 * fields. Building from an existing record swaps AstroObject and leaves both lists empty, so their
 * entries must be filled in by the caller.
 */
namespace pmi.xsd {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable()]
    public class PagingFormat : pmiObject {
        /// <summary>
        /// Guards only reading or replacing the astroObject reference, not the field accesses made
        /// through it.
        /// </summary>
        private object astroLock = new object();

        private astro25.ralromex.com.PagingFormat astroObject = new astro25.ralromex.com.PagingFormat ();

        /// <summary>
        /// Starts empty; the getter hands out the live list of sequence entries, and the setter
        /// accepts any list, null included.
        /// </summary>
        private List<PageToneGroupInSequenceType> pagetonegroupinsequenceList = new List<PageToneGroupInSequenceType> ();

        /// <summary>
        /// Starts empty and is handled the same way as the tone group sequence list, independently
        /// of it.
        /// </summary>
        private List<PagingToneTimingType> pagingtonetimingList = new List<PagingToneTimingType> ();

        private SecurityGroupIdentifier securitygroupIdentifier;

        public PagingFormat () {
        }

        public PagingFormat (astro25.ralromex.com.PagingFormat p) {
            // Stores p as is; a null p makes every forwarding property throw
            // NullReferenceException.
            this.AstroObject = p;
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new astro25.ralromex.com.PagingFormat AstroObject {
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

        [ReadOnly(true)]
        [Description("Paging Format Type")]
        [DisplayName("Paging Format Type")]
        public astro25.ralromex.com.PagingFormatFormatType FormatType {
            get {
                return this.AstroObject.formatType;
            }
            set {
                this.AstroObject.formatType = value;
            }
        }

        [Description("Level Deviation from Voice (dB)")]
        [DisplayName("Level Deviation from Voice (dB)")]
        public double LevelDeviation {
            // Stored in the record as a double, with no Specified flag and no range check here, so
            // negative or fractional dB values pass through unchanged.
            get {
                return this.AstroObject.levelDeviation;
            }
            set {
                this.AstroObject.levelDeviation = value;
            }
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

        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ListConverter))]
        [DisplayName("Tone Group")]
        [Description("Tone Group")]
        public List<PageToneGroupInSequenceType> PagetonegroupinsequenceList {
            get {
                return this.pagetonegroupinsequenceList;
            }
            set {
                this.pagetonegroupinsequenceList = value;
            }
        }

        [DisplayName("Paging Format Alias")]
        [Description("Paging Format Alias")]
        public string PagingFormatAlias {
            get {
                return this.AstroObject.pagingFormatAlias;
            }
            set {
                this.AstroObject.pagingFormatAlias = value;
            }
        }

        [CreateOnly(true)]
        [Description("Paging Format ID")]
        [DisplayName("Paging Format ID")]
        public int PagingFormatId {
            get {
                return this.AstroObject.pagingFormatId;
            }
            set {
                this.AstroObject.pagingFormatId = value;
            }
        }

        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ListConverter))]
        [DisplayName("Tone Timing")]
        [Description("Tone Timing")]
        public List<PagingToneTimingType> PagingtonetimingList {
            get {
                return this.pagingtonetimingList;
            }
            set {
                this.pagingtonetimingList = value;
            }
        }

        [ReadOnly(true)]
        [Description("Record Type")]
        [DisplayName("Record Type")]
        public astro25.ralromex.com.PagingFormatRecordType RecordType {
            get {
                return this.AstroObject.recordType;
            }
            set {
                this.AstroObject.recordType = value;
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

        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        [Browsable(false)]
        public string Timestamp {
            get {
                return this.AstroObject.timestamp;
            }
            set {
                this.AstroObject.timestamp = value;
            }
        }
    }
}
