/*
 * Wraps a common reference key record from the astro25.ralromex.com namespace for editing in a
 * property grid, forwarding alias, index, record id and timestamp to the wrapped record while
 * keeping the security group in a field of its own.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace pmi.xsd
{
	[System.Serializable ()]
	public class CommonReferenceKey:pmiObject
	{
		private object astroLock = new object();
		private astro25.ralromex.com.CommonReferenceKey astroObject = new astro25.ralromex.com.CommonReferenceKey();

		[XmlIgnore]
		[Browsable(false)]
		public astro25.ralromex.com.CommonReferenceKey AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("CKR Alias")]
		[Description("CKR Alias")]
		public string CkrAlias
		{
			get {return AstroObject.ckrAlias;}
			set {AstroObject.ckrAlias =  value;}
		}
		[DisplayName("CKR Index")]
		[Description("CKR Index")]
		[CreateOnly(true)]
		public int CkrIndex
		{
			get {return AstroObject.ckrIndex;}
			set {AstroObject.ckrIndex =  value;}
		}
		[DisplayName("Record Identifier")]
		[Browsable(false)]
		[Description("Record Identifier")]
		[XmlIgnore]
		public  ulong ObjectId
		{
			get {return AstroObject.objectId;}
			// Writing any id, even 0, also sets objectIdSpecified to true, and nothing here ever
			// sets it back to false.
			set {AstroObject.objectId =  value; AstroObject.objectIdSpecified=true;}
		}
		[DisplayName("Security Group")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[Description("Security Group")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public SecurityGroupIdentifier SecuritygroupIdentifier
		{
			// Unlike the other properties this value lives only in the wrapper; it starts null and
			// is not copied into AstroObject.
			get { return securitygroupIdentifier; }
			set { securitygroupIdentifier = value; }
		}
		private SecurityGroupIdentifier securitygroupIdentifier;
		[DisplayName("Date Modified")]
		[Description("Date Modified")]
		[Browsable(false)]
		public string Timestamp
		{
			get {return AstroObject.timestamp;}
			set {AstroObject.timestamp =  value;}
		}

		public CommonReferenceKey(){}
		public CommonReferenceKey(astro25.ralromex.com.CommonReferenceKey p)
		{
			// Shares p rather than copying it; SecuritygroupIdentifier stays null after this
			// constructor.
			this.AstroObject = p;
		}


	}

}
