/*
 * Wraps an astro25.ralromex.com.PagingToneType record, exposing its Id, tone frequency, tone digit
 * and record type as properties that read and write the inner object's fields directly. Grid
 * attributes hide the Id and the inner object and show the digit and record type as read-only.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class PagingToneType
	{
		object astroLock = new object();
		private astro25.ralromex.com.PagingToneType astroObject = new astro25.ralromex.com.PagingToneType();
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.PagingToneType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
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
				// Raises the inner object's specified flag on every Id write, even a write of
				// zero; nothing here ever clears it.
				AstroObject.objectIdSpecified = true;
			}
		}
		[Description("Tone Frequency (Hz)")]
		[DisplayName("Tone Frequency (Hz)")]
		public System.Double PagingToneFrequency
		{
			get
			{
				return AstroObject.pagingToneFrequency;
			}
			set
			{
				AstroObject.pagingToneFrequency=value;
			}
		}
		[ReadOnly(true)]
		[DisplayName("Tone Digit")]
		[Description("Tone Digit")]
		public System.String PagingToneIndex
		{
			get
			{
				return AstroObject.pagingToneIndex;
			}
			set
			{
				AstroObject.pagingToneIndex=value;
			}
		}
		[DisplayName("Record Type")]
		[Description("Record Type")]
		[ReadOnly(true)]
		public astro25.ralromex.com.PagingToneTypeRecordType RecordType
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
		public PagingToneType()
		{
		}
		/// <summary>
		/// Shares p rather than copying it, so edits made through this wrapper change p; a null p
		/// makes any later property access throw.
		/// </summary>
		public PagingToneType(astro25.ralromex.com.PagingToneType p)
		{
			AstroObject = p;
		}
	}
}
