/*
 * Wraps a generated analog conventional channel record for editing in a property grid and for XML
 * serialization. Most scalar properties forward to fields of the wrapped record, which they reach
 * through the locked AstroObject reference. Two nested parts, the common analog interface
 * parameters and the conventional channel type, are themselves wrappers whose objects must be
 * shared with the record. WireUp pushes those objects into the record for a new channel, and the
 * wrapping constructor pulls them from an existing one. Frequencies, key numbers, private lines
 * and every identifier reference are held only on the wrapper.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace pmi.xsd
{
	/// <summary>
	/// XmlIgnore on AstroObject keeps the record itself out of XML output; the record's values
	/// reach XML only through the forwarding properties below.
	/// </summary>
	[Serializable]
	public class AnalogConventionalChannel : pmiObject
	{
		/// <summary>
		/// get the Astro Object that this class wraps
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public astro25.ralromex.com.AnalogConventionalChannel AstroObject
		{
			// Only reading or swapping the reference is locked. A forwarding property such as
			// CorHoldoffdelay takes the reference under the lock and then touches the field with
			// no guard.
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		#region thread synchronization
		private object astroLock = new object();
		private astro25.ralromex.com.AnalogConventionalChannel astroObject = new astro25.ralromex.com.AnalogConventionalChannel();
		#endregion thread synchronization



		/// <summary>
		/// The lists start empty rather than null. Neither constructor nor WireUp copies them into
		/// AstroObject.
		/// </summary>
		private List<FrequencyType> analogfrequencyList = new List<FrequencyType>();
		private AuxIoIdentifier auxioIdentifier;
		/// <summary>
		/// Both nested wrappers are created up front because WireUp, run by the default
		/// constructor, reads their AstroObject to fill the record's slots.
		/// </summary>
		private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters = new CommonConvChanAnalogInterfaceParametersType();
		private ConventionalChannelType conventionalchannel = new ConventionalChannelType();
		private ConventionalSiteIdentifier conventionalsiteIdentifier;
		/// <summary>
		/// Each paging format slot is its own field even though several share one type. All of them
		/// start null and are still null after the wrapping constructor.
		/// </summary>
		private PagingFormatIdentifier dtmftouchcodeIdentifier;
		private List<KeyNumberType> keynumberList = new List<KeyNumberType>();
		private PagingFormatIdentifier knoxtouchcodeIdentifier;
		private ConventionalChannelIdentifier mainaltchannelIdentifier;
		private PagingFormatIdentifier motorola56toneIdentifier;
		private PagingFormatIdentifier quickcall1Identifier;
		private PagingFormatIdentifier quickcall2bIdentifier;
		private PagingFormatIdentifier quickcall2cIdentifier;
		private PagingFormatIdentifier quickcall2dIdentifier;
		private PagingFormatIdentifier quickcall2eIdentifier;
		private List<PrivateLineType> privatelineList = new List<PrivateLineType>();
		private SecurityGroupIdentifier securitygroupIdentifier;
		private PagingFormatIdentifier singletone05Identifier;
		private PagingFormatIdentifier singletone15Identifier;
		private ToneTableIdentifier tonetableIdentifier;
		/// <summary>
		/// For a new channel, the fresh record is linked to both nested wrappers, so values set
		/// through Commonconvchananaloginterfaceparameters or Conventionalchannel land in
		/// AstroObject.
		/// </summary>
		public AnalogConventionalChannel() { WireUp(); }
		/// <summary>
		/// Adopts an existing record and points the two nested wrappers at its sub-objects, the
		/// reverse direction of WireUp, which is not called here. The reference fields stay null
		/// and the lists stay empty. A null p throws when its first sub-object is read.
		/// </summary>
		public AnalogConventionalChannel(astro25.ralromex.com.AnalogConventionalChannel p)
		{
			AstroObject = p;
			commonconvchananaloginterfaceparameters.AstroObject = p.commonconvchananaloginterfaceparameters;
			conventionalchannel.AstroObject = p.conventionalchannel;
		}
		[DisplayName("Channel Frequencies")]
		[Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListConverter))]
		[Description("Channel Frequencies")]
		public List<FrequencyType> AnalogfrequencyList { get { return analogfrequencyList; } set { analogfrequencyList = value; } }
		[DisplayName("Analog Interface Type")]
		[Description("Analog Interface Type")]
		public astro25.ralromex.com.AnalogConventionalChannelAnalogInterfaceType AnalogInterfaceType { get { return AstroObject.analogInterfaceType; } set { AstroObject.analogInterfaceType = value; } }
		[DisplayName("AuxIO")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("AuxIO")]
		public AuxIoIdentifier AuxioIdentifier { get { return auxioIdentifier; } set { auxioIdentifier = value; } }
		[DisplayName("Base Type")]
		[Description("Base Type")]
		public astro25.ralromex.com.AnalogConventionalChannelBaseType BaseType { get { return AstroObject.baseType; } set { AstroObject.baseType = value; } }
		/// <summary>
		/// CreateOnly(true) is set on ChannelFeedback, ChannelId and ConventionalsiteIdentifier,
		/// but the setters themselves enforce nothing, so a later write still reaches the record or
		/// field.
		/// </summary>
		[CreateOnly(true)]
		[DisplayName("Proper Channel Feedback")]
		[Description("Proper Channel Feedback")]
		public astro25.ralromex.com.AnalogConventionalChannelChannelFeedback ChannelFeedback { get { return AstroObject.channelFeedback; } set { AstroObject.channelFeedback = value; } }
		[CreateOnly(true)]
		[DisplayName("Conventional Channel ID")]
		[Description("Conventional Channel ID")]
		public int ChannelId { get { return AstroObject.channelId; } set { AstroObject.channelId = value; } }
		[DisplayName("Common Conv Chan Analog Interface Parameters Type")]
		[TypeConverter(typeof(ObjectConverter))]
		[Description("Common Conv Chan Analog Interface Parameters Type")]
		public CommonConvChanAnalogInterfaceParametersType Commonconvchananaloginterfaceparameters { get { return commonconvchananaloginterfaceparameters; } set { commonconvchananaloginterfaceparameters = value; } }
		[DisplayName("Conventional Channel Type")]
		[TypeConverter(typeof(ObjectConverter))]
		[Description("Conventional Channel Type")]
		public ConventionalChannelType Conventionalchannel { get { return conventionalchannel; } set { conventionalchannel = value; } }
		[CreateOnly(true)]
		[DisplayName("Conventional Site")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Conventional Site")]
		public ConventionalSiteIdentifier ConventionalsiteIdentifier { get { return conventionalsiteIdentifier; } set { conventionalsiteIdentifier = value; } }
		[DisplayName("COR holdoff Delay (msec)")]
		[Description("COR holdoff Delay (msec)")]
		public int CorHoldoffdelay { get { return AstroObject.corHoldoffdelay; } set { AstroObject.corHoldoffdelay = value; } }
		[DisplayName("Paging Format DTMF Touch Code")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format DTMF Touch Code")]
		public PagingFormatIdentifier DtmftouchcodeIdentifier { get { return dtmftouchcodeIdentifier; } set { dtmftouchcodeIdentifier = value; } }
		[DisplayName("Duplex Patch Capable")]
		[Description("Duplex Patch Capable")]
		public astro25.ralromex.com.AnalogConventionalChannelDuplexPatchCapable DuplexPatchCapable { get { return AstroObject.duplexPatchCapable; } set { AstroObject.duplexPatchCapable = value; } }
		[DisplayName("Conventional Frequency Select")]
		[Description("Conventional Frequency Select")]
		public int? FrequencySelect { get { return AstroObject.frequencySelect; } set { AstroObject.frequencySelect = value; } }
		[DisplayName("4 Wire Impedance (Ohms)")]
		[Description("4 Wire Impedance (Ohms)")]
		public astro25.ralromex.com.AnalogConventionalChannelImpedance Impedance { get { return AstroObject.impedance; } set { AstroObject.impedance = value; } }
		[DisplayName("Channel Key Numbers")]
		[Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListConverter))]
		[Description("Channel Key Numbers")]
		public List<KeyNumberType> KeynumberList { get { return keynumberList; } set { keynumberList = value; } }
		[DisplayName("Paging Format Knox Touch Code")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format Knox Touch Code")]
		public PagingFormatIdentifier KnoxtouchcodeIdentifier { get { return knoxtouchcodeIdentifier; } set { knoxtouchcodeIdentifier = value; } }
		[DisplayName("LOBL")]
		[Description("LOBL")]
		public astro25.ralromex.com.AnalogConventionalChannelLobl Lobl { get { return AstroObject.lobl; } set { AstroObject.lobl = value; } }
		[DisplayName("LOBL Detect Threshold")]
		[Description("LOBL Detect Threshold")]
		public int LoblDetectThreshold { get { return AstroObject.loblDetectThreshold; } set { AstroObject.loblDetectThreshold = value; } }
		[DisplayName("Main/Alternate Configuration")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Main/Alternate Configuration")]
		public ConventionalChannelIdentifier MainaltchannelIdentifier { get { return mainaltchannelIdentifier; } set { mainaltchannelIdentifier = value; } }
		[DisplayName("Method to Detect Inbound Radio Transmission")]
		[Description("Method to Detect Inbound Radio Transmission")]
		public astro25.ralromex.com.AnalogConventionalChannelMethodToDetectInboundTransmission MethodToDetectInboundTransmission { get { return AstroObject.methodToDetectInboundTransmission; } set { AstroObject.methodToDetectInboundTransmission = value; } }
		[DisplayName("Method to Key the Transmitter")]
		[Description("Method to Key the Transmitter")]
		public astro25.ralromex.com.AnalogConventionalChannelMethodToKeyTransmitter MethodToKeyTransmitter { get { return AstroObject.methodToKeyTransmitter; } set { AstroObject.methodToKeyTransmitter = value; } }
		[DisplayName("Paging Format Motorola 5/6 Tone")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format Motorola 5/6 Tone")]
		public PagingFormatIdentifier Motorola56toneIdentifier { get { return motorola56toneIdentifier; } set { motorola56toneIdentifier = value; } }
		[DisplayName("Mute R2")]
		[Description("Mute R2")]
		public astro25.ralromex.com.AnalogConventionalChannelMuteR2 MuteR2 { get { return AstroObject.muteR2; } set { AstroObject.muteR2 = value; } }
		[DisplayName("Node Type")]
		[Description("Node Type")]
		public astro25.ralromex.com.AnalogConventionalChannelNodeType NodeType { get { return AstroObject.nodeType; } set { AstroObject.nodeType = value; } }
		/// <summary>
		/// This count is independent of KeynumberList, and nothing here keeps it in step with the
		/// list's length.
		/// </summary>
		[DisplayName("Number of Keys")]
		[Description("Number of Keys")]
		public int NumberOfKeys { get { return AstroObject.numberOfKeys; } set { AstroObject.numberOfKeys = value; } }
		[XmlIgnore]
		[Browsable(false)]
		[DisplayName("Record Identifier")]
		[Description("Record Identifier")]
		public ulong ObjectId { get { return AstroObject.objectId; } set { AstroObject.objectId = value; AstroObject.objectIdSpecified = true; } }
		[DisplayName("Page De-emphasis")]
		[Description("Page De-emphasis")]
		public astro25.ralromex.com.AnalogConventionalChannelPageDeemphasis PageDeemphasis { get { return AstroObject.pageDeemphasis; } set { AstroObject.pageDeemphasis = value; } }
		[DisplayName("PL Select")]
		[Description("PL Select")]
		public int PlSelect { get { return AstroObject.plSelect; } set { AstroObject.plSelect = value; } }
		[DisplayName("Channel Private Lines")]
		[Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListConverter))]
		[Description("Channel Private Lines")]
		public List<PrivateLineType> PrivatelineList { get { return privatelineList; } set { privatelineList = value; } }
		[DisplayName("Paging Format QuickCall I")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format QuickCall I")]
		public PagingFormatIdentifier Quickcall1Identifier { get { return quickcall1Identifier; } set { quickcall1Identifier = value; } }
		[DisplayName("Paging Format QuickCall II B")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format QuickCall II B")]
		public PagingFormatIdentifier Quickcall2bIdentifier { get { return quickcall2bIdentifier; } set { quickcall2bIdentifier = value; } }
		[DisplayName("Paging Format QuickCall II C")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format QuickCall II C")]
		public PagingFormatIdentifier Quickcall2cIdentifier { get { return quickcall2cIdentifier; } set { quickcall2cIdentifier = value; } }
		[DisplayName("Paging Format QuickCall II D")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format QuickCall II D")]
		public PagingFormatIdentifier Quickcall2dIdentifier { get { return quickcall2dIdentifier; } set { quickcall2dIdentifier = value; } }
		[DisplayName("Paging Format QuickCall II E")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format QuickCall II E")]
		public PagingFormatIdentifier Quickcall2eIdentifier { get { return quickcall2eIdentifier; } set { quickcall2eIdentifier = value; } }
		[DisplayName("Repeat On/Off")]
		[Description("Repeat On/Off")]
		public astro25.ralromex.com.AnalogConventionalChannelRepeatOnOff RepeatOnOff { get { return AstroObject.repeatOnOff; } set { AstroObject.repeatOnOff = value; } }
		[DisplayName("Secure Communication Mode Default")]
		[Description("Secure Communication Mode Default")]
		public astro25.ralromex.com.AnalogConventionalChannelSecureCommModeDefault SecureCommModeDefault { get { return AstroObject.secureCommModeDefault; } set { AstroObject.secureCommModeDefault = value; } }
		[DisplayName("Security Group")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Security Group")]
		public SecurityGroupIdentifier SecuritygroupIdentifier { get { return securitygroupIdentifier; } set { securitygroupIdentifier = value; } }
		[DisplayName("Paging Format Single Tone 0.5")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format Single Tone 0.5")]
		public PagingFormatIdentifier Singletone05Identifier { get { return singletone05Identifier; } set { singletone05Identifier = value; } }
		[DisplayName("Paging Format Single Tone 1.5")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Paging Format Single Tone 1.5")]
		public PagingFormatIdentifier Singletone15Identifier { get { return singletone15Identifier; } set { singletone15Identifier = value; } }
		[DisplayName("Supervisor Takeover Capability Enabled")]
		[Description("Supervisor Takeover Capability Enabled")]
		public astro25.ralromex.com.AnalogConventionalChannelSupervisoryTakeoverCapability SupervisoryTakeoverCapability { get { return AstroObject.supervisoryTakeoverCapability; } set { AstroObject.supervisoryTakeoverCapability = value; } }
		[DisplayName("Date Modified")]
		[Browsable(false)]
		[Description("Date Modified")]
		public string Timestamp { get { return AstroObject.timestamp; } set { AstroObject.timestamp = value; } }
		[DisplayName("Tone Pre-time Delay (msec)")]
		[Description("Tone Pre-time Delay (msec)")]
		public int TonePreTimeDelay { get { return AstroObject.tonePreTimeDelay; } set { AstroObject.tonePreTimeDelay = value; } }
		[DisplayName("Tone Tables")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Tone Tables")]
		public ToneTableIdentifier TonetableIdentifier { get { return tonetableIdentifier; } set { tonetableIdentifier = value; } }
		[DisplayName("Transmit Mode")]
		[ReadOnly(true)]
		[Description("Transmit Mode")]
		public astro25.ralromex.com.AnalogConventionalChannelTransmitMode TransmitMode { get { return AstroObject.transmitMode; } set { AstroObject.transmitMode = value; } }
		[DisplayName("Transmit without PL")]
		[Description("Transmit without PL")]
		public astro25.ralromex.com.AnalogConventionalChannelTransmitWithoutPl TransmitWithoutPl { get { return AstroObject.transmitWithoutPl; } set { AstroObject.transmitWithoutPl = value; } }
		[DisplayName("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)")]
		[Description("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)")]
		public astro25.ralromex.com.AnalogConventionalChannelTwoWireTxRxorFourWireTxImped TwoWireTxRxorFourWireTxImped { get { return AstroObject.twoWireTxRxorFourWireTxImped; } set { AstroObject.twoWireTxRxorFourWireTxImped = value; } }
		[DisplayName("VOX holdoff Delay (msec)")]
		[Description("VOX holdoff Delay (msec)")]
		public int VoxHoldoffDelay { get { return AstroObject.voxHoldoffDelay; } set { AstroObject.voxHoldoffDelay = value; } }
		[DisplayName("VOX Threshold Adjustment (msec)")]
		[Description("VOX Threshold Adjustment (msec)")]
		public int VoxThresholdAdjustment { get { return AstroObject.voxThresholdAdjustment; } set { AstroObject.voxThresholdAdjustment = value; } }
		[DisplayName("Wildcard I")]
		[Description("Wildcard I")]
		public astro25.ralromex.com.AnalogConventionalChannelWildcard1 Wildcard1 { get { return AstroObject.wildcard1; } set { AstroObject.wildcard1 = value; } }
		[DisplayName("Wildcard II")]
		[Description("Wildcard II")]
		public astro25.ralromex.com.AnalogConventionalChannelWildcard2 Wildcard2 { get { return AstroObject.wildcard2; } set { AstroObject.wildcard2 = value; } }
		/// <summary>
		/// wire up the members to the wrapped XML object
		/// </summary>
		public override void WireUp()
		{
			// Base wiring runs first, then both nested wrapper objects are placed into the record.
			// Call this again after replacing either nested wrapper, or the record keeps the old
			// sub-objects.
			base.WireUp();
			AstroObject.commonconvchananaloginterfaceparameters = commonconvchananaloginterfaceparameters.AstroObject;
			AstroObject.conventionalchannel = conventionalchannel.AstroObject;
		}
	}
}
