/*
 * Presents a foreign group capabilities profile as an object that can be edited in a property grid
 * and serialized to XML. It does this by forwarding each enum, number and string property to a
 * wrapped data object reached through AstroObject. Because every forwarding getter and setter goes
 * through AstroObject, replacing that object through the property or the second constructor
 * changes what all of them read and write at once. The three identifier properties work
 * differently: they live only in fields of this class, and nothing here copies them into the
 * wrapped object. Values pass through untouched, and this class does no range, unit or null
 * checks.
 */
namespace pmi.xsd {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System;
    
    
    [System.SerializableAttribute()]
    public class ForeignGroupCapabilityProfile : pmiObject {
        
        /// <summary>
        /// Guards only the astroObject reference. Reading or swapping the reference happens under
        /// the lock, but each forwarding property then reads or writes a field of the returned
        /// object after the lock has been released.
        /// </summary>
        private object astroLock = new object();
        
        /// <summary>
        /// Starts as a fresh empty object, so the parameterless constructor already yields a usable
        /// instance. Every forwarding property dereferences this field, so it must not be null when
        /// they run.
        /// </summary>
        private astro25.ralromex.com.ForeignGroupCapabilityProfile astroObject = new astro25.ralromex.com.ForeignGroupCapabilityProfile();
        
        /// <summary>
        /// This field and the two identifier fields below are held only by this wrapper. They start
        /// null, and no code in this class copies them into astroObject or reads them back from it.
        /// </summary>
        private CommonReferenceKeyIdentifier commonreferencekeyIdentifier;

        private SecurityGroupIdentifier securitygroupIdentifier;

        private UserGroupIdentifier usergroupIdentifier;
        
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing the wrapped object directly, so the
        /// serialized form comes from the wrapper's own public properties. Browsable(false) hides
        /// the object from a property grid.
        /// </summary>
        [Browsable(false), XmlIgnoreAttribute()]
        public astro25.ralromex.com.ForeignGroupCapabilityProfile AstroObject {
            get {
                lock (astroLock) { 
                    return this.astroObject;
                }
            }
            // Assigning here redirects every forwarding property to the new object at once.
            // Assigning null makes their next get or set throw NullReferenceException.
            set {
                lock (astroLock){ 
                    this.astroObject = value;
                }
            }
        }
        
        /// <summary>
        /// Stored as given: nothing bounds the hour count, so zero or negative values reach the
        /// wrapped object unchanged.
        /// </summary>
        [DisplayName("Affiliation Inactivity Timeout (hr)"), Description("Affiliation Inactivity Timeout (hr)")]
        public int AffInactivityTimeout {
            get {
                return this.AstroObject.affInactivityTimeout;
            }
            set {
                this.AstroObject.affInactivityTimeout = value;
            }
        }
        
