/*
 * Wraps the generated Ccgw record for property-grid editing and XML serialization. CcgwId,
 * CcgwIpAddress, ObjectId and Timestamp forward to AstroObject fields, while the conventional site
 * and security group references are kept on the wrapper. Ccgw has no nested wrapper to link, and
 * neither constructor calls WireUp.
 */
using System;
using System.Xml.Serialization;

namespace pmi.xsd {
    [Serializable()]
    public class Ccgw : pmiObject {
        /// <summary>
        /// Only reading or swapping the reference runs under astroLock; each forwarding property
        /// below takes the reference and then accesses its field outside the lock.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.Ccgw AstroObject {
            get {
                lock (astroLock)
                    return astroObject;
            }
            set {
                lock (astroLock)
                    astroObject = value;
            }
        }

        private object astroLock = new object();
        private astro25.ralromex.com.Ccgw astroObject = new astro25.ralromex.com.Ccgw();
        /// <summary>
        /// Held only on the wrapper; the setter does not write it into AstroObject, and the same
        /// holds for securitygroupIdentifier.
        /// </summary>
        private ConventionalSiteIdentifier ccgwconventionalsiteIdentifier;
        [System.ComponentModel.DisplayName("Conventional Site")]
        [System.ComponentModel.Description("Conventional Site")]
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        public ConventionalSiteIdentifier CcgwconventionalsiteIdentifier {
            get {
                return ccgwconventionalsiteIdentifier;
            }
            set {
                ccgwconventionalsiteIdentifier = value;
            }
        }
        [System.ComponentModel.DisplayName("ID")]
        [System.ComponentModel.Description("ID")]
        [CreateOnly(true)]
        public int CcgwId {
            get {
                return AstroObject.ccgwId;
            }
            set {
                AstroObject.ccgwId = value;
            }
        }
        /// <summary>
        /// ReadOnly(true) only blocks editing in the property grid; the setter still writes
        /// ccgwIpAddress when called from code or by XmlSerializer.
        /// </summary>
        [System.ComponentModel.DisplayName("CCGW IP Address")]
        [System.ComponentModel.Description("CCGW IP Address")]
        [System.ComponentModel.ReadOnly(true)]
        public string CcgwIpAddress {
            get {
                return AstroObject.ccgwIpAddress;
            }
            set {
                AstroObject.ccgwIpAddress = value;
            }
        }
        [System.ComponentModel.DisplayName("Record Identifier")]
        [System.ComponentModel.Description("Record Identifier")]
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public ulong ObjectId {
            get {
                return AstroObject.objectId;
            }
            // Any assignment, including 0, also sets objectIdSpecified so XmlSerializer writes the
            // value instead of omitting it.
            set {
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        private SecurityGroupIdentifier securitygroupIdentifier;
        [System.ComponentModel.DisplayName("Security Group")]
        [System.ComponentModel.Description("Security Group")]
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        public SecurityGroupIdentifier SecuritygroupIdentifier {
            get {
                return securitygroupIdentifier;
            }
            set {
                securitygroupIdentifier = value;
            }
        }
        [System.ComponentModel.DisplayName("Date Modified")]
        [System.ComponentModel.Description("Date Modified")]
        [System.ComponentModel.Browsable(false)]
        public string Timestamp {
            get {
                return AstroObject.timestamp;
            }
            set {
                AstroObject.timestamp = value;
            }
        }
        public Ccgw() {
        }
        /// <summary>
        /// Adopts p without copying, so the object made by the field initializer is dropped; a null
        /// p makes every forwarding property throw NullReferenceException.
        /// </summary>
        public Ccgw(astro25.ralromex.com.Ccgw p) {
            this.AstroObject = p;
        }
    }
}
