/*
 * Presents a console capability profile record from the astro25.ralromex.com namespace as a
 * property-grid object whose seven settings read and write the matching fields of the wrapped
 * record. Instances are also nested inside ConsoleGroupCapabilityProfile, which links this
 * wrapper's record with its own record so that edits made here show up in the parent.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace pmi.xsd
{
	[System.Serializable ()]
	public class ConsoleCapabilityProfileType
	{
		private object astroLock = new object();
		/// <summary>
		/// Starts as a fresh record; ConsoleGroupCapabilityProfile either copies this reference
		/// into its own record or overwrites it with the record's nested profile, so which object
		/// this field points to depends on how the parent was built.
		/// </summary>
		private astro25.ralromex.com.ConsoleCapabilityProfileType astroObject = new astro25.ralromex.com.ConsoleCapabilityProfileType();

		[Browsable(false)]
		[XmlIgnore]
		public astro25.ralromex.com.ConsoleCapabilityProfileType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			// Replacing the record here does not update any parent record that still points at the
			// old one.
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Audio Destination")]
		[Description("Audio Destination")]
		public astro25.ralromex.com.ConsoleCapabilityProfileTypeCanModifyAudioDestination CanModifyAudioDestination
		{
			get {return AstroObject.canModifyAudioDestination;}
			set {AstroObject.canModifyAudioDestination =  value;}
		}
		[DisplayName("Critical Resource Select")]
		[Description("Critical Resource Select")]
		public astro25.ralromex.com.ConsoleCapabilityProfileTypeCanSetCriticalResource CanSetCriticalResource
		{
			get {return AstroObject.canSetCriticalResource;}
			set {AstroObject.canSetCriticalResource =  value;}
		}
		[DisplayName("Inbound PTT")]
		[Description("Inbound PTT")]
		public astro25.ralromex.com.ConsoleCapabilityProfileTypeDisplayInboundPtt DisplayInboundPtt
		{
			get {return AstroObject.displayInboundPtt;}
			set {AstroObject.displayInboundPtt =  value;}
		}
		[DisplayName("Instant Transmit")]
		[Description("Instant Transmit")]
		public astro25.ralromex.com.ConsoleCapabilityProfileTypeEnableInstantTransmit EnableInstantTransmit
		{
			get {return AstroObject.enableInstantTransmit;}
			set {AstroObject.enableInstantTransmit =  value;}
		}
		[DisplayName("Single Select")]
		[Description("Single Select")]
		public astro25.ralromex.com.ConsoleCapabilityProfileTypeEnableSingleSelect EnableSingleSelect
		{
			get {return AstroObject.enableSingleSelect;}
			set {AstroObject.enableSingleSelect =  value;}
		}
		[DisplayName("Volume Control")]
		[Description("Volume Control")]
		public astro25.ralromex.com.ConsoleCapabilityProfileTypeEnableVolumeControl EnableVolumeControl
		{
			get {return AstroObject.enableVolumeControl;}
			set {AstroObject.enableVolumeControl =  value;}
		}
		[DisplayName("Show Inbound Call Indicator")]
		[Description("Show Inbound Call Indicator")]
		public astro25.ralromex.com.ConsoleCapabilityProfileTypeIndicateInboundCall IndicateInboundCall
		{
			get {return AstroObject.indicateInboundCall;}
			set {AstroObject.indicateInboundCall =  value;}
		}

		public ConsoleCapabilityProfileType(){}
		public ConsoleCapabilityProfileType(astro25.ralromex.com.ConsoleCapabilityProfileType p)
		{
			// Keeps p itself, so edits go straight into the caller's record.
			this.AstroObject = p;
		}


	}

}
