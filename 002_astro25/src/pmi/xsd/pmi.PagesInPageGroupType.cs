/*
 * Wraps one page's membership in a page group, holding the page reference in a wrapper field and
 * forwarding object id and order to AstroObject. It stands alone rather than deriving from
 * pmiObject, and is meant to sit in PageGroup's list of pages.
 */
namespace pmi.xsd {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Xml.Serialization;

    [Serializable()]
    public class PagesInPageGroupType {
        private object astroLock = new object();

        private astro25.ralromex.com.PagesInPageGroupType astroObject = new astro25.ralromex.com.PagesInPageGroupType ();

        private PageIdentifier pageIdentifier;

        public PagesInPageGroupType () {
        }

        public PagesInPageGroupType (astro25.ralromex.com.PagesInPageGroupType p) {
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
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
            }
        }

        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [DisplayName("Page")]
        [Description("Page")]
        public PageIdentifier PageIdentifier {
            get {
                return this.pageIdentifier;
            }
            set {
                this.pageIdentifier = value;
            }
        }

        [ReadOnly(true)]
        [Description("Order")]
        [DisplayName("Order")]
        public int PageOrder {
            get {
                return this.AstroObject.pageOrder;
            }
            set {
                this.AstroObject.pageOrder = value;
                this.AstroObject.pageOrderSpecified = true;
            }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public astro25.ralromex.com.PagesInPageGroupType AstroObject {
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
