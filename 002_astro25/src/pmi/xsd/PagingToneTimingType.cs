/*
 * Wraps an astro25.ralromex.com.PagingToneTimingType record so its Id, record type, delay,
 * duration and timing type can be read and edited as properties of this class. Each get or set
 * passes straight through to the inner object. The ComponentModel attributes give a property grid
 * its labels and hide the Id and the inner object. They also show the two type fields as read-only
 * in the grid, though their setters still write.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class PagingToneTimingType
	{
		/// <summary>
		/// Guards only the reading and swapping of the inner reference; the field reads and writes
		/// in the properties below run after the lock is released.
		/// </summary>
		object astroLock = new object();
		private astro25.ralromex.com.PagingToneTimingType astroObject = new astro25.ralromex.com.PagingToneTimingType();
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.PagingToneTimingType AstroObject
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
		[Description("Record Type")]
		[ReadOnly(true)]
		[DisplayName("Record Type")]
		public astro25.ralromex.com.PagingToneTimingTypeRecordType RecordType
		{
			get
			{
				return AstroObject.recordType;
			}
			set
			{
				AstroObject.recordType=value;
			}
		}
		[DisplayName("Delay (sec)")]
		[Description("Delay (sec)")]
		public System.Double ToneTimingDelay
		{
			get
			{
				return AstroObject.toneTimingDelay;
			}
			set
			{
				AstroObject.toneTimingDelay=value;
			}
		}
		[Description("Duration (sec)")]
		[DisplayName("Duration (sec)")]
		public System.Double ToneTimingDuration
		{
			get
			{
				return AstroObject.toneTimingDuration;
			}
			set
			{
				AstroObject.toneTimingDuration=value;
			}
		}
		[ReadOnly(true)]
		[Description("Type")]
		[DisplayName("Type")]
		public astro25.ralromex.com.PagingToneTimingTypeToneTimingType ToneTimingType
		{
			get
			{
				return AstroObject.toneTimingType;
			}
			set
			{
				AstroObject.toneTimingType=value;
			}
		}
		public PagingToneTimingType()
		{
		}
		public PagingToneTimingType(astro25.ralromex.com.PagingToneTimingType p)
		{
			AstroObject = p;
		}
	}
}
