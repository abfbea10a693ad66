/*
 * Wraps a foreign system record for property-grid editing and XML serialization. Access type,
 * enable switches, priority, alias, system and WACN ids, and channel selection are read and
 * written straight through AstroObject on the wrapped object. Four identifier properties are
 * stored only in fields of this wrapper: the links to a group capabilities profile, a group site
 * access profile, an individual site access profile and a security group. Replacing AstroObject,
 * directly or through the second constructor, swaps the target of every forwarding property at
 * once while the four identifier fields keep their values.
 */
namespace pmi.xsd {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System;
    
    
    [System.SerializableAttribute()]
    public class ForeignSystem : pmiObject {
        
        private object astroLock = new object();
        
        /// <summary>
        /// Starts as a fresh empty object so a wrapper built with the parameterless constructor can
        /// be edited at once; the forwarding properties need it to be non-null.
        /// </summary>
        private astro25.ralromex.com.ForeignSystem astroObject = new astro25.ralromex.com.ForeignSystem();
        
        /// <summary>
        /// This field and the next three identifier fields start null and live only here. No code
        /// in this class copies them into astroObject, so the wrapped object does not see changes
        /// to them.
        /// </summary>
        private ForeignGroupCapabilityProfileIdentifier foreigngroupcapabilityprofileIdentifier;
        
                private ForeignGroupSiteAccessProfileIdentifier foreigngroupsiteaccessprofileIdentifier;
        
        private IndividualSiteAccessProfileIdentifier individualsiteaccessprofileIdentifier;
        
        private SecurityGroupIdentifier securitygroupIdentifier;
        
        /// <summary>
        /// Hidden from the grid and skipped by XmlSerializer, so the serialized form of this
        /// wrapper is made of its forwarding properties rather than the wrapped object itself.
        /// </summary>
        [Browsable(false), XmlIgnoreAttribute()]
        public astro25.ralromex.com.ForeignSystem AstroObject {
            get {
                // The lock covers only returning or replacing this reference. The field access
                // that follows in each forwarding property happens outside it.
                lock (astroLock) { 
                    return this.astroObject;
                }
            }
            set {
                lock (astroLock){ 
                    this.astroObject = value;
                }
            }
        }
        
        [DisplayName("Access Type"), Description("Access Type")]
        public astro25.ralromex.com.ForeignSystemAccessType AccessType {
            get {
                return this.AstroObject.accessType;
            }
            set {
                this.AstroObject.accessType = value;
            }
        }
        
        [DisplayName("Dispatch Enabled"), Description("Dispatch Enabled")]
        public astro25.ralromex.com.ForeignSystemDispatchEnabled DispatchEnabled {
            get {
                return this.AstroObject.dispatchEnabled;
            }
            set {
                this.AstroObject.dispatchEnabled = value;
            }
        }
        
        /// <summary>
        /// Forwarded as a plain int with no range check, so any value, negative included, reaches
        /// the wrapped object.
        /// </summary>
        [DisplayName("Dispatch Priority Level"), Description("Dispatch Priority Level")]
        public int DispatchPriorityLevel {
            get {
                return this.AstroObject.dispatchPriorityLevel;
            }
            set {
               	this.AstroObject.dispatchPriorityLevel = value;
            }
        }
        
