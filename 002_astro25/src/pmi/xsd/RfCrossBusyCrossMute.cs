/*
 * Wraps an astro25.ralromex.com.RfCrossBusyCrossMute record that holds two frequency references
 * under a security group, and derives from pmiObject. Cross busy, the cross mute type, the record
 * Id and the timestamp forward to the inner object's fields. The first frequency, second frequency
 * and security group are instead wrapper fields. They are null by default and are not copied to or
 * from the inner object by the code here, so the two halves of the state change independently.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class RfCrossBusyCrossMute : pmiObject
	{
		/// <summary>
		/// Lock used only around getting and setting the astroObject reference.
		/// </summary>
		object astroLock = new object();
		private astro25.ralromex.com.RfCrossBusyCrossMute astroObject = new astro25.ralromex.com.RfCrossBusyCrossMute();
		/// <summary>
		/// Starts null and neither constructor sets it; nothing here compares it with the second
		/// frequency, so both may hold the same identifier.
		/// </summary>
		private pmi.xsd.FrequencyIdentifier firstFrequencyIdentifier = null;
		private pmi.xsd.FrequencyIdentifier secondFrequencyIdentifier = null;
		private pmi.xsd.SecurityGroupIdentifier securitygroupIdentifier = null;
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.RfCrossBusyCrossMute AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Cross Busy")]
		[Description("Cross Busy")]
		public astro25.ralromex.com.RfCrossBusyCrossMuteCrossBusy CrossBusy
		{
			get
			{
				return AstroObject.crossBusy;
			}
			set
			{
				AstroObject.crossBusy=value;
			}
		}
		[CreateOnly(true)]
		[Description("First Frequency")]
		[DisplayName("First Frequency")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public pmi.xsd.FrequencyIdentifier FirstFrequencyIdentifier
		{
			get
			{
				return firstFrequencyIdentifier;
			}
			// Stores the reference as given, null allowed; the setter itself enforces none of the
			// restrictions expressed by the attributes above.
			set
			{
				firstFrequencyIdentifier = value;
			}
		}
		[Browsable(false)]
		[Description("Record Identifier")]
		[DisplayName("Record Identifier")]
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
		[DisplayName("RF Cross Mute Type")]
		[Description("RF Cross Mute Type")]
		public astro25.ralromex.com.RfCrossBusyCrossMuteRfCrossMuteType RfCrossMuteType
		{
			get
			{
				return AstroObject.rfCrossMuteType;
			}
			set
			{
				AstroObject.rfCrossMuteType=value;
			}
		}
		[CreateOnly(true)]
		[Description("Second Frequency")]
		[DisplayName("Second Frequency")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public pmi.xsd.FrequencyIdentifier SecondFrequencyIdentifier
		{
			get
			{
				return secondFrequencyIdentifier;
			}
			set
			{
				secondFrequencyIdentifier = value;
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
		[Browsable(false)]
		[Description("Date Modified")]
		[DisplayName("Date Modified")]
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
		public RfCrossBusyCrossMute()
		{
		}
		/// <summary>
		/// Wraps p in place; the three identifier fields remain null, since nothing is read from p
		/// into them.
		/// </summary>
		public RfCrossBusyCrossMute(astro25.ralromex.com.RfCrossBusyCrossMute p)
		{
			AstroObject = p;
		}
	}
}
