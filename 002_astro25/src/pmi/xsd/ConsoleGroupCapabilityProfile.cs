/*
 * Wraps a console group capability profile record from the astro25.ralromex.com namespace for a
 * property grid and links it to a nested ConsoleCapabilityProfileType wrapper. Most properties
 * forward to fields of the wrapped record, while the nested profile and the security group are
 * held in wrapper fields instead. The parameterless constructor calls WireUp, which places the
 * nested wrapper's record into this record so both edit one shared object. The other constructor
 * goes the other way and points the nested wrapper at the record's existing nested profile.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace pmi.xsd
{
	[System.Serializable ()]
	public class ConsoleGroupCapabilityProfile:pmiObject
	{
		private object astroLock = new object();
		/// <summary>
		/// This field and consolecapabilityprofile are both initialised before any constructor body
		/// runs, so WireUp finds two non-null records to link when called from the parameterless
		/// constructor.
		/// </summary>
		private astro25.ralromex.com.ConsoleGroupCapabilityProfile astroObject = new astro25.ralromex.com.ConsoleGroupCapabilityProfile();

		[Browsable(false)]
		[XmlIgnore]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfile AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Channel Marker Enabled")]
		[Description("Channel Marker Enabled")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileChannelMarker ChannelMarker
		{
			get {return AstroObject.channelMarker;}
			set {AstroObject.channelMarker =  value;}
		}
		/// <summary>
		/// Owned by the wrapper, not by AstroObject; it is joined to
		/// AstroObject.consolecapabilityprofile only in WireUp and in the wrapping constructor.
		/// </summary>
		private ConsoleCapabilityProfileType consolecapabilityprofile = new ConsoleCapabilityProfileType();
		[DisplayName("Console Capability Profile Type")]
		[TypeConverter(typeof(ObjectConverter))]
		[Description("Console Capability Profile Type")]
		public ConsoleCapabilityProfileType Consolecapabilityprofile
		{
			get { return consolecapabilityprofile; }
			// Assigning a new wrapper here does not re-link AstroObject.consolecapabilityprofile,
			// so edits to the new wrapper are not reflected in AstroObject until WireUp runs
			// again.
			set { consolecapabilityprofile = value; }
		}
		[DisplayName("Emergency Acknowledge")]
		[Description("Emergency Acknowledge")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileEmergAck EmergAck
		{
			get {return AstroObject.emergAck;}
			set {AstroObject.emergAck =  value;}
		}
		[DisplayName("Emergency Alarm")]
		[Description("Emergency Alarm")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileEmergAlarm EmergAlarm
		{
			get {return AstroObject.emergAlarm;}
			set {AstroObject.emergAlarm =  value;}
		}
		[DisplayName("Emergency Setup")]
		[Description("Emergency Setup")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileEmergeSetup EmergeSetup
		{
			get {return AstroObject.emergeSetup;}
			set {AstroObject.emergeSetup =  value;}
		}
		[DisplayName("End Emergency")]
		[Description("End Emergency")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileEndEmerg EndEmerg
		{
			get {return AstroObject.endEmerg;}
			set {AstroObject.endEmerg =  value;}
		}
		[DisplayName("Inbound Emergency")]
		[Description("Inbound Emergency")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileInboundEmerg InboundEmerg
		{
			get {return AstroObject.inboundEmerg;}
			set {AstroObject.inboundEmerg =  value;}
		}
		[DisplayName("Logging Group Call")]
		[Description("Logging Group Call")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileLoggingGroupCall LoggingGroupCall
		{
			get {return AstroObject.loggingGroupCall;}
			set {AstroObject.loggingGroupCall =  value;}
		}
		[DisplayName("Record Identifier")]
		[XmlIgnore]
		[Browsable(false)]
		[Description("Record Identifier")]
		public ulong ObjectId
		{
			get {return AstroObject.objectId;}
			// Any write, 0 included, also sets objectIdSpecified to true; nothing here clears it.
			set {AstroObject.objectId =  value; AstroObject.objectIdSpecified=true;}
		}
		[DisplayName("Patch")]
		[Description("Patch")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfilePatch Patch
		{
			get {return AstroObject.patch;}
			set {AstroObject.patch =  value;}
		}
		[DisplayName("Priority Select")]
		[Description("Priority Select")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfilePrioritySelect PrioritySelect
		{
			get {return AstroObject.prioritySelect;}
			set {AstroObject.prioritySelect =  value;}
		}
		[DisplayName("Console Group Capabilities Profile Alias")]
		[Description("Console Group Capabilities Profile Alias")]
		public string ProfileAlias
		{
			get {return AstroObject.profileAlias;}
			set {AstroObject.profileAlias =  value;}
		}
		[DisplayName("Console Group Capabilities Profile ID")]
		[CreateOnly(true)]
		[Description("Console Group Capabilities Profile ID")]
		public int ProfileId
		{
			get {return AstroObject.profileId;}
			set {AstroObject.profileId =  value;}
		}
		[DisplayName("Radio Status")]
		[Description("Radio Status")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileRadioStatus RadioStatus
		{
			get {return AstroObject.radioStatus;}
			set {AstroObject.radioStatus =  value;}
		}
		[DisplayName("Remote Monitor")]
		[Description("Remote Monitor")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileRemoteMonitor RemoteMonitor
		{
			get {return AstroObject.remoteMonitor;}
			set {AstroObject.remoteMonitor =  value;}
		}
		[DisplayName("Repeater On")]
		[Description("Repeater On")]
		public astro25.ralromex.com.ConsoleGroupCapabilityProfileRepeaterOn RepeaterOn
		{
			get {return AstroObject.repeaterOn;}
			set {AstroObject.repeaterOn =  value;}
		}
		[DisplayName("Security")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[Description("Security")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public SecurityGroupIdentifier SecuritygroupIdentifier
		{
			get { return securitygroupIdentifier; }
			// Kept only in the wrapper and null until set; it is not forwarded to AstroObject.
			set { securitygroupIdentifier = value; }
		}
		private SecurityGroupIdentifier securitygroupIdentifier;
		[DisplayName("Date Modified")]
		[Browsable(false)]
		[Description("Date Modified")]
		public string Timestamp
		{
			get {return AstroObject.timestamp;}
			set {AstroObject.timestamp =  value;}
		}

		public ConsoleGroupCapabilityProfile()
		{
			WireUp();
		}
		public ConsoleGroupCapabilityProfile(astro25.ralromex.com.ConsoleGroupCapabilityProfile p)
		{
			this.AstroObject = p;
			// Makes the nested wrapper share the record's own nested profile, so edits through
			// Consolecapabilityprofile land in p; a null p.consolecapabilityprofile leaves that
			// wrapper with a null record. This path does not call WireUp.
			this.consolecapabilityprofile.AstroObject = p.consolecapabilityprofile;
		}
		
		public override void WireUp()
		{
			base.WireUp();
			// Copies the nested wrapper's record reference into this record after the base class
			// has done its part; for example, setting Consolecapabilityprofile.EnableVolumeControl
			// afterwards changes AstroObject.consolecapabilityprofile too, since both name the
			// same object.
			AstroObject.consolecapabilityprofile = consolecapabilityprofile.AstroObject;
		}

	}

}
