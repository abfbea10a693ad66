/*
 * Wraps an astro25.ralromex.com.RadioType record for editing: alias, notes, serial number, IP
 * address and four enum-typed settings are each forwarded unchanged to the inner object's fields.
 * Unlike the other wrappers here, it exposes no ObjectId property, so no specified flag is
 * touched. The grid sees only these forwarding properties, because AstroObject is hidden from both
 * the grid and XmlSerializer.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class RadioType
	{
		/// <summary>
		/// Protects only the read and replacement of astroObject; each property fetches the
		/// reference under the lock and then touches the field unlocked.
		/// </summary>
		object astroLock = new object();
		private astro25.ralromex.com.RadioType astroObject = new astro25.ralromex.com.RadioType();
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.RadioType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Radio User Alias")]
		[Description("Radio User Alias")]
		public System.String Alias
		{
			get
			{
				return AstroObject.alias;
			}
			set
			{
				AstroObject.alias=value;
			}
		}
		[Description("Notes")]
		[DisplayName("Notes")]
		public System.String CustomField1
		{
			get
			{
				return AstroObject.customField1;
			}
			set
			{
				AstroObject.customField1=value;
			}
		}
		[Description("Data Enabled")]
		[DisplayName("Data Enabled")]
		public astro25.ralromex.com.RadioTypeDataEnabled DataEnabled
		{
			get
			{
				return AstroObject.dataEnabled;
			}
			set
			{
				AstroObject.dataEnabled=value;
			}
		}
		[DisplayName("Generate ICMP Message")]
		[Description("Generate ICMP Message")]
		public astro25.ralromex.com.RadioTypeIcmpFlag IcmpFlag
		{
			get
			{
				return AstroObject.icmpFlag;
			}
			set
			{
				AstroObject.icmpFlag=value;
			}
		}
		[Description("IP Address")]
		[DisplayName("IP Address")]
		public System.String IpAddress
		{
			get
			{
				return AstroObject.ipAddress;
			}
			set
			{
				// Stored as the given string with no parsing or format check; empty or null values
				// pass straight through.
				AstroObject.ipAddress=value;
			}
		}
		[DisplayName("IP Address Assignment")]
		[Description("IP Address Assignment")]
		public astro25.ralromex.com.RadioTypeIpType IpType
		{
			get
			{
				return AstroObject.ipType;
			}
			set
			{
				AstroObject.ipType=value;
			}
		}
		[Description("Radio Serial Number")]
		[DisplayName("Radio Serial Number")]
		public System.String SerialNumber
		{
			get
			{
				return AstroObject.serialNumber;
			}
			set
			{
				AstroObject.serialNumber=value;
			}
		}
		[DisplayName("Source Address Checking")]
		[Description("Source Address Checking")]
		public astro25.ralromex.com.RadioTypeSourceAddressChecking SourceAddressChecking
		{
			get
			{
				return AstroObject.sourceAddressChecking;
			}
			set
			{
				AstroObject.sourceAddressChecking=value;
			}
		}
		public RadioType()
		{
		}
		public RadioType(astro25.ralromex.com.RadioType p)
		{
			AstroObject = p;
		}
	}
}
