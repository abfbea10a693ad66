/*
 * Wraps an astro25.ralromex.com.RfTrunkingSite record and derives from pmiObject. The site alias,
 * site Id, site type, voice transport type, timestamp and record Id forward to fields of the inner
 * object. The remote site list, security group and zone are held by the wrapper instead. The list
 * holds RemoteSiteType wrappers and starts empty, and the two identifiers start null. None of
 * these three is copied to or from the inner object here, so replacing AstroObject leaves them
 * untouched.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class RfTrunkingSite : pmiObject
	{
		/// <summary>
		/// Covers the astroObject reference only; the list and the identifiers are read and written
		/// without it.
		/// </summary>
		object astroLock = new object();
		private astro25.ralromex.com.RfTrunkingSite astroObject = new astro25.ralromex.com.RfTrunkingSite();
		/// <summary>
		/// Starts as an empty list; the setter below can replace it with any list or with null,
		/// after which readers of RemotesiteList get null.
		/// </summary>
		private System.Collections.Generic.List<pmi.xsd.RemoteSiteType> remotesiteList = new System.Collections.Generic.List<pmi.xsd.RemoteSiteType>();
		private pmi.xsd.SecurityGroupIdentifier securitygroupIdentifier = null;
		private pmi.xsd.ZoneIdentifier zoneIdentifier = null;
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.RfTrunkingSite AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Record Identifier")]
		[Description("Record Identifier")]
		[Browsable(false)]
		[XmlIgnore()]
		public System.UInt64 ObjectId
		{
			get
			{
				return AstroObject.objectId;
			}
			set
			{
				AstroObject.objectId=value;
				AstroObject.objectIdSpecified = true;
			}
		}
		[Description("Remote Sites")]
		[DisplayName("Remote Sites")]
		[TypeConverter(typeof(ListConverter))]
		[Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Collections.Generic.List<pmi.xsd.RemoteSiteType> RemotesiteList
		{
			get
			{
				return remotesiteList;
			}
			// Replaces the whole list reference rather than copying items, so afterwards the
			// caller's list and this wrapper share the same instance.
			set
			{
				remotesiteList = value;
			}
		}
		[Description("Security Group")]
		[DisplayName("Security Group")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public pmi.xsd.SecurityGroupIdentifier SecuritygroupIdentifier
		{
			get
			{
				return securitygroupIdentifier;
			}
			set
			{
				securitygroupIdentifier = value;
			}
		}
		[CreateOnly(true)]
		[Description("Site Alias")]
		[DisplayName("Site Alias")]
		public System.String SiteAlias
		{
			get
			{
				return AstroObject.siteAlias;
			}
			set
			{
				AstroObject.siteAlias=value;
			}
		}
		[DisplayName("Site ID")]
		[CreateOnly(true)]
		[Description("Site ID")]
		public System.Int32 SiteId
		{
			get
			{
				return AstroObject.siteId;
			}
			set
			{
				AstroObject.siteId=value;
			}
		}
		[CreateOnly(true)]
		[Description("Site Type")]
		[DisplayName("Site Type")]
		public astro25.ralromex.com.RfTrunkingSiteSiteType SiteType
		{
			get
			{
				return AstroObject.siteType;
			}
			set
			{
				AstroObject.siteType=value;
			}
		}
		[DisplayName("Date Modified")]
		[Description("Date Modified")]
		[Browsable(false)]
		public System.String Timestamp
		{
			get
			{
				return AstroObject.timestamp;
			}
			set
			{
				AstroObject.timestamp=value;
			}
		}
		[DisplayName("Voice Transport Type")]
		[Description("Voice Transport Type")]
		[CreateOnly(true)]
		public astro25.ralromex.com.RfTrunkingSiteVoiceTransportType VoiceTransportType
		{
			get
			{
				return AstroObject.voiceTransportType;
			}
			set
			{
				AstroObject.voiceTransportType=value;
			}
		}
		[DisplayName("Zone")]
		[CreateOnly(true)]
		[Description("Zone")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public pmi.xsd.ZoneIdentifier ZoneIdentifier
		{
			get
			{
				return zoneIdentifier;
			}
			set
			{
				zoneIdentifier = value;
			}
		}
		public RfTrunkingSite()
		{
		}
		/// <summary>
		/// Adopts p without copying it; the remote site list stays empty and the zone and security
		/// group stay null, since nothing is taken from p for them.
		/// </summary>
		public RfTrunkingSite(astro25.ralromex.com.RfTrunkingSite p)
		{
			AstroObject = p;
		}
	}
}
