/*
 * Wraps the generated BroadcastDataAgency record and its IP address entries so they can be edited
 * in a property grid and serialized to XML. Scalar properties such as Alias, Timestamp and
 * UserDataType read and write the fields of AstroObject directly. The security group, the IP
 * address list and the trunking subscriber wrapper are held on the wrapper instead. The
 * parameterless constructor builds a fresh generated object and calls WireUp, so that its
 * trunkingsubscriber is the object the subscriber wrapper edits. The other constructor adopts an
 * existing generated object and points the subscriber wrapper at that object's child.
 */
using System;
using System.Xml.Serialization;

namespace pmi.xsd {
    [Serializable()]
    public class BroadcastDataAgency : pmiObject {
        /// <summary>
        /// Generated object that the scalar properties forward to; it is hidden from the grid and
        /// skipped by XmlSerializer. Only reading or swapping the reference runs under astroLock. A
        /// property such as Alias takes the reference here and then reads or writes its field after
        /// the lock is released.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.BroadcastDataAgency AstroObject {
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
        private astro25.ralromex.com.BroadcastDataAgency astroObject = new astro25.ralromex.com.BroadcastDataAgency();
        /// <summary>
        /// Held on the wrapper only: this class writes none of its entries into AstroObject, and
        /// the setter replaces the whole list reference.
        /// </summary>
        private System.Collections.Generic.List<BroadcastDataAgencyIpAddressType> broadcastdataagencyipaddressList = new System.Collections.Generic.List<BroadcastDataAgencyIpAddressType>();
        [System.ComponentModel.DisplayName("Broadcast Data Agency Alias")]
        [System.ComponentModel.Description("Broadcast Data Agency Alias")]
        public string Alias {
            get {
                return AstroObject.alias;
            }
            set {
                AstroObject.alias = value;
            }
        }
        [System.ComponentModel.DisplayName("IP Identity")]
        [System.ComponentModel.Description("IP Identity")]
        [System.ComponentModel.TypeConverter(typeof(ListConverter))]
        [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Collections.Generic.List<BroadcastDataAgencyIpAddressType> BroadcastdataagencyipaddressList {
            get {
                return broadcastdataagencyipaddressList;
            }
            set {
                broadcastdataagencyipaddressList = value;
            }
        }
        /// <summary>
        /// Setting the value also sets objectIdSpecified, the flag XmlSerializer checks before
        /// writing the optional objectId. Assigning 0 therefore still emits 0 rather than omitting
        /// it. The getter returns the field without looking at the flag.
        /// </summary>
        [System.ComponentModel.DisplayName("Record Identifier")]
        [System.ComponentModel.Description("Record Identifier")]
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public ulong ObjectId {
            get {
                return AstroObject.objectId;
            }
            set {
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// Stored only on the wrapper; the setter does not reach AstroObject.
        /// </summary>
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
        /// <summary>
        /// Hidden from the grid, but because it lacks XmlIgnore it is still serialized with the
        /// wrapper.
        /// </summary>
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

        /// <summary>
        /// Created by the field initializer so both constructors can reach its AstroObject.
        /// Assigning a new wrapper through the setter leaves AstroObject.trunkingsubscriber
        /// pointing at the old child until WireUp runs again.
        /// </summary>
        private TrunkingSubscriberType trunkingsubscriber = new TrunkingSubscriberType();
        [System.ComponentModel.DisplayName("Trunking Subscriber Type")]
        [System.ComponentModel.Description("Trunking Subscriber Type")]
        [System.ComponentModel.TypeConverter(typeof(ObjectConverter))]
        public TrunkingSubscriberType Trunkingsubscriber {
            get {
                return trunkingsubscriber;
            }
            set {
                trunkingsubscriber = value;
            }
        }
        [System.ComponentModel.DisplayName("Broadcast Data Agency Data Type")]
        [System.ComponentModel.Description("Broadcast Data Agency Data Type")]
        [CreateOnly(true)]
        public astro25.ralromex.com.BroadcastDataAgencyUserDataType UserDataType {
            get {
                return AstroObject.userDataType;
            }
            set {
                AstroObject.userDataType = value;
            }
        }
        public BroadcastDataAgency() {
            WireUp();
        }
        /// <summary>
        /// Adopts p as is and points the subscriber wrapper at p's existing child, so
        /// p.trunkingsubscriber is kept and WireUp is not called. If p is null, AstroObject has
        /// already been set to null when the next line throws NullReferenceException.
        /// </summary>
        public BroadcastDataAgency(astro25.ralromex.com.BroadcastDataAgency p) {
            this.AstroObject = p;
            this.trunkingsubscriber.AstroObject = p.trunkingsubscriber;
        }
        /// <summary>
        /// Runs the base wiring first, then makes AstroObject.trunkingsubscriber the same object
        /// the subscriber wrapper edits, so changes made through Trunkingsubscriber show up in the
        /// generated record. Calling it again after replacing AstroObject or Trunkingsubscriber
        /// restores that link.
        /// </summary>
        public override void WireUp() {
            base.WireUp();
            AstroObject.trunkingsubscriber = this.trunkingsubscriber.AstroObject;
        }
    }
    /// <summary>
    /// One IP identity of the agency, wrapped the same way: CoreId, IpAddress and ObjectId forward
    /// to AstroObject, while the access point name and zone references stay on the wrapper. It is
    /// not a pmiObject and has no WireUp step.
    /// </summary>
    [Serializable()]
    public class BroadcastDataAgencyIpAddressType {
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.BroadcastDataAgencyIpAddressType AstroObject {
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
        private astro25.ralromex.com.BroadcastDataAgencyIpAddressType astroObject = new astro25.ralromex.com.BroadcastDataAgencyIpAddressType();
        private AccessPointNameIdentifier accesspointnameIdentifier;
        [System.ComponentModel.DisplayName("Access Point Name")]
        [System.ComponentModel.Description("Access Point Name")]
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        public AccessPointNameIdentifier AccesspointnameIdentifier {
            get {
                return accesspointnameIdentifier;
            }
            set {
                accesspointnameIdentifier = value;
            }
        }
        [System.ComponentModel.DisplayName("Core ID")]
        [System.ComponentModel.Description("Core ID")]
        [CreateOnly(true)]
        public astro25.ralromex.com.BroadcastDataAgencyIpAddressTypeCoreId CoreId {
            get {
                return AstroObject.coreId;
            }
            set {
                AstroObject.coreId = value;
            }
        }
        [System.ComponentModel.DisplayName("IP Address")]
        [System.ComponentModel.Description("IP Address")]
        public string IpAddress {
            get {
                return AstroObject.ipAddress;
            }
            set {
                AstroObject.ipAddress = value;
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
            set {
                // Any assignment, 0 included, also marks objectId as specified for serialization.
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        private ZoneIdentifier zoneIdentifier;
        [System.ComponentModel.DisplayName("Zone")]
        [System.ComponentModel.Description("Zone")]
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        public ZoneIdentifier ZoneIdentifier {
            get {
                return zoneIdentifier;
            }
            set {
                zoneIdentifier = value;
            }
        }
        public BroadcastDataAgencyIpAddressType() {
        }
        /// <summary>
        /// Adopts p without copying; a null p leaves AstroObject null, and each forwarding property
        /// then throws NullReferenceException.
        /// </summary>
        public BroadcastDataAgencyIpAddressType(astro25.ralromex.com.BroadcastDataAgencyIpAddressType p) {
            this.AstroObject = p;
        }
    }
}
