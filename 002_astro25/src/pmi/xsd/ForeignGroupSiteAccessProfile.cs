/*
 * Wraps a foreign group site access profile so it can be edited in a property grid and serialized.
 * The id, alias, include-or-exclude choice and timestamp are forwarded to the wrapped object
 * through AstroObject. The security group and the list of trunking sites are kept only in this
 * class, and nothing here copies them into the wrapped object. Whether the list names sites to
 * include or sites to exclude is set by IncludeOrExcludeSites, not by the list itself.
 */
namespace pmi.xsd {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System;
    
    
    [System.SerializableAttribute()]
    public class ForeignGroupSiteAccessProfile : pmiObject {
        
        /// <summary>
        /// Guards only reading and swapping the astroObject reference; field access in the
        /// forwarding properties happens after the lock is released.
        /// </summary>
        private object astroLock = new object();
        
        private astro25.ralromex.com.ForeignGroupSiteAccessProfile astroObject = new astro25.ralromex.com.ForeignGroupSiteAccessProfile();
        
        private SecurityGroupIdentifier securitygroupIdentifier;
        
        /// <summary>
        /// Starts empty rather than null, so callers can add sites straight away. An empty list is
        /// a valid state here, and nothing checks for duplicate sites.
        /// </summary>
        private List<RfTrunkingSiteIdentifier> validtrunkingsiteList = new List<RfTrunkingSiteIdentifier>();

        [Browsable(false)]
        [XmlIgnoreAttribute()]
        public astro25.ralromex.com.ForeignGroupSiteAccessProfile AstroObject {
            get {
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

        [DisplayName("Foreign Group Site Access Profile ID")]
        [CreateOnly(true)]
        [Description("Foreign Group Site Access Profile ID")]
        public int ForGrpSitAccProfId {
            get {
                return this.AstroObject.forGrpSitAccProfId;
            }
            set {
               	this.AstroObject.forGrpSitAccProfId = value;
            }
        }
        
        [DisplayName("Foreign Group Site Access Profile Alias"), Description("Foreign Group Site Access Profile Alias")]
        public string ForGrpSiteAccProfAlias {
            get {
                return this.AstroObject.forGrpSiteAccProfAlias;
            }
            set {
               	this.AstroObject.forGrpSiteAccProfAlias = value;
            }
        }
        
        [DisplayName("Include or Exclude Sites as Valid Sites"), Description("Include or Exclude Sites as Valid Sites")]
        public astro25.ralromex.com.ForeignGroupSiteAccessProfileIncludeOrExcludeSites IncludeOrExcludeSites {
            get {
                return this.AstroObject.includeOrExcludeSites;
            }
            set {
                this.AstroObject.includeOrExcludeSites = value;
            }
        }
        
        [DisplayName("Record Identifier"), Description("Record Identifier")]
        [Browsable(false)]
        [XmlIgnoreAttribute()]
        public ulong ObjectId {
            get {
                return this.AstroObject.objectId;
            }
            set {
                this.AstroObject.objectId = value;
                // Also marks the id as specified, so assigning 0 still counts as a supplied id.
                this.AstroObject.objectIdSpecified = true;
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
        /// Hidden from the grid, but still serialized with the wrapper because it lacks XmlIgnore.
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
        
        [TypeConverter(typeof(ListConverter))]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor)), DisplayName("List of Valid Sites to Include or Exclude"), Description("List of Valid Sites to Include or Exclude")]
        public List<RfTrunkingSiteIdentifier> ValidtrunkingsiteList {
            get {
                return this.validtrunkingsiteList;
            }
            // Replaces the list wholesale. Null is accepted and left for readers of the property
            // to handle.
            set {
                this.validtrunkingsiteList = value;
            }
        }
        
        public ForeignGroupSiteAccessProfile() {
        }
        
        /// <summary>
        /// Wraps p itself, so edits through this object reach p. The site list and the security
        /// group are not taken from p; they keep their empty and null starting values.
        /// </summary>
        public ForeignGroupSiteAccessProfile( astro25.ralromex.com.ForeignGroupSiteAccessProfile p ) {
            AstroObject = p;
        }
    }
}
