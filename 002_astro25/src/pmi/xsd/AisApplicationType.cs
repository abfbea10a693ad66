/*
 * Holds a generated AIS application record behind a locked reference. It adds no properties, does
 * not derive from pmiObject and has no WireUp step.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace pmi.xsd
{
	[Serializable]
	public class AisApplicationType
	{
		/// <summary>
		/// get the Astro Object that this class wraps
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public astro25.ralromex.com.AisApplicationType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		#region thread synchronization
		private object astroLock = new object();
		private astro25.ralromex.com.AisApplicationType astroObject = new astro25.ralromex.com.AisApplicationType();
		#endregion thread synchronization




		public AisApplicationType() { }
		/// <summary>
		/// Takes p as given and never dereferences it, so a null p simply leaves AstroObject null.
		/// </summary>
		public AisApplicationType(astro25.ralromex.com.AisApplicationType p)
		{
			AstroObject = p;
		}
	}
}
