/*
 * Wraps generated schema objects from the astro25.ralromex.com namespace so that their fields can
 * be shown in a property grid and written by XmlSerializer. Each class owns one inner object
 * behind a lock-guarded AstroObject property, and most public properties read and write straight
 * through to it, so swapping AstroObject at once changes what they report. The two pmiObject
 * subclasses also keep reference identifiers in their own fields, outside the inner object.
 * Constructors either start from a fresh inner object or adopt the one passed in without copying
 * it.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace pmi.xsd
{
	/// <summary>
	/// Wraps the data subsystem settings; unlike the permission classes it has no base class and no
	/// state beyond the inner object.
	/// </summary>
	[Serializable()] public class DataSubsystemType
	{
	#region Astro Data
	/// <summary>
	/// Used only by AstroObject, so that fetching and replacing the inner reference never
	/// interleave.
	/// </summary>
	private object astroLock = new object();
	/// <summary>
	/// Starts as a new inner object so that the pass-through properties work on an instance made
	/// with the parameterless constructor.
	/// </summary>
	private astro25.ralromex.com.DataSubsystemType astroObject = new astro25.ralromex.com.DataSubsystemType();
	/// <summary>
	/// Hidden from the grid and skipped by XmlSerializer, so the inner object reaches XML only
	/// through this wrapper's own properties. The lock covers only getting or swapping the
	/// reference; reading or writing a field of the returned object happens after the lock is
	/// released.
	/// </summary>
	[XmlIgnore()][System.ComponentModel.Browsable(false)] public astro25.ralromex.com.DataSubsystemType AstroObject
	{
		get 
		{
			lock (astroLock)
			{
				return astroObject;
			}
		}
		set
		{
			lock (astroLock)
			{
				this.astroObject = value;
			}
		}
	}
	#endregion
	#region Astro Properties
	/// <summary>
	/// ReadOnly only blocks editing in the property grid; code can still assign through the setter,
	/// which writes the inner apnOperatorId.
	/// </summary>
	[ReadOnly(true)]
	[Description("APN Operator ID")]
	[DisplayName("APN Operator ID")]
	public string ApnOperatorId
	{
		// Goes through AstroObject on every access, so it reads whichever inner object is current
		// at the time of the call.
		get { return AstroObject.apnOperatorId; }
		set { AstroObject.apnOperatorId = value; }
	}
	[DisplayName("Conventional IVD Data Broadcast Capability")]
	[Description("Conventional IVD Data Broadcast Capability")]
	public astro25.ralromex.com.DataSubsystemTypeConvIvdDataBcastCap ConvIvdDataBcastCap
	{
		// The enum value is stored as given with no range check, so any integer cast to this enum
		// reaches the inner object.
		get { return AstroObject.convIvdDataBcastCap; }
		set { AstroObject.convIvdDataBcastCap = value; }
	}
	#endregion
		/// <summary>
		/// Keeps the inner object created by the field initializer.
		/// </summary>
		public DataSubsystemType() { }
		public DataSubsystemType(astro25.ralromex.com.DataSubsystemType p)
		{
			// Adopts p by reference, so edits made through this wrapper are seen by any other
			// holder of p and the reverse. If p is null, every pass-through property then throws
			// NullReferenceException.
			AstroObject = p;
		}
	}
	/// <summary>
	/// Default talkgroup access permissions. The enum settings, the record id and the timestamp
	/// live in the inner object, while the four profile and security group references are plain
	/// fields of this wrapper.
	/// </summary>
	[Serializable()] public class DefaultGroupAccessPermissions : pmiObject
	{
	/// <summary>
	/// Start null and are never written into or read from the inner object, so replacing
	/// AstroObject leaves them unchanged.
	/// </summary>
	private ConsoleGroupCapabilityProfileIdentifier consolegroupcapabilityprofileIdentifier;
	private GroupCapabilityProfileIdentifier groupcapabilityprofileIdentifier;
	private GroupSiteAccessProfileIdentifier groupsiteaccessprofileIdentifier;
	private SecurityGroupIdentifier securitygroupIdentifier;
	#region Astro Data
	private object astroLock = new object();
	private astro25.ralromex.com.DefaultGroupAccessPermissions astroObject = new astro25.ralromex.com.DefaultGroupAccessPermissions();
	[XmlIgnore()][System.ComponentModel.Browsable(false)] public astro25.ralromex.com.DefaultGroupAccessPermissions AstroObject
	{
		get 
		{
			lock (astroLock)
			{
				return astroObject;
			}
		}
		set
		{
			lock (astroLock)
			{
				this.astroObject = value;
			}
		}
	}
	#endregion
	#region Astro Properties
	/// <summary>
	/// Shown with ObjectReadOnlyConverter and edited through EllipsisTypeEditor; the getter and
	/// setter touch only the local field.
	/// </summary>
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("Console TG/MG Capabilities Profile")]
	[Description("Console TG/MG Capabilities Profile")]
	public ConsoleGroupCapabilityProfileIdentifier ConsolegroupcapabilityprofileIdentifier
	{
		get { return consolegroupcapabilityprofileIdentifier; }
		set { consolegroupcapabilityprofileIdentifier = value; }
	}
	[DisplayName("Access Type")]
	[Description("Access Type")]
	public astro25.ralromex.com.DefaultGroupAccessPermissionsGroupAccessType GroupAccessType
	{
		// Passes straight through, so the value belongs to the inner object and moves with it if
		// AstroObject is replaced.
		get { return AstroObject.groupAccessType; }
		set { AstroObject.groupAccessType = value; }
	}
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("TG/MG Capabilities Profile")]
	[Description("TG/MG Capabilities Profile")]
	public GroupCapabilityProfileIdentifier GroupcapabilityprofileIdentifier
	{
		get { return groupcapabilityprofileIdentifier; }
		set { groupcapabilityprofileIdentifier = value; }
	}
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("TG/MG Site Access Profile")]
	[Description("TG/MG Site Access Profile")]
	public GroupSiteAccessProfileIdentifier GroupsiteaccessprofileIdentifier
	{
		get { return groupsiteaccessprofileIdentifier; }
		set { groupsiteaccessprofileIdentifier = value; }
	}
	/// <summary>
	/// Hidden from the grid and skipped by XmlSerializer on this wrapper, so the record id reaches
	/// XML only inside the inner object.
	/// </summary>
	[Browsable(false)]
	[XmlIgnore()]
	[DisplayName("Record Identifier")]
	[Description("Record Identifier")]
	public ulong ObjectId
	{
		get { return AstroObject.objectId; }
		// Setting objectIdSpecified follows the XmlSerializer convention for optional values:
		// while the flag is false the id is left out when the inner object is serialized. Any
		// assignment, even 0, marks it present. The getter ignores the flag and returns the stored
		// value either way.
		set { AstroObject.objectId = value; AstroObject.objectIdSpecified = true; }
	}
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("Security Group")]
	[Description("Security Group")]
	public SecurityGroupIdentifier SecuritygroupIdentifier
	{
		get { return securitygroupIdentifier; }
		set { securitygroupIdentifier = value; }
	}
	[DisplayName("SBR Channel Selection")]
	[Description("SBR Channel Selection")]
	public astro25.ralromex.com.DefaultGroupAccessPermissionsSubBandRestrictionChanSelAlgorithm SubBandRestrictionChanSelAlgorithm
	{
		get { return AstroObject.subBandRestrictionChanSelAlgorithm; }
		set { AstroObject.subBandRestrictionChanSelAlgorithm = value; }
	}
	/// <summary>
	/// Hidden from the grid but, unlike ObjectId, not marked XmlIgnore, so XmlSerializer still
	/// writes it from this wrapper. The string passes through with no parsing or format check.
	/// </summary>
	[Browsable(false)]
	[DisplayName("Date Modified")]
	[Description("Date Modified")]
	public string Timestamp
	{
		get { return AstroObject.timestamp; }
		set { AstroObject.timestamp = value; }
	}
	#endregion
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to rebuild the wrapper; it keeps
		/// the initializer's inner object.
		/// </summary>
		public DefaultGroupAccessPermissions() { }
		public DefaultGroupAccessPermissions(astro25.ralromex.com.DefaultGroupAccessPermissions p)
		{
			// Adopts p by reference in the same way as DataSubsystemType; the four identifier
			// fields stay null after this constructor.
			AstroObject = p;
		}
	}
	/// <summary>
	/// Default access permissions for individual radios, split like DefaultGroupAccessPermissions:
	/// five reference identifiers as local fields, and the rest in the inner object.
	/// </summary>
	[Serializable()] public class DefaultRadioAccessPermissions : pmiObject
	{
	/// <summary>
	/// Null until assigned and kept apart from the inner object, so swapping AstroObject leaves
	/// them unchanged.
	/// </summary>
	private CommonReferenceKeyIdentifier commonreferencekeyIdentifier;
	private IndividualSiteAccessProfileIdentifier individualsiteaccessprofileIdentifier;
	private InterconnectUserProfileIdentifier interconnectuserprofileIdentifier;
	private RadioUserCapabilityProfileIdentifier radiousercapabilityprofileIdentifier;
	private SecurityGroupIdentifier securitygroupIdentifier;
	#region Astro Data
	private object astroLock = new object();
	private astro25.ralromex.com.DefaultRadioAccessPermissions astroObject = new astro25.ralromex.com.DefaultRadioAccessPermissions();
	/// <summary>
	/// Same attributes as the other AstroObject properties, listed in the other order, which makes
	/// no difference.
	/// </summary>
	[Browsable(false)][XmlIgnore()] public astro25.ralromex.com.DefaultRadioAccessPermissions AstroObject
	{
		get 
		{
			lock (astroLock)
			{
				return astroObject;
			}
		}
		set
		{
			lock (astroLock)
			{
				this.astroObject = value;
			}
		}
	}
	#endregion
	#region Astro Properties
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("Interconnect Secure Key Reference")]
	[Description("Interconnect Secure Key Reference")]
	public CommonReferenceKeyIdentifier CommonreferencekeyIdentifier
	{
		get { return commonreferencekeyIdentifier; }
		set { commonreferencekeyIdentifier = value; }
	}
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("Radio Site Access")]
	[Description("Radio Site Access")]
	public IndividualSiteAccessProfileIdentifier IndividualsiteaccessprofileIdentifier
	{
		get { return individualsiteaccessprofileIdentifier; }
		set { individualsiteaccessprofileIdentifier = value; }
	}
	[DisplayName("Interconnect Enabled")]
	[Description("Interconnect Enabled")]
	public astro25.ralromex.com.DefaultRadioAccessPermissionsInterconnectCapable InterconnectCapable
	{
		// The enum value passes straight through with no check of how it relates to the
		// interconnect user profile or key reference fields.
		get { return AstroObject.interconnectCapable; }
		set { AstroObject.interconnectCapable = value; }
	}
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("Interconnect User Profile")]
	[Description("Interconnect User Profile")]
	public InterconnectUserProfileIdentifier InterconnectuserprofileIdentifier
	{
		get { return interconnectuserprofileIdentifier; }
		set { interconnectuserprofileIdentifier = value; }
	}
	[Browsable(false)]
	[XmlIgnore()]
	[DisplayName("Record Identifier")]
	[Description("Record Identifier")]
	public ulong ObjectId
	{
		get { return AstroObject.objectId; }
		// Same rule as in the group class: assigning the id sets objectIdSpecified, so it will be
		// included when the inner object is serialized.
		set { AstroObject.objectId = value; AstroObject.objectIdSpecified = true; }
	}
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("Radio Capabilities Profile")]
	[Description("Radio Capabilities Profile")]
	public RadioUserCapabilityProfileIdentifier RadiousercapabilityprofileIdentifier
	{
		get { return radiousercapabilityprofileIdentifier; }
		set { radiousercapabilityprofileIdentifier = value; }
	}
	[DisplayName("Secure Communication Mode")]
	[Description("Secure Communication Mode")]
	public astro25.ralromex.com.DefaultRadioAccessPermissionsSecureCommunicationMode SecureCommunicationMode
	{
		get { return AstroObject.secureCommunicationMode; }
		// Stored without any check against SecureLandMobileStartMode; each of the two values is
		// written on its own.
		set { AstroObject.secureCommunicationMode = value; }
	}
	[DisplayName("Secure Land to Mobile Start Mode")]
	[Description("Secure Land to Mobile Start Mode")]
	public astro25.ralromex.com.DefaultRadioAccessPermissionsSecureLandMobileStartMode SecureLandMobileStartMode
	{
		get { return AstroObject.secureLandMobileStartMode; }
		set { AstroObject.secureLandMobileStartMode = value; }
	}
	[TypeConverter(typeof(ObjectReadOnlyConverter))]
	[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
	[DisplayName("Security Group")]
	[Description("Security Group")]
	public SecurityGroupIdentifier SecuritygroupIdentifier
	{
		get { return securitygroupIdentifier; }
		set { securitygroupIdentifier = value; }
	}
	[Browsable(false)]
	[DisplayName("Date Modified")]
	[Description("Date Modified")]
	public string Timestamp
	{
		// Hidden from the grid but still serialized from this wrapper, since it lacks XmlIgnore.
		get { return AstroObject.timestamp; }
		set { AstroObject.timestamp = value; }
	}
	[DisplayName("Voice Enabled")]
	[Description("Voice Enabled")]
	public astro25.ralromex.com.DefaultRadioAccessPermissionsVoiceEnabled VoiceEnabled
	{
		// Passes through to the inner voiceEnabled field with no link to the other settings.
		get { return AstroObject.voiceEnabled; }
		set { AstroObject.voiceEnabled = value; }
	}
	#endregion
		public DefaultRadioAccessPermissions() { }
		public DefaultRadioAccessPermissions(astro25.ralromex.com.DefaultRadioAccessPermissions p)
		{
			// Only the inner object is replaced; the five identifier fields remain null.
			AstroObject = p;
		}
	}
	/// <summary>
	/// Conventional channel settings. Every property passes through to the inner object, with no
	/// local fields and no base class.
	/// </summary>
	[Serializable()] public class DigitalCapableConventionalChannelType
	{
	#region Astro Data
	private object astroLock = new object();
	private astro25.ralromex.com.DigitalCapableConventionalChannelType astroObject = new astro25.ralromex.com.DigitalCapableConventionalChannelType();
	[XmlIgnore()][System.ComponentModel.Browsable(false)] public astro25.ralromex.com.DigitalCapableConventionalChannelType AstroObject
	{
		get 
		{
			lock (astroLock)
			{
				return astroObject;
			}
		}
		set
		{
			lock (astroLock)
			{
				this.astroObject = value;
			}
		}
	}
	#endregion
	#region Astro Properties
	[DisplayName("Auto Key")]
	[Description("Auto Key")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeAutoKey AutoKey
	{
		get { return AstroObject.autoKey; }
		// The enum value is written as given, like every other enum property in this class.
		set { AstroObject.autoKey = value; }
	}
	[DisplayName("Base Type")]
	[Description("Base Type")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeBaseType BaseType
	{
		get { return AstroObject.baseType; }
		set { AstroObject.baseType = value; }
	}
	[DisplayName("Data Capable")]
	[Description("Data Capable")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeDataCapable DataCapable
	{
		get { return AstroObject.dataCapable; }
		set { AstroObject.dataCapable = value; }
	}
	/// <summary>
	/// Milliseconds, per the display name. The int passes through with no range check, so zero or
	/// negative values reach the inner object unchanged.
	/// </summary>
	[DisplayName("Control Station Pacing Interval (msec)")]
	[Description("Control Station Pacing Interval (msec)")]
	public int DataControlStationPacingInterval
	{
		get { return AstroObject.dataControlStationPacingInterval; }
		set { AstroObject.dataControlStationPacingInterval = value; }
	}
	[DisplayName("Conventional Channel Data Mode")]
	[Description("Conventional Channel Data Mode")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode DataConventionalChannelDataMode
	{
		get { return AstroObject.dataConventionalChannelDataMode; }
		set { AstroObject.dataConventionalChannelDataMode = value; }
	}
	[DisplayName("Voice Repeat")]
	[Description("Voice Repeat")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeDataVoiceRepeat DataVoiceRepeat
	{
		get { return AstroObject.dataVoiceRepeat; }
		set { AstroObject.dataVoiceRepeat = value; }
	}
	[DisplayName("Conventional Vote Scan")]
	[Description("Conventional Vote Scan")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeDataVoteScan DataVoteScan
	{
		get { return AstroObject.dataVoteScan; }
		set { AstroObject.dataVoteScan = value; }
	}
	[DisplayName("Fast Unmute")]
	[Description("Fast Unmute")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeFastUnmute FastUnmute
	{
		get { return AstroObject.fastUnmute; }
		set { AstroObject.fastUnmute = value; }
	}
	[DisplayName("Conventional Frequency Select")]
	[Description("Conventional Frequency Select")]
	public int FrequencySelect
	{
		// Plain int pass-through with no bounds check on the selected frequency value.
		get { return AstroObject.frequencySelect; }
		set { AstroObject.frequencySelect = value; }
	}
	[DisplayName("Ignore Call To Other")]
	[Description("Ignore Call To Other")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall IgnoreMobileToMobileCall
	{
		get { return AstroObject.ignoreMobileToMobileCall; }
		set { AstroObject.ignoreMobileToMobileCall = value; }
	}
	[DisplayName("Inbound Voice Selective Call")]
	[Description("Inbound Voice Selective Call")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall InboundVoiceSelectiveCall
	{
		get { return AstroObject.inboundVoiceSelectiveCall; }
		set { AstroObject.inboundVoiceSelectiveCall = value; }
	}
	[DisplayName("Node Type")]
	[Description("Node Type")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeNodeType NodeType
	{
		get { return AstroObject.nodeType; }
		set { AstroObject.nodeType = value; }
	}
	[DisplayName("Outbound Voice Selective Call")]
	[Description("Outbound Voice Selective Call")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall OutboundVoiceSelectiveCall
	{
		get { return AstroObject.outboundVoiceSelectiveCall; }
		set { AstroObject.outboundVoiceSelectiveCall = value; }
	}
	[DisplayName("Repeat On/Off")]
	[Description("Repeat On/Off")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeRepeatOnOff RepeatOnOff
	{
		get { return AstroObject.repeatOnOff; }
		set { AstroObject.repeatOnOff = value; }
	}
	[DisplayName("Secure Key In")]
	[Description("Secure Key In")]
	public astro25.ralromex.com.DigitalCapableConventionalChannelTypeSecureKeyIn SecureKeyIn
	{
		get { return AstroObject.secureKeyIn; }
		set { AstroObject.secureKeyIn = value; }
	}
	#endregion
		/// <summary>
		/// Keeps the inner object made by the field initializer, so a new channel starts from that
		/// object's own defaults.
		/// </summary>
		public DigitalCapableConventionalChannelType() { }
		public DigitalCapableConventionalChannelType(astro25.ralromex.com.DigitalCapableConventionalChannelType p)
		{
			// Adopts p by reference; a null p makes every property in this class throw
			// NullReferenceException.
			AstroObject = p;
		}
	}
}
