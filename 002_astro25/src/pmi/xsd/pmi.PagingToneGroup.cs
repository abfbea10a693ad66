/*
 * Wraps a PagingToneGroup record for editing and serialization. Alias, id, format type, record
 * type, object id and timestamp are forwarded to AstroObject, and format and record type appear
 * read-only in the property grid. The list of paging tones and the security group reference are
 * held only in this wrapper's fields. Building from an existing record swaps AstroObject and
 * leaves the tone list empty.
 */
namespace pmi.xsd {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable()]
    public class PagingToneGroup : pmiObject {
        /// <summary>
        /// Guards only reading or replacing the astroObject reference.
        /// </summary>
        private object astroLock = new object();

        private astro25.ralromex.com.PagingToneGroup astroObject = new astro25.ralromex.com.PagingToneGroup ();

        /// <summary>
        /// Starts empty; the getter returns the live list, and the setter accepts any list, null
        /// included.
        /// </summary>
        private List<PagingToneType> pagingtoneList = new List<PagingToneType> ();

        private SecurityGroupIdentifier securitygroupIdentifier;

        public PagingToneGroup () {
        }

        public PagingToneGroup (astro25.ralromex.com.PagingToneGroup p) {
            // Stores p as is; a null p makes every forwarding property throw
            // NullReferenceException.
            this.AstroObject = p;
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new astro25.ralromex.com.PagingToneGroup AstroObject {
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
        public astro25.ralromex.com.PagingToneGroupFormatType FormatType {
            get {
                return this.AstroObject.formatType;
            }
            set {
                this.AstroObject.formatType = value;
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
        [DisplayName("Paging Tone")]
        [Description("Paging Tone")]
        public List<PagingToneType> PagingtoneList {
            get {
                return this.pagingtoneList;
            }
            set {
                this.pagingtoneList = value;
            }
        }

        [ReadOnly(true)]
        [Description("Record Type")]
        [DisplayName("Record Type")]
        public astro25.ralromex.com.PagingToneGroupRecordType RecordType {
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

        [Description("Tone Group Alias")]
        [DisplayName("Tone Group Alias")]
        public string ToneGroupAlias {
            get {
                return this.AstroObject.toneGroupAlias;
            }
            set {
                this.AstroObject.toneGroupAlias = value;
            }
        }

        [CreateOnly(true)]
        [Description("Tone Group ID")]
        [DisplayName("Tone Group ID")]
        public int ToneGroupId {
            get {
                return this.AstroObject.toneGroupId;
            }
            set {
                this.AstroObject.toneGroupId = value;
            }
        }
    }
}