        /// <summary>
        /// Changing this link only updates the field above; the wrapped object keeps whatever it
        /// held.
        /// </summary>
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("Foreign Group Capabilities Profile"), Description("Foreign Group Capabilities Profile")]
        public ForeignGroupCapabilityProfileIdentifier ForeigngroupcapabilityprofileIdentifier {
            get {
                return this.foreigngroupcapabilityprofileIdentifier;
            }
            set {
                this.foreigngroupcapabilityprofileIdentifier = value;
            }
        }
        
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("Foreign Group Site Access Profile"), Description("Foreign Group Site Access Profile")]
        public ForeignGroupSiteAccessProfileIdentifier ForeigngroupsiteaccessprofileIdentifier {
            get {
                return this.foreigngroupsiteaccessprofileIdentifier;
            }
            set {
                this.foreigngroupsiteaccessprofileIdentifier = value;
            }
        }
        
        [DisplayName("Foreign System Alias"), Description("Foreign System Alias")]
        public string ForeignSystemAlias {
            get {
                return this.AstroObject.foreignSystemAlias;
            }
            set {
                this.AstroObject.foreignSystemAlias = value;
            }
        }
        
        /// <summary>
        /// The id is held as text. Nothing here parses it or checks that it is hexadecimal, so a
        /// value with non-hex characters is stored unchanged.
        /// </summary>
        [DisplayName("Foreign System ID (hex)")]
        [CreateOnly(true)]
        [Description("Foreign System ID (hex)")]
        public string ForeignSystemId {
            get {
                return this.AstroObject.foreignSystemId;
            }
            set {
               	this.AstroObject.foreignSystemId = value;
            }
        }
        
        /// <summary>
        /// As with ForeignSystemId, this string is stored as given, with no length or format check
        /// in this class.
        /// </summary>
        [DisplayName("Foreign WACN ID (hex)")]
        [CreateOnly(true)]
		[Description("Foreign WACN ID (hex)")]
        public string ForeignWacnId {
            get {
                return this.AstroObject.foreignWacnId;
            }
            set {
               	this.AstroObject.foreignWacnId = value;
            }
        }
        
        [DisplayName("Group Enabled"), Description("Group Enabled")]
        public astro25.ralromex.com.ForeignSystemGroupEnabled GroupEnabled {
            get {
                return this.AstroObject.groupEnabled;
            }
            set {
                this.AstroObject.groupEnabled = value;
            }
        }
        
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("Foreign Individual Site Access Profile"), Description("Foreign Individual Site Access Profile")]
        public IndividualSiteAccessProfileIdentifier IndividualsiteaccessprofileIdentifier {
            get {
                return this.individualsiteaccessprofileIdentifier;
            }
            set {
                this.individualsiteaccessprofileIdentifier = value;
            }
        }
        
        [Browsable(false)]
        [XmlIgnoreAttribute()]
        [DisplayName("Record Identifier"), Description("Record Identifier")]
        public ulong ObjectId {
            get {
                return this.AstroObject.objectId;
            }
            set {
                // Paired with the next line: the Specified flag is set alongside the value so that
                // an assigned id, 0 included, counts as supplied. The getter reads objectId
                // whether or not the flag was ever set.
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
            }
        }
        
        [DisplayName("SBR Channel Selection"), Description("SBR Channel Selection")]
        public astro25.ralromex.com.ForeignSystemSbrChanSelection SbrChanSelection {
            get {
                return this.AstroObject.sbrChanSelection;
            }
            set {
                this.AstroObject.sbrChanSelection = value;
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
        /// Kept out of the grid but still serialized with the wrapper, because only
        /// Browsable(false) is applied and not XmlIgnore.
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

        [DisplayName("Voice Enabled"), Description("Voice Enabled")]
        public astro25.ralromex.com.ForeignSystemVoiceEnabled VoiceEnabled {
            get {
                return this.AstroObject.voiceEnabled;
            }
            set {
                this.AstroObject.voiceEnabled = value;
            }
        }

        /// <summary>
        /// The field initializers leave a fresh empty wrapped object and null identifiers, so this
        /// constructor has nothing to add.
        /// </summary>
        public ForeignSystem() {
        }
        
        /// <summary>
        /// Stores p by reference, so later writes through this wrapper change p. A null p is not
        /// rejected here; the first forwarding property access then throws NullReferenceException.
        /// </summary>
        public ForeignSystem( astro25.ralromex.com.ForeignSystem p ) {
            AstroObject = p;
        }
    }
}
