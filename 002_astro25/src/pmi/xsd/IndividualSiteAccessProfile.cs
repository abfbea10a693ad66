/*
 * Wraps a generated per-radio site access profile for editing and serialization. The alias, ID,
 * timestamp and include/exclude choice read and write the wrapped object's fields, so they follow
 * whatever object AstroObject currently holds. The single site list and the security group
 * reference are wrapper-only state that nothing here copies to the wrapped object. It parallels
 * the group profile class, but keeps one site list where that class keeps three.
 */
namespace pmi.xsd {
	using astro25.ralromex.com;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Drawing.Design;

	using System;
	using System.Windows.Forms;
	using System.Collections.Generic;

	[System.Serializable]
	public class IndividualSiteAccessProfile : pmiObject
	{
		private object    			astroLock            = new System.Object();
		private astro25.ralromex.com.IndividualSiteAccessProfile astroObject = new astro25.ralromex.com.IndividualSiteAccessProfile();
		/// <summary>
		/// Starts as an empty list, so the grid and serializer get a list even before any site is
		/// added.
		/// </summary>
		private List<RfTrunkingSiteIdentifier> rftrunkingsiteList = new List<RfTrunkingSiteIdentifier>();
		private SecurityGroupIdentifier securitygroupIdentifier;

		[XmlIgnore, Browsable(false)]
		public astro25.ralromex.com.IndividualSiteAccessProfile AstroObject
		{
			// The lock spans only the read or write of the reference; the fields inside the
			// wrapped object are accessed without it.
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		
		[DisplayName("Include or Exclude Sites as Valid Sites")]
		[Description("Include or Exclude Sites as Valid Sites")]
		public astro25.ralromex.com.IndividualSiteAccessProfileIncludeOrExcludeSites IncludeOrExcludeSites {
			get { return this.AstroObject.includeOrExcludeSites; }
			set { this.AstroObject.includeOrExcludeSites = value; }
		}
		
		[XmlIgnore, Browsable(false)]
		[DisplayName("Record Identifier")]
		[Description("Record Identifier")]
		public ulong ObjectId {
			get { return this.AstroObject.objectId; }
			set {
				// objectIdSpecified is the XmlSerializer presence flag for objectId. The getter
				// returns objectId whether or not that flag is set, so an ID that was never
				// assigned reads as 0.
				this.AstroObject.objectId = value;
				this.AstroObject.objectIdSpecified = true;
			}
		}
		
		[DisplayName("List of Valid Sites to Include or Exclude")]
		[Description("List of Valid Sites to Include or Exclude")]
		[Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListConverter))]
		public List<RfTrunkingSiteIdentifier> RftrunkingsiteList {
			get { return rftrunkingsiteList; }
			set { rftrunkingsiteList = value; }
		}
		
		[DisplayName("Security Group")]
		[Description("Security Group")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public SecurityGroupIdentifier SecuritygroupIdentifier {
			get { return securitygroupIdentifier; }
			set { securitygroupIdentifier = value; }
		}
		
		[DisplayName("Radio Site Access Profile Alias")]
		[Description("Radio Site Access Profile Alias")]
		public string SiteAccessProfileAlias {
			get { return this.AstroObject.siteAccessProfileAlias; }
			set { this.AstroObject.siteAccessProfileAlias = value; }
		}
		
		[DisplayName("Radio Site Access Profile ID")]
		[Description("Radio Site Access Profile ID")]
		[CreateOnly(true)]
		public int SiteAccessProfileId {
			get { return this.AstroObject.siteAccessProfileId; }
			set { this.AstroObject.siteAccessProfileId = value; }
		}
		
		[DisplayName("Date Modified")]
		[Description("Date Modified")]
		[Browsable(false)]
		public string Timestamp {
			get { return this.AstroObject.timestamp; }
			set { this.AstroObject.timestamp = value; }
		}
		public IndividualSiteAccessProfile() {
		}

		/// <summary>
		/// Keeps p as the wrapped object; RftrunkingsiteList remains empty and
		/// SecuritygroupIdentifier stays null, whatever p contains.
		/// </summary>
		public IndividualSiteAccessProfile(astro25.ralromex.com.IndividualSiteAccessProfile p) {
			AstroObject = p;
		}

	}
}
