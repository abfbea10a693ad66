/*
 * Exposes a generated talkgroup record to a property grid and the XML serializer through
 * pass-through properties. Each property reads or writes the matching field of AstroObject, so the
 * wrapper keeps no copy of its own. Replacing AstroObject swaps every value at once. Unlike the
 * profile classes, it does not derive from pmiObject and has no record identifier.
 */
namespace pmi.xsd {
	using astro25.ralromex.com;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Drawing.Design;

	using System;
	using System.Windows.Forms;

	[System.Serializable]
	public class GroupType
	{
		private object    			astroLock            = new System.Object();
		private astro25.ralromex.com.GroupType astroObject = new astro25.ralromex.com.GroupType();

		[XmlIgnore, Browsable(false)]
		public astro25.ralromex.com.GroupType AstroObject
		{
			// The lock spans only the reference itself; the getters and setters below read and
			// write its fields without it.
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		
		[DisplayName("Access Type")]
		[Description("Access Type")]
		public astro25.ralromex.com.GroupTypeGroupAccessType GroupAccessType {
			get { return this.AstroObject.groupAccessType; }
			set { this.AstroObject.groupAccessType = value; }
		}
		
		[DisplayName("Talkgroup Alias")]
		[Description("Talkgroup Alias")]
		public string GroupAlias {
			get { return this.AstroObject.groupAlias; }
			set { this.AstroObject.groupAlias = value; }
		}
		
		[DisplayName("Talkgroup Enabled")]
		[Description("Talkgroup Enabled")]
		public astro25.ralromex.com.GroupTypeGroupEnabled GroupEnabled {
			get { return this.AstroObject.groupEnabled; }
			set { this.AstroObject.groupEnabled = value; }
		}
		
		[DisplayName("Talkgroup ID")]
		[Description("Talkgroup ID")]
		[CreateOnly(true)]
		public int GroupId {
			get { return this.AstroObject.groupId; }
			set { this.AstroObject.groupId = value; }
		}
		
		[DisplayName("SBR Channel Selection")]
		[Description("SBR Channel Selection")]
		public astro25.ralromex.com.GroupTypeSubBandRestrictionChanSelAlgorithm SubBandRestrictionChanSelAlgorithm {
			get { return this.AstroObject.subBandRestrictionChanSelAlgorithm; }
			set { this.AstroObject.subBandRestrictionChanSelAlgorithm = value; }
		}
		public GroupType() {
		}

		/// <summary>
		/// Wraps p directly, so edits made through this wrapper change p, and edits made to p show
		/// here.
		/// </summary>
		public GroupType(astro25.ralromex.com.GroupType p) {
			AstroObject = p;
		}

	}
}
