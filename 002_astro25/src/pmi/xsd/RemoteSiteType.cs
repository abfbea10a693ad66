/*
 * Wraps an astro25.ralromex.com.RemoteSiteType record, forwarding its record Id, remote site alias
 * and remote site Id to the inner object. Instances of this wrapper are the element type of
 * RfTrunkingSite's remote site list.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class RemoteSiteType
	{
		object astroLock = new object();
		private astro25.ralromex.com.RemoteSiteType astroObject = new astro25.ralromex.com.RemoteSiteType();
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.RemoteSiteType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[Description("Record Identifier")]
		[Browsable(false)]
		[XmlIgnore()]
		[DisplayName("Record Identifier")]
		public System.UInt64 ObjectId
		{
			get
			{
				return AstroObject.objectId;
			}
			// Sets the inner objectIdSpecified flag as well, whereas RsiteId below writes only its
			// value.
			set
			{
				AstroObject.objectId=value;
				AstroObject.objectIdSpecified = true;
			}
		}
		[CreateOnly(true)]
		[Description("Remote Site Alias")]
		[DisplayName("Remote Site Alias")]
		public System.String RsiteAlias
		{
			get
			{
				return AstroObject.rsiteAlias;
			}
			set
			{
				AstroObject.rsiteAlias=value;
			}
		}
		[CreateOnly(true)]
		[Description("Remote Site ID")]
		[DisplayName("Remote Site ID")]
		public System.Int32 RsiteId
		{
			get
			{
				return AstroObject.rsiteId;
			}
			set
			{
				AstroObject.rsiteId=value;
			}
		}
		public RemoteSiteType()
		{
		}
		/// <summary>
		/// Takes p by reference; the wrapper then reads and writes that same instance.
		/// </summary>
		public RemoteSiteType(astro25.ralromex.com.RemoteSiteType p)
		{
			AstroObject = p;
		}
	}
}
