/*
 * Presents a mixed-mode conventional channel record for editing in a property grid, backed by an
 * astro25.ralromex.com.MixedModeConventionalChannel held in AstroObject. Scalar and enum
 * properties forward straight to that object. Four nested parameter wrappers are linked to
 * matching fields inside it, and the remaining identifiers and lists are held only in fields of
 * this class. The two constructors link the nested wrappers in opposite directions: the
 * parameterless one pushes each wrapper's AstroObject into the outer object through WireUp, while
 * the other points each wrapper at the object already inside the supplied p.
 */
using astro25.ralromex.com;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Collections.Generic;

namespace pmi.xsd {
	[Serializable]
		public class MixedModeConventionalChannel : pmiObject {
		/// <summary>
		/// Serializes only reading and replacing the astroObject reference. Field reads and writes
		/// in the forwarding properties below happen outside the lock.
		/// </summary>
		private object astroLock = new object();
		/// <summary>
		/// This fresh object is used by the parameterless constructor. WireUp then fills its four
		/// nested-parameter fields from the wrapper fields below.
		/// </summary>
		private astro25.ralromex.com.MixedModeConventionalChannel astroObject = new astro25.ralromex.com.MixedModeConventionalChannel();
		[XmlIgnore()]
			[Browsable(false)]
			public astro25.ralromex.com.MixedModeConventionalChannel AstroObject {
			get {
				lock ( astroLock ) {
					return (astroObject);
				}
			}
			set {
				lock ( astroLock ) {
					astroObject = value;
				}
			}
		}
		[DisplayName("Hostname/IP Address"), Description("Hostname/IP Address")]
		public string ChannelAddress {
			get {
				return AstroObject.channelAddress;
			}
			set {
				AstroObject.channelAddress = value;
			}
		}
		/// <summary>
		/// Read from and written to AstroObject on every access, so once AstroObject is replaced
		/// the value comes from the new object.
		/// </summary>
		[Description("Conventional Channel ID"), DisplayName("Conventional Channel ID"), CreateOnly(true)]
		public Int32 ChannelId {
			get {
				return AstroObject.channelId;
			}
			set {
				AstroObject.channelId = value;
			}
		}
		/// <summary>
		/// Like the other identifier and list fields here, this list lives only in the wrapper:
		/// nothing in this class copies it into AstroObject, and the setter accepts null.
		/// </summary>
		List<CommonReferenceKeyIdentifier> ckrlistList = new List<CommonReferenceKeyIdentifier>();
		[Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), DisplayName("Non-Default CKR List"), Description("Non-Default CKR List"), TypeConverter(typeof(ListConverter))]
		public List<CommonReferenceKeyIdentifier> CkrlistList {
			get {
				return (ckrlistList);
			}
			set {
				ckrlistList = value;
			}
		}
		/// <summary>
		/// This is the first of four nested wrappers created by field initializers. Those
		/// initializers run before any constructor body, so both WireUp and the p constructor can
		/// reach each wrapper's AstroObject.
		/// </summary>
		CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters = new CommonConvChanAnalogInterfaceParametersType();
		[TypeConverter(typeof(ObjectConverter)), Description("Common Conv Chan Analog Interface Parameters Type"), DisplayName("Common Conv Chan Analog Interface Parameters Type")]
		public CommonConvChanAnalogInterfaceParametersType Commonconvchananaloginterfaceparameters {
			get {
				return (commonconvchananaloginterfaceparameters);
			}
			set {
				commonconvchananaloginterfaceparameters = value;
			}
		}
		/// <summary>
		/// Linked by both constructors to AstroObject.commonconvchansignalingparameters, in
		/// opposite directions, like the other three nested wrappers.
		/// </summary>
		CommonConvChanSignalingParametersType commonconvchansignalingparameters = new CommonConvChanSignalingParametersType();
		[DisplayName("Common Conv Chan Signaling Parameters Type"), TypeConverter(typeof(ObjectConverter)), Description("Common Conv Chan Signaling Parameters Type")]
		public CommonConvChanSignalingParametersType Commonconvchansignalingparameters {
			get {
				return (commonconvchansignalingparameters);
			}
			set {
				commonconvchansignalingparameters = value;
			}
		}
		/// <summary>
		/// Each nested wrapper is kept in its own field here and is also linked from AstroObject,
		/// so reassigning one side through a setter leaves the other side unchanged.
		/// </summary>
		ConventionalChannelType conventionalchannel = new ConventionalChannelType();
		[Description("Conventional Channel Type"), DisplayName("Conventional Channel Type"), TypeConverter(typeof(ObjectConverter))]
		public ConventionalChannelType Conventionalchannel {
			get {
				return (conventionalchannel);
			}
			set {
				conventionalchannel = value;
			}
		}
		/// <summary>
		/// Starts null, as do all the identifier fields in this class. Unlike the four nested
		/// wrappers it has no initializer, and WireUp does not touch it.
		/// </summary>
		ConventionalChannelGroupIdentifier conventionalchannelgroupIdentifier;
		[Description("Conventional Channel Group"), DisplayName("Conventional Channel Group"), CreateOnly(true), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public ConventionalChannelGroupIdentifier ConventionalchannelgroupIdentifier {
			get {
				return (conventionalchannelgroupIdentifier);
			}
			set {
				conventionalchannelgroupIdentifier = value;
			}
		}
		/// <summary>
		/// This talkgroup slot carries no CreateOnly marker, unlike the group and site identifiers
		/// on either side of it.
		/// </summary>
		ConventionalChannelTalkgroupIdentifier conventionalchanneltalkgroupIdentifier;
		[DisplayName("Conventional Talkgroup"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Conventional Talkgroup"), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public ConventionalChannelTalkgroupIdentifier ConventionalchanneltalkgroupIdentifier {
			get {
				return (conventionalchanneltalkgroupIdentifier);
			}
			set {
				conventionalchanneltalkgroupIdentifier = value;
			}
		}
		ConventionalSiteIdentifier conventionalsiteIdentifier;
		[DisplayName("Conventional Site"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Conventional Site"), CreateOnly(true), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public ConventionalSiteIdentifier ConventionalsiteIdentifier {
			get {
				return (conventionalsiteIdentifier);
			}
			set {
				conventionalsiteIdentifier = value;
			}
		}
		CommonReferenceKeyIdentifier defaultckrIdentifier;
		[Description("Default CKR"), DisplayName("Default CKR"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public CommonReferenceKeyIdentifier DefaultckrIdentifier {
			get {
				return (defaultckrIdentifier);
			}
			set {
				defaultckrIdentifier = value;
			}
		}
		DigitalCapableConventionalChannelType digitalcapableconventionalchannel = new DigitalCapableConventionalChannelType();
		[DisplayName("Digital Capable Conventional Channel Type"), TypeConverter(typeof(ObjectConverter)), Description("Digital Capable Conventional Channel Type")]
		public DigitalCapableConventionalChannelType Digitalcapableconventionalchannel {
			get {
				return (digitalcapableconventionalchannel);
			}
			set {
				digitalcapableconventionalchannel = value;
			}
		}
		/// <summary>
		/// This is one of ten PagingFormatIdentifier fields, each a separate slot of the same type
		/// for the paging format named in its display attributes. Each starts null and is kept only
		/// in this wrapper.
		/// </summary>
		PagingFormatIdentifier dtmftouchcodeIdentifier;
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Paging Format DTMF Touch Code"), DisplayName("Paging Format DTMF Touch Code"), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public PagingFormatIdentifier DtmftouchcodeIdentifier {
			get {
				return (dtmftouchcodeIdentifier);
			}
			set {
				dtmftouchcodeIdentifier = value;
			}
		}
		/// <summary>
		/// No value check is made here: whatever the caller assigns is stored in
		/// AstroObject.impedance.
		/// </summary>
		[DisplayName("4 Wire Impedance (Ohms)"), Description("4 Wire Impedance (Ohms)")]
		public MixedModeConventionalChannelImpedance Impedance {
			get {
				return AstroObject.impedance;
			}
			set {
				AstroObject.impedance = value;
			}
		}
		/// <summary>
		/// The setter does not enforce the CreateOnly(true) marker; it writes
		/// AstroObject.interfaceType on every call.
		/// </summary>
		[Description("Interface Type"), DisplayName("Interface Type"), CreateOnly(true)]
		public MixedModeConventionalChannelInterfaceType InterfaceType {
			get {
				return AstroObject.interfaceType;
			}
			set {
				AstroObject.interfaceType = value;
			}
		}
		PagingFormatIdentifier knoxtouchcodeIdentifier;
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Paging Format Knox Touch Code"), TypeConverter(typeof(ObjectReadOnlyConverter)), DisplayName("Paging Format Knox Touch Code")]
		public PagingFormatIdentifier KnoxtouchcodeIdentifier {
			get {
				return (knoxtouchcodeIdentifier);
			}
			set {
				knoxtouchcodeIdentifier = value;
			}
		}
		/// <summary>
		/// Holds a ConventionalChannelIdentifier rather than a channel wrapper. Like the paging
		/// identifiers, it starts null and stays in this wrapper.
		/// </summary>
		ConventionalChannelIdentifier mainaltchannelIdentifier;
		[DisplayName("Main/Alternate Channel"), TypeConverter(typeof(ObjectReadOnlyConverter)), Description("Main/Alternate Channel"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ConventionalChannelIdentifier MainaltchannelIdentifier {
			get {
				return (mainaltchannelIdentifier);
			}
			set {
				mainaltchannelIdentifier = value;
			}
		}
		[Description("Method to Key the Transmitter"), DisplayName("Method to Key the Transmitter")]
		public MixedModeConventionalChannelMethodToKeyTheTransmitter MethodToKeyTheTransmitter {
			get {
				return AstroObject.methodToKeyTheTransmitter;
			}
			set {
				AstroObject.methodToKeyTheTransmitter = value;
			}
		}
		/// <summary>
		/// List of FrequencyType, created empty by its initializer. The setter may replace it with
		/// null, and nothing here copies it into AstroObject.
		/// </summary>
		List<FrequencyType> mmfrequencyList = new List<FrequencyType>();
		[TypeConverter(typeof(ListConverter)), DisplayName("Channel Frequencies"), Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Channel Frequencies")]
		public List<FrequencyType> MmfrequencyList {
			get {
				return (mmfrequencyList);
			}
			set {
				mmfrequencyList = value;
			}
		}
		PagingFormatIdentifier motorola56toneIdentifier;
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Paging Format Motorola 5/6 Tone"), DisplayName("Paging Format Motorola 5/6 Tone"), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public PagingFormatIdentifier Motorola56toneIdentifier {
			get {
				return (motorola56toneIdentifier);
			}
			set {
				motorola56toneIdentifier = value;
			}
		}
		/// <summary>
		/// Unlike the ObjectId setters in MessageSet and MessageType, this setter writes only
		/// objectId and leaves objectIdSpecified as it was.
		/// </summary>
		[Description("Record Identifier"), DisplayName("Record Identifier"), Browsable(false), XmlIgnore()]
		public UInt64 ObjectId {
			get {
				return AstroObject.objectId;
			}
			set {
				AstroObject.objectId = value;
			}
		}
		[Description("Page De-emphasis"), DisplayName("Page De-emphasis")]
		public MixedModeConventionalChannelPageDeemphasis PageDeemphasis {
			get {
				return AstroObject.pageDeemphasis;
			}
			set {
				AstroObject.pageDeemphasis = value;
			}
		}
		PagingFormatIdentifier quickcall1Identifier;
		[TypeConverter(typeof(ObjectReadOnlyConverter)), Description("Paging Format QuickCall I"), DisplayName("Paging Format QuickCall I"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public PagingFormatIdentifier Quickcall1Identifier {
			get {
				return (quickcall1Identifier);
			}
			set {
				quickcall1Identifier = value;
			}
		}
		PagingFormatIdentifier quickcall2bIdentifier;
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), DisplayName("Paging Format QuickCall II B"), TypeConverter(typeof(ObjectReadOnlyConverter)), Description("Paging Format QuickCall II B")]
		public PagingFormatIdentifier Quickcall2bIdentifier {
			get {
				return (quickcall2bIdentifier);
			}
			set {
				quickcall2bIdentifier = value;
			}
		}
		PagingFormatIdentifier quickcall2cIdentifier;
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectReadOnlyConverter)), DisplayName("Paging Format QuickCall II C"), Description("Paging Format QuickCall II C")]
		public PagingFormatIdentifier Quickcall2cIdentifier {
			get {
				return (quickcall2cIdentifier);
			}
			set {
				quickcall2cIdentifier = value;
			}
		}
		PagingFormatIdentifier quickcall2dIdentifier;
		[Description("Paging Format QuickCall II D"), DisplayName("Paging Format QuickCall II D"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public PagingFormatIdentifier Quickcall2dIdentifier {
			get {
				return (quickcall2dIdentifier);
			}
			set {
				quickcall2dIdentifier = value;
			}
		}
		PagingFormatIdentifier quickcall2eIdentifier;
		[Description("Paging Format QuickCall II E"), DisplayName("Paging Format QuickCall II E"), TypeConverter(typeof(ObjectReadOnlyConverter)), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public PagingFormatIdentifier Quickcall2eIdentifier {
			get {
				return (quickcall2eIdentifier);
			}
			set {
				quickcall2eIdentifier = value;
			}
		}
		/// <summary>
		/// Security group slot of the same type as MessageSet.SecuritygroupIdentifier. It is also
		/// wrapper-only and starts null.
		/// </summary>
		SecurityGroupIdentifier securitygroupIdentifier;
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectReadOnlyConverter)), DisplayName("Security Group"), Description("Security Group")]
		public SecurityGroupIdentifier SecuritygroupIdentifier {
			get {
				return (securitygroupIdentifier);
			}
			set {
				securitygroupIdentifier = value;
			}
		}
		PagingFormatIdentifier singletone05Identifier;
		[Description("Paging Format Single Tone 0.5"), DisplayName("Paging Format Single Tone 0.5"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectReadOnlyConverter))]
		public PagingFormatIdentifier Singletone05Identifier {
			get {
				return (singletone05Identifier);
			}
			set {
				singletone05Identifier = value;
			}
		}
		PagingFormatIdentifier singletone15Identifier;
		[TypeConverter(typeof(ObjectReadOnlyConverter)), DisplayName("Paging Format Single Tone 1.5"), Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("Paging Format Single Tone 1.5")]
		public PagingFormatIdentifier Singletone15Identifier {
			get {
				return (singletone15Identifier);
			}
			set {
				singletone15Identifier = value;
			}
		}
		/// <summary>
		/// Browsable(false) hides the timestamp from the grid, but it has no XmlIgnore, so unlike
		/// ObjectId it is still included when this wrapper is serialized to XML.
		/// </summary>
		[Description("Date Modified"), Browsable(false), DisplayName("Date Modified")]
		public String Timestamp {
			get {
				return AstroObject.timestamp;
			}
			set {
				AstroObject.timestamp = value;
			}
		}
		/// <summary>
		/// Any Int32, including negative values, is passed through to AstroObject unchecked.
		/// </summary>
		[DisplayName("Tone Pre-time Delay (msec)"), Description("Tone Pre-time Delay (msec)")]
		public Int32 TonePreTimeDelay {
			get {
				return AstroObject.tonePreTimeDelay;
			}
			set {
				AstroObject.tonePreTimeDelay = value;
			}
		}
		/// <summary>
		/// ReadOnly(true) only makes the property grid show the value as read-only; the public
		/// setter still writes AstroObject.transmitMode when called from code.
		/// </summary>
		[Description("Transmit Mode"), ReadOnly(true), DisplayName("Transmit Mode")]
		public MixedModeConventionalChannelTransmitMode TransmitMode {
			get {
				return AstroObject.transmitMode;
			}
			set {
				AstroObject.transmitMode = value;
			}
		}
		[Description("Transmit Mode/Secure Communication Mode Default"), DisplayName("Transmit Mode/Secure Communication Mode Default")]
		public MixedModeConventionalChannelTransmitModeDefault TransmitModeDefault {
			get {
				return AstroObject.transmitModeDefault;
			}
			set {
				AstroObject.transmitModeDefault = value;
			}
		}
		[Description("Transmit without PL"), DisplayName("Transmit without PL")]
		public MixedModeConventionalChannelTransmitWithoutPL TransmitWithoutPL {
			get {
				return AstroObject.transmitWithoutPL;
			}
			set {
				AstroObject.transmitWithoutPL = value;
			}
		}
		[DisplayName("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)"), Description("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)")]
		public MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped TwoWireTxRxorFourWireTxImped {
			get {
				return AstroObject.twoWireTxRxorFourWireTxImped;
			}
			set {
				AstroObject.twoWireTxRxorFourWireTxImped = value;
			}
		}
		[Description("Clock Source"), DisplayName("Clock Source")]
		public MixedModeConventionalChannelV24ClockSource V24ClockSource {
			get {
				return AstroObject.v24ClockSource;
			}
			set {
				AstroObject.v24ClockSource = value;
			}
		}
		/// <summary>
		/// This is the same unchecked pass-through as TonePreTimeDelay.
		/// </summary>
		[DisplayName("VOX Threshold Adjustment (msec)"), Description("VOX Threshold Adjustment (msec)")]
		public Int32 VoxThresholdAdjustment {
			get {
				return AstroObject.voxThresholdAdjustment;
			}
			set {
				AstroObject.voxThresholdAdjustment = value;
			}
		}
		/// <summary>
		/// Field initializers and the base constructor have already run when WireUp is called. The
		/// four nested wrappers therefore already exist, and the outer object receives their
		/// AstroObject references.
		/// </summary>
		public MixedModeConventionalChannel() : base() {
			WireUp();
		}
		/// <summary>
		/// Adopts p instead of the fresh default object and does not call WireUp. It points each
		/// nested wrapper at the object already held in the matching field of p. A null p is stored
		/// first, then throws NullReferenceException when its fields are read.
		/// </summary>
		public MixedModeConventionalChannel(astro25.ralromex.com.MixedModeConventionalChannel p) : base() {
			AstroObject = p;
			commonconvchananaloginterfaceparameters.AstroObject = p.commonconvchananaloginterfaceparameters;
			commonconvchansignalingparameters.AstroObject = p.commonconvchansignalingparameters;
			conventionalchannel.AstroObject = p.conventionalchannel;
			digitalcapableconventionalchannel.AstroObject = p.digitalcapableconventionalchannel;
		}
		/// <summary>
		/// Copies the AstroObject of each of the four nested wrappers into the matching field of
		/// the outer AstroObject. Replacing a nested wrapper through its setter leaves the outer
		/// object holding the old inner object until WireUp runs again.
		/// </summary>
		public override void WireUp() {
			// The base class's own wiring runs first; the assignments below then set only these
			// four fields of AstroObject.
			base.WireUp();
			AstroObject.commonconvchananaloginterfaceparameters = commonconvchananaloginterfaceparameters.AstroObject;
			AstroObject.commonconvchansignalingparameters = commonconvchansignalingparameters.AstroObject;
			AstroObject.conventionalchannel = conventionalchannel.AstroObject;
			AstroObject.digitalcapableconventionalchannel = digitalcapableconventionalchannel.AstroObject;
		}
	}
}
