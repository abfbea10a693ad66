/*
 * Wraps one generated radio ID range entry of a home zone map. The start and end IDs, ID type and
 * record identifier pass straight through to the wrapped object, while the chosen zone reference
 * is kept only in this wrapper. It does not derive from pmiObject, yet it carries its own ObjectId
 * like the top-level records.
 */
namespace pmi.xsd {
	using astro25.ralromex.com;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Drawing.Design;

	using System;
	using System.Windows.Forms;

	[System.Serializable]
	public class IndividualHomeZoneIDRangeType 
	{
		private object    			astroLock            = new System.Object();
		private astro25.ralromex.com.IndividualHomeZoneIDRangeType astroObject = new astro25.ralromex.com.IndividualHomeZoneIDRangeType();
		/// <summary>
		/// Null until assigned, and never copied into or read from AstroObject.
		/// </summary>
		private ZoneIdentifier zoneIdentifier;

		[XmlIgnore, Browsable(false)]
		public astro25.ralromex.com.IndividualHomeZoneIDRangeType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		
		[DisplayName("Radio ID Mapping End")]
		[Description("Radio ID Mapping End")]
		public int EndId {
			// StartId and EndId are stored independently with no ordering check, so a start of 500
			// and an end of 100 are kept exactly as entered.
			get { return this.AstroObject.endId; }
			set { this.AstroObject.endId = value; }
		}
		
		[DisplayName("ID Type")]
		[Description("ID Type")]
		public astro25.ralromex.com.IndividualHomeZoneIDRangeTypeIdType IdType {
			get { return this.AstroObject.idType; }
			set { this.AstroObject.idType = value; }
		}
		
		[XmlIgnore, Browsable(false)]
		[DisplayName("Record Identifier")]
		[Description("Record Identifier")]
		public ulong ObjectId {
			get { return this.AstroObject.objectId; }
			set {
				this.AstroObject.objectId = value;
				this.AstroObject.objectIdSpecified = true;
			}
		}
		
		[DisplayName("Radio ID Mapping Start")]
		[Description("Radio ID Mapping Start")]
		public int StartId {
			get { return this.AstroObject.startId; }
			set { this.AstroObject.startId = value; }
		}
		
		[DisplayName("Individual Home Zone")]
		[Description("Individual Home Zone")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public ZoneIdentifier ZoneIdentifier {
			get { return zoneIdentifier; }
			set { zoneIdentifier = value; }
		}
		public IndividualHomeZoneIDRangeType() {
		}

		public IndividualHomeZoneIDRangeType(astro25.ralromex.com.IndividualHomeZoneIDRangeType p) {
			// Wraps p without copying it; ZoneIdentifier stays null.
			AstroObject = p;
		}

	}
}
