/*
 * Exposes a generated headset record to a property grid by passing two properties straight through
 * to the wrapped object, with no value stored in the wrapper itself.
 */
namespace pmi.xsd {
	using astro25.ralromex.com;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Drawing.Design;

	using System;
	using System.Windows.Forms;

	[System.Serializable]
	public class HeadsetType
	{
		private object    			astroLock            = new System.Object();
		private astro25.ralromex.com.HeadsetType astroObject = new astro25.ralromex.com.HeadsetType();

		[XmlIgnore, Browsable(false)]
		public astro25.ralromex.com.HeadsetType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		
		[DisplayName("Headset Alias")]
		[Description("Headset Alias")]
		public string HeadsetAlias {
			get { return this.AstroObject.headsetAlias; }
			set { this.AstroObject.headsetAlias = value; }
		}
		
		[DisplayName("Headset Type")]
		[Description("Headset Type")]
		public astro25.ralromex.com.HeadsetTypeHeadsetType HeadsetTypeValue {
			get { return this.AstroObject.headsetType; }
			set { this.AstroObject.headsetType = value; }
		}
		public HeadsetType() {
		}

		public HeadsetType(astro25.ralromex.com.HeadsetType p) {
			AstroObject = p;
		}

	}
}
