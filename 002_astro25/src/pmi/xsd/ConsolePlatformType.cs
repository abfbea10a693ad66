/*
 * Exposes a console platform record from the astro25.ralromex.com namespace as a property-grid
 * object, with every visible property reading or writing one field of the wrapped record and none
 * kept in the wrapper. Alias, hostname, the noise suppression choice, the inbound event display
 * and the OTEK settings all go straight through, so the record is the single place these values
 * live.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace pmi.xsd
{
	[System.Serializable ()]
	public class ConsolePlatformType
	{
		private object astroLock = new object();
		private astro25.ralromex.com.ConsolePlatformType astroObject = new astro25.ralromex.com.ConsolePlatformType();

		[Browsable(false)]
		[XmlIgnore]
		public astro25.ralromex.com.ConsolePlatformType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			// The lock covers only getting or swapping this reference; the forwarding properties
			// below release it before they touch a field.
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Dispatch Console Alias")]
		[Description("Dispatch Console Alias")]
		public string Alias
		{
			get {return AstroObject.alias;}
			set {AstroObject.alias =  value;}
		}
		[DisplayName("AMBE+2 Noise Suppression Algorithm")]
		[Description("AMBE+2 Noise Suppression Algorithm")]
		public astro25.ralromex.com.ConsolePlatformTypeAmbeNoiseSupprAlg AmbeNoiseSupprAlg
		{
			get {return AstroObject.ambeNoiseSupprAlg;}
			set {AstroObject.ambeNoiseSupprAlg =  value;}
		}
		[DisplayName("Full Computer Name")]
		[Description("Full Computer Name")]
		[CreateOnly(true)]
		public string Hostname
		{
			get {return AstroObject.hostname;}
			set {AstroObject.hostname =  value;}
		}
		[DisplayName("Inbound Event Display")]
		[Description("Inbound Event Display")]
		public astro25.ralromex.com.ConsolePlatformTypeInboundEventDisplay InboundEventDisplay
		{
			get {return AstroObject.inboundEventDisplay;}
			set {AstroObject.inboundEventDisplay =  value;}
		}
		[DisplayName("OTEK Capable")]
		[Description("OTEK Capable")]
		public astro25.ralromex.com.ConsolePlatformTypeOtekCapable OtekCapable
		{
			get {return AstroObject.otekCapable;}
			set {AstroObject.otekCapable =  value;}
		}
		[DisplayName("OTEK Inactivity Time Period (hr)")]
		[Description("OTEK Inactivity Time Period (hr)")]
		public int OtekInactivityTime
		{
			get {return AstroObject.otekInactivityTime;}
			// Stored without checks, so 0 or a negative number of hours passes through to the
			// record unchanged.
			set {AstroObject.otekInactivityTime =  value;}
		}
		[DisplayName("OTEK Receive Security Level")]
		[Description("OTEK Receive Security Level")]
		public astro25.ralromex.com.ConsolePlatformTypeOtekRxSecurityLevel OtekRxSecurityLevel
		{
			get {return AstroObject.otekRxSecurityLevel;}
			set {AstroObject.otekRxSecurityLevel =  value;}
		}
		[DisplayName("OTEK Transmit Security Level")]
		[Description("OTEK Transmit Security Level")]
		public astro25.ralromex.com.ConsolePlatformTypeOtekTxSecurityLevel OtekTxSecurityLevel
		{
			get {return AstroObject.otekTxSecurityLevel;}
			set {AstroObject.otekTxSecurityLevel =  value;}
		}
		[DisplayName("Dispatch Console ID")]
		[Description("Dispatch Console ID")]
		[CreateOnly(true)]
		public int PlatformId
		{
			get {return AstroObject.platformId;}
			// Plain forwarding: writing 5 sets platformId to 5 with no uniqueness or range check
			// here.
			set {AstroObject.platformId =  value;}
		}

		public ConsolePlatformType(){}
		public ConsolePlatformType(astro25.ralromex.com.ConsolePlatformType p)
		{
			// Adopts p itself, so the wrapper and caller edit one record.
			this.AstroObject = p;
		}


	}

}
