/*
 * Wraps one entry of a tone group sequence. The order and record type are forwarded to AstroObject
 * and shown read-only in the property grid, while the paging tone group reference stays in a
 * wrapper field. It does not derive from pmiObject, so AstroObject here is an ordinary property
 * that hides no base member, and there is no WireUp.
 */
namespace pmi.xsd {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Xml.Serialization;

    [Serializable()]
    public class PageToneGroupInSequenceType {
        private object astroLock = new object();

        private astro25.ralromex.com.PageToneGroupInSequenceType astroObject = new astro25.ralromex.com.PageToneGroupInSequenceType ();

        private PagingToneGroupIdentifier pagingtonegroupIdentifier;

        public PageToneGroupInSequenceType () {
        }

        public PageToneGroupInSequenceType (astro25.ralromex.com.PageToneGroupInSequenceType p) {
            // Stores p as is; a null p makes every forwarding property throw
            // NullReferenceException.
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
                // Setting the id also raises objectIdSpecified, so XmlSerializer writes objectId;
                // reading leaves the flag unchanged.
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
            }
        }

        [ReadOnly(true)]
        [Description("Tone Group Order")]
        [DisplayName("Tone Group Order")]
        public string PageToneGroupOrder {
            get {
                return this.AstroObject.pageToneGroupOrder;
            }
            set {
                this.AstroObject.pageToneGroupOrder = value;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Paging Tone Group Configuration")]
        [Description("Paging Tone Group Configuration")]
        public PagingToneGroupIdentifier PagingtonegroupIdentifier {
            get {
                return this.pagingtonegroupIdentifier;
            }
            set {
                this.pagingtonegroupIdentifier = value;
            }
        }

        [ReadOnly(true)]
        [Description("Record Type")]
        [DisplayName("Record Type")]
        public astro25.ralromex.com.PageToneGroupInSequenceTypeRecordType RecordType {
            get {
                return this.AstroObject.recordType;
            }
            set {
                this.AstroObject.recordType = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public astro25.ralromex.com.PageToneGroupInSequenceType AstroObject {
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
