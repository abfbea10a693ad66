/*
 * Wraps an astro25.ralromex.com.PrivateLineType record, passing its record Id, alias and numeric
 * private-line Id through to the inner object's fields. Grid attributes hide the record Id and
 * show the numeric Id as read-only.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class PrivateLineType
	{
		object astroLock = new object();
		private astro25.ralromex.com.PrivateLineType astroObject = new astro25.ralromex.com.PrivateLineType();
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.PrivateLineType AstroObject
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
			set
			{
				AstroObject.objectId=value;
				AstroObject.objectIdSpecified = true;
			}
		}
		[DisplayName("PL Alias")]
		[Description("PL Alias")]
		public System.String PrivateLineAlias
		{
			get
			{
				return AstroObject.privateLineAlias;
			}
			set
			{
				AstroObject.privateLineAlias=value;
			}
		}
		[ReadOnly(true)]
		[Description("PL ID")]
		[DisplayName("PL ID")]
		public System.Int32 PrivateLineId
		{
			get
			{
				return AstroObject.privateLineId;
			}
			set
			{
				AstroObject.privateLineId=value;
				// Like ObjectId, this setter also raises the matching specified flag, so assigning
				// any value, zero included, marks the field as set on the inner object.
				AstroObject.privateLineIdSpecified = true;
			}
		}
		public PrivateLineType()
		{
		}
		public PrivateLineType(astro25.ralromex.com.PrivateLineType p)
		{
			AstroObject = p;
		}
	}
}
