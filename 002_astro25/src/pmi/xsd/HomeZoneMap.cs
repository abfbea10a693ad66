/*
 * Wraps a generated home zone map so its alias, ID and timestamp, which are held in the wrapped
 * object, can be edited and serialized. The talkgroup and radio ID range lists and the security
 * group are kept in this wrapper's fields instead. Nothing here links them to the wrapped object,
 * so they stay unchanged when AstroObject is replaced. Each list entry is itself a wrapper around
 * its own generated object, such as IndividualHomeZoneIDRangeType.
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
	public class HomeZoneMap : pmiObject
	{
		private object    			astroLock            = new System.Object();
		private astro25.ralromex.com.HomeZoneMap astroObject = new astro25.ralromex.com.HomeZoneMap();
		/// <summary>
		/// Both range lists begin empty, not null, after either constructor; only a setter call can
		/// make them null.
		/// </summary>
		private List<GroupHomeZoneIDRangeType> grouphomezoneidrangeList = new List<GroupHomeZoneIDRangeType>();
		private List<IndividualHomeZoneIDRangeType> individualhomezoneidrangeList = new List<IndividualHomeZoneIDRangeType>();
		private SecurityGroupIdentifier securitygroupIdentifier;

		[XmlIgnore, Browsable(false)]
		public astro25.ralromex.com.HomeZoneMap AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		
		[DisplayName("Talkgroup ID Home Zone Mapping")]
		[Description("Talkgroup ID Home Zone Mapping")]
		[Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListConverter))]
		public List<GroupHomeZoneIDRangeType> GrouphomezoneidrangeList {
			get { return grouphomezoneidrangeList; }
			set { grouphomezoneidrangeList = value; }
		}
		
		[DisplayName("Radio ID Home Zone Mapping")]
		[Description("Radio ID Home Zone Mapping")]
		[Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListConverter))]
		public List<IndividualHomeZoneIDRangeType> IndividualhomezoneidrangeList {
			get { return individualhomezoneidrangeList; }
			set { individualhomezoneidrangeList = value; }
		}
		
		[DisplayName("Map Alias")]
		[Description("Map Alias")]
		public string MapAlias {
			get { return this.AstroObject.mapAlias; }
			set { this.AstroObject.mapAlias = value; }
		}
		
		[DisplayName("Map ID")]
		[Description("Map ID")]
		[CreateOnly(true)]
		public int MapId {
			get { return this.AstroObject.mapId; }
			set { this.AstroObject.mapId = value; }
		}
		
		/// <summary>
		/// XmlIgnore with Browsable(false) means the record identifier is neither shown in the grid
		/// nor written when this wrapper is serialized; Timestamp, by contrast, is hidden but still
		/// serialized.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		[DisplayName("Record Identifier")]
		[Description("Record Identifier")]
		public ulong ObjectId {
			get { return this.AstroObject.objectId; }
			set {
				this.AstroObject.objectId = value;
				// Marks objectId as present for XmlSerializer, including when value is 0.
				this.AstroObject.objectIdSpecified = true;
			}
		}
		
		[DisplayName("Security Group")]
		[Description("Security Group")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public SecurityGroupIdentifier SecuritygroupIdentifier {
			get { return securitygroupIdentifier; }
			set { securitygroupIdentifier = value; }
		}
		
		[DisplayName("Date Modified")]
		[Description("Date Modified")]
		[Browsable(false)]
		public string Timestamp {
			get { return this.AstroObject.timestamp; }
			set { this.AstroObject.timestamp = value; }
		}
		public HomeZoneMap() {
		}

		/// <summary>
		/// Takes p by reference; the range lists and security group are not filled from it.
		/// </summary>
		public HomeZoneMap(astro25.ralromex.com.HomeZoneMap p) {
			AstroObject = p;
		}

	}
}