        [DisplayName("Allow Foreign Console Emergency Hang Time"), Description("Allow Foreign Console Emergency Hang Time")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileAllowForConEmergHangtime AllowForConEmergHangtime {
            get {
                return this.AstroObject.allowForConEmergHangtime;
            }
            set {
                this.AstroObject.allowForConEmergHangtime = value;
            }
        }
        
        [DisplayName("Call Start Resources"), Description("Call Start Resources")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileCallStartResources CallStartResources {
            get {
                return this.AstroObject.callStartResources;
            }
            set {
                this.AstroObject.callStartResources = value;
            }
        }
        
        /// <summary>
        /// Unlike the enum and number properties, this property has its own backing field. Changing
        /// it therefore leaves the wrapped object untouched, and it reads null until something sets
        /// it.
        /// </summary>
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("Common Key Reference"), Description("Common Key Reference")]
        public CommonReferenceKeyIdentifier CommonreferencekeyIdentifier {
            get {
                return this.commonreferencekeyIdentifier;
            }
            set {
                this.commonreferencekeyIdentifier = value;
            }
        }
        
        [DisplayName("Data Channel Preemption"), Description("Data Channel Preemption")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileDataChanPreemption DataChanPreemption {
            get {
                return this.AstroObject.dataChanPreemption;
            }
            set {
                this.AstroObject.dataChanPreemption = value;
            }
        }
        
        [DisplayName("Emergency at 'Not Valid' Sites"), Description("Emergency at 'Not Valid' Sites")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileEmergAtNotValidSite EmergAtNotValidSite {
            get {
                return this.AstroObject.emergAtNotValidSite;
            }
            set {
                this.AstroObject.emergAtNotValidSite = value;
            }
        }
        
        [DisplayName("Emergency Enabled"), Description("Emergency Enabled")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileEmergencyEnabled EmergencyEnabled {
            get {
                return this.AstroObject.emergencyEnabled;
            }
            set {
                this.AstroObject.emergencyEnabled = value;
            }
        }
        
        [DisplayName("Emergency Queue Mode"), Description("Emergency Queue Mode")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileEmergencyQueueMode EmergencyQueueMode {
            get {
                return this.AstroObject.emergencyQueueMode;
            }
            set {
                this.AstroObject.emergencyQueueMode = value;
            }
        }
        
        /// <summary>
        /// A null or empty alias is stored as is; nothing here trims or validates it.
        /// </summary>
        [DisplayName("Foreign Group Capabilities Profile Alias"), Description("Foreign Group Capabilities Profile Alias")]
        public string ForeignGroupCapAlias {
            get {
                return this.AstroObject.foreignGroupCapAlias;
            }
            set {
               	this.AstroObject.foreignGroupCapAlias = value;
            }
        }
        
        /// <summary>
        /// Kept as a double even though it is shown in seconds. The value is forwarded without
        /// rounding or conversion, so 2.5 stays 2.5 in the wrapped object.
        /// </summary>
        [DisplayName("Multi-System Group Call Service Timeout (sec)"), Description("Multi-System Group Call Service Timeout (sec)")]
        public double ForGrpCallServiceTimeout {
            get {
                return this.AstroObject.forGrpCallServiceTimeout;
            }
            set {
                this.AstroObject.forGrpCallServiceTimeout = value;
            }
        }
        
        [DisplayName("Foreign Group Capabilities Profile ID")]
        [CreateOnly(true)]
		[Description("Foreign Group Capabilities Profile ID")]
        public int ForGrpCapProfileId {
            get {
                return this.AstroObject.forGrpCapProfileId;
            }
            set {
               	this.AstroObject.forGrpCapProfileId = value;
            }
        }
        
        /// <summary>
        /// Forwarded as a plain int with no range check, so any level, negative included, is
        /// accepted.
        /// </summary>
        [DisplayName("Group Priority Level"), Description("Group Priority Level")]
        public int GroupPriorityLevel {
            get {
                return this.AstroObject.groupPriorityLevel;
            }
            set {
                this.AstroObject.groupPriorityLevel = value;
            }
        }
        
        [DisplayName("Multi-System Emergency Call Hang Time (sec)"), Description("Multi-System Emergency Call Hang Time (sec)")]
        public int MulSysEmergCallHangtime {
            get {
                return this.AstroObject.mulSysEmergCallHangtime;
            }
            set {
                this.AstroObject.mulSysEmergCallHangtime = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore leaves this id out of the wrapper's own XML, and Browsable(false) hides it
        /// from the grid, so it travels only inside the wrapped object.
        /// </summary>
        [Browsable(false), XmlIgnoreAttribute()]
        [DisplayName("Record Identifier"), Description("Record Identifier")]
        public ulong ObjectId {
            get {
                return this.AstroObject.objectId;
            }
            set {
                this.AstroObject.objectId = value;
                // Setting the companion flag marks the id as present; under XmlSerializer's
                // Specified pattern, a false flag leaves the value out. Even an assignment of 0
                // therefore makes the id count. The getter ignores the flag and returns whatever
                // objectId holds.
                this.AstroObject.objectIdSpecified = true;
            }
        }
        
        [DisplayName("Priority Monitor"), Description("Priority Monitor")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfilePriorityMonitor PriorityMonitor {
            get {
                return this.AstroObject.priorityMonitor;
            }
            set {
                this.AstroObject.priorityMonitor = value;
            }
        }
        
        [DisplayName("Resource Protection Timer (sec)"), Description("Resource Protection Timer (sec)")]
        public double ResProtectionTimer {
            get {
                return this.AstroObject.resProtectionTimer;
            }
            set {
                this.AstroObject.resProtectionTimer = value;
            }
        }
        
        [DisplayName("Secure Communication Mode"), Description("Secure Communication Mode")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileSecCommMode SecCommMode {
            get {
                return this.AstroObject.secCommMode;
            }
            set {
                this.AstroObject.secCommMode = value;
            }
        }
        
        [DisplayName("Secure Communication Mode Default"), Description("Secure Communication Mode Default")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileSecCommModeDefault SecCommModeDefault {
            get {
                return this.AstroObject.secCommModeDefault;
            }
            set {
                this.AstroObject.secCommModeDefault = value;
            }
        }
        
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("Security Group"), Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier {
            get {
                return this.securitygroupIdentifier;
            }
            set {
                this.securitygroupIdentifier = value;
            }
        }
        
        /// <summary>
        /// Hidden from the grid but not marked XmlIgnore, so unlike ObjectId it is still written
        /// when the wrapper is serialized.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Date Modified"), Description("Date Modified")]
        public string Timestamp {
            get {
                return this.AstroObject.timestamp;
            }
            set {
                this.AstroObject.timestamp = value;
            }
        }
        
        [DisplayName("Use Home Group Call Service Timeout"), Description("Use Home Group Call Service Timeout")]
        public astro25.ralromex.com.ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout UseHomeGrpCallServiceTimeout {
            get {
                return this.AstroObject.useHomeGrpCallServiceTimeout;
            }
            set {
                this.AstroObject.useHomeGrpCallServiceTimeout = value;
            }
        }
        
        /// <summary>
        /// Same rule as the other identifier properties: held in this wrapper only, with no link to
        /// the wrapped object.
        /// </summary>
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("User Group"), Description("User Group")]
        public UserGroupIdentifier UsergroupIdentifier {
            get {
                return this.usergroupIdentifier;
            }
            set {
                this.usergroupIdentifier = value;
            }
        }
        
        /// <summary>
        /// Relies on the field initializers: a fresh wrapped object is already in place and the
        /// identifier fields are null.
        /// </summary>
        public ForeignGroupCapabilityProfile() {
        }
        
        /// <summary>
        /// Adopts p itself rather than a copy, so later edits through this wrapper change p, and
        /// edits to p show through here. The identifier fields stay null because nothing reads them
        /// from p.
        /// </summary>
        public ForeignGroupCapabilityProfile( astro25.ralromex.com.ForeignGroupCapabilityProfile p ) {
            // A null p is accepted here, but the first forwarding property access afterwards
            // throws NullReferenceException.
            AstroObject = p;
        }
    }
}
