/*
 * Presents a single channel record for editing in a property grid and for XML serialization by
 * wrapping an astro25.ralromex.com.Mdc1200ConventionalChannel object. Most int and enum properties
 * read and write fields of that wrapped record directly, so the record holds their state. The
 * identifier references and the frequency, key number and private line lists are held only in
 * fields of this wrapper. Three nested wrapper objects hold sub-records. WireUp, run by the
 * default constructor, points the wrapped record at their inner objects, while the copying
 * constructor points the nested wrappers at the sub-objects of a supplied record, so outer and
 * nested wrappers share the same inner instances either way.
 */
using System.Collections.Generic;
using astro25.ralromex.com;
using System.ComponentModel;
using System.Drawing.Design;
using System;
using System.Xml.Serialization;

namespace pmi.xsd
{
  /// <summary>
  /// Inherits WireUp from pmiObject and overrides it below; the base version runs before this class
  /// links its three sub-records.
  /// </summary>
  [Serializable()]
  public class Mdc1200ConventionalChannel : pmiObject
  {
        /// <summary>
        /// Guards only the reference stored in astroObject. Each lock is taken and released within
        /// one get or set, so a delegating property fetches the reference under the lock and then
        /// reads or writes the field outside it.
        /// </summary>
        private object astroLock = new object();
    /// <summary>
    /// Starts as a fresh empty record so the default constructor and WireUp have a record to attach
    /// sub-records to; the copying constructor replaces it with the record it is given, and this
    /// initial one is dropped.
    /// </summary>
    private astro25.ralromex.com.Mdc1200ConventionalChannel astroObject = new astro25.ralromex.com.Mdc1200ConventionalChannel();  
    /// <summary>
    /// Hidden from XmlSerializer and from the property grid, so the wrapped record is not emitted
    /// as a member of this wrapper and is reached through the wrapper's own properties.
    /// </summary>
    [XmlIgnore()]
    [Browsable(false)]
    public astro25.ralromex.com.Mdc1200ConventionalChannel AstroObject
    {
      get 
      {
                // Only fetching the reference is locked; two separate property reads can see
                // different records if AstroObject is replaced between them.
                lock (astroLock)
                {
                    return astroObject;
                }
      }
      set
      {
                lock (astroLock)
                {
                    // Replacing the reference changes what every delegating property returns at
                    // once. The nested wrappers, identifier references and lists keep their old
                    // values, and the new record is not linked to the nested wrappers until WireUp
                    // runs again.
                    astroObject = value;
                }
      }
    }

        /// <summary>
        /// Like the other int and enum properties below, this passes values straight to and from a
        /// field of AstroObject, with no copy kept here and no validation, so the wrapped record
        /// always carries what was last set through the wrapper.
        /// </summary>
        [DisplayName("Analog Interface Type")]
        [Description("Analog Interface Type")]
        public Mdc1200ConventionalChannelAnalogInterfaceType AnalogInterfaceType
        {
          get
          {
            return AstroObject.analogInterfaceType;
          }
          set
          {
            AstroObject.analogInterfaceType = value;
          }
        }
    /// <summary>
    /// Starts null and is held only by this wrapper; no code in this class copies it into
    /// AstroObject or reads it from a record passed to the copying constructor.
    /// </summary>
    private AuxIoIdentifier auxioIdentifier;

        /// <summary>
        /// The Editor and TypeConverter attributes tell the property grid which editor and
        /// converter classes to use for this reference. The accessors themselves store whatever
        /// they are given, null included.
        /// </summary>
        [DisplayName("AuxIO")]
        [Description("AuxIO")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public AuxIoIdentifier AuxioIdentifier {
      get {
        return this.auxioIdentifier;
      }
      set {
        this.auxioIdentifier = value;
      }
    }

        [DisplayName("Base Type")]
        [Description("Base Type")]
        public Mdc1200ConventionalChannelBaseType BaseType
        {
          get
          {
            return AstroObject.baseType;
          }
          set
          {
            AstroObject.baseType = value;
          }
        }

        /// <summary>
        /// Marked CreateOnly(true), as are ChannelId, the channel group and the site. The accessors
        /// still write straight through at any time, so any create-only rule depends on code that
        /// reads the attribute, not on these setters.
        /// </summary>
        [DisplayName("Proper Channel Feedback")]
        [Description("Proper Channel Feedback")]
        [CreateOnly(true)]
        public Mdc1200ConventionalChannelChannelFeedback ChannelFeedback
    {
      get
      {
        return AstroObject.channelFeedback;
      }
      set
      {
        AstroObject.channelFeedback = value;
      }
    }

        [DisplayName("Conventional Channel ID")]
        [Description("Conventional Channel ID")]
        [CreateOnly(true)]
    public int ChannelId
    {
      get
      {
            return AstroObject.channelId;
      }
      set
      {
            AstroObject.channelId = value;
      }
    }

    /// <summary>
    /// Created together with the wrapper because field initializers run before any constructor
    /// body; WireUp, called from the default constructor, needs this instance to exist so it can
    /// copy its AstroObject into the wrapped record.
    /// </summary>
    private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters = new CommonConvChanAnalogInterfaceParametersType();

    [DisplayName("Common Conv Chan Analog Interface Parameters Type")]
    [Description("Common Conv Chan Analog Interface Parameters Type")]
    [TypeConverter(typeof(ObjectConverter))]
    public CommonConvChanAnalogInterfaceParametersType Commonconvchananaloginterfaceparameters {
      get {
        return this.commonconvchananaloginterfaceparameters;
      }
      set {
        // Assigning a different instance does not update
        // AstroObject.commonconvchananaloginterfaceparameters; the wrapped record keeps the old
        // inner object until WireUp runs again.
        this.commonconvchananaloginterfaceparameters = value;
      }
    }

    /// <summary>
    /// Linked to the wrapped record the same way as the analog interface parameters, by WireUp in
    /// one direction and by the copying constructor in the other.
    /// </summary>
    private CommonConvChanSignalingParametersType commonconvchansignalingparameters = new CommonConvChanSignalingParametersType();

    [DisplayName("Common Conv Chan Signaling Parameters Type")]
    [Description("Common Conv Chan Signaling Parameters Type")]
    [TypeConverter(typeof(ObjectConverter))]
    public CommonConvChanSignalingParametersType Commonconvchansignalingparameters {
      get {
        return this.commonconvchansignalingparameters;
      }
      set {
        this.commonconvchansignalingparameters = value;
      }
    }

    /// <summary>
    /// Third sub-record handled by WireUp and the copying constructor; replacing it through the
    /// setter has the same effect as for the other two, leaving the wrapped record on the old inner
    /// object.
    /// </summary>
    private ConventionalChannelType conventionalchannel = new ConventionalChannelType();

    [DisplayName("Conventional Channel Type")]
    [Description("Conventional Channel Type")]
    [TypeConverter(typeof(ObjectConverter))]
    public ConventionalChannelType Conventionalchannel {
      get {
        return this.conventionalchannel;
      }
      set {
        this.conventionalchannel = value;
      }
    }

    private ConventionalChannelGroupIdentifier conventionalchannelgroupIdentifier;

    [DisplayName("Conventional Channel Group")]
    [Description("Conventional Channel Group")]
    [CreateOnly(true)]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public ConventionalChannelGroupIdentifier ConventionalchannelgroupIdentifier {
      get {
        return this.conventionalchannelgroupIdentifier;
      }
      set {
        this.conventionalchannelgroupIdentifier = value;
      }
    }

    private ConventionalSiteIdentifier conventionalsiteIdentifier;

    [DisplayName("Conventional Site")]
    [Description("Conventional Site")]
    [CreateOnly(true)]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public ConventionalSiteIdentifier ConventionalsiteIdentifier {
      get {
        return this.conventionalsiteIdentifier;
      }
      set {
        this.conventionalsiteIdentifier = value;
      }
    }

        /// <summary>
        /// Any int, negatives included, is stored unchanged; the millisecond unit comes only from
        /// the display name and nothing here converts or limits the value.
        /// </summary>
        [DisplayName("COR holdoff Delay (msec)")]
        [Description("COR holdoff Delay (msec)")]
        public int CorHoldoffdelay
        {
          get
          {
            return AstroObject.corHoldoffdelay;
          }
          set
          {
            AstroObject.corHoldoffdelay = value;
          }
        }

    /// <summary>
    /// One of several PagingFormatIdentifier references, each held in its own field and starting
    /// null. They are independent, so nothing stops the same identifier being assigned to more than
    /// one paging format.
    /// </summary>
    private PagingFormatIdentifier dtmftouchcodeIdentifier;

    [DisplayName("Paging Format DTMF Touch Code")]
    [Description("Paging Format DTMF Touch Code")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier DtmftouchcodeIdentifier {
      get {
        return this.dtmftouchcodeIdentifier;
      }
      set {
        this.dtmftouchcodeIdentifier = value;
      }
    }

        [DisplayName("Duplex Patch Capable")]
        [Description("Duplex Patch Capable")]
        public Mdc1200ConventionalChannelDuplexPatchCapable DuplexPatchCapable
        {
          get
          {
            return AstroObject.duplexPatchCapable;
          }
          set
          {
            AstroObject.duplexPatchCapable = value;
          }
        }

        /// <summary>
        /// Stored as a plain int with no range check; zero or negative values pass through to the
        /// wrapped record like any other.
        /// </summary>
        [DisplayName("Conventional Frequency Select")]
        [Description("Conventional Frequency Select")]
        public int FrequencySelect
        {
          get
          {
            return AstroObject.frequencySelect;
          }
          set
          {
            AstroObject.frequencySelect = value;
          }
        }

        [DisplayName("Ignore Call To Other")]
        [Description("Ignore Call To Other")]
        public Mdc1200ConventionalChannelIgnoreMobileToMobileCall IgnoreMobileToMobileCall
        {
          get
          {
            return AstroObject.ignoreMobileToMobileCall;
          }
          set
          {
            AstroObject.ignoreMobileToMobileCall = value;
          }
        }

        [DisplayName("4 Wire Impedance (Ohms)")]
        [Description("4 Wire Impedance (Ohms)")]
        public Mdc1200ConventionalChannelImpedance Impedance
        {
          get
          {
            return AstroObject.impedance;
          }
          set
          {
            AstroObject.impedance = value;
          }
        }

        [DisplayName("Inbound Voice Selective Call")]
        [Description("Inbound Voice Selective Call")]
        public Mdc1200ConventionalChannelInboundVoiceSelectiveCall InboundVoiceSelectiveCall
        {
          get
          {
            return AstroObject.inboundVoiceSelectiveCall;
          }
          set
          {
            AstroObject.inboundVoiceSelectiveCall = value;
          }
        }

    private PagingFormatIdentifier knoxtouchcodeIdentifier;

    [DisplayName("Paging Format Knox Touch Code")]
    [Description("Paging Format Knox Touch Code")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier KnoxtouchcodeIdentifier {
      get {
        return this.knoxtouchcodeIdentifier;
      }
      set {
        this.knoxtouchcodeIdentifier = value;
      }
    }

        /// <summary>
        /// Enum setting and its detect threshold below are separate fields; setting one never
        /// changes the other.
        /// </summary>
        [DisplayName("LOBL")]
        [Description("LOBL")]
        public Mdc1200ConventionalChannelLobl Lobl
        {
          get
          {
            return AstroObject.lobl;
          }
          set
          {
            AstroObject.lobl = value;
          }
        }

        [DisplayName("LOBL Detect Threshold")]
        [Description("LOBL Detect Threshold")]
        public int LoblDetectThreshold
        {
          get
          {
            return AstroObject.loblDetectThreshold;
          }
          set
          {
            AstroObject.loblDetectThreshold = value;
          }
        }

    private ConventionalChannelIdentifier mainaltchannelIdentifier;

    [DisplayName("Main/Alternate Configuration")]
    [Description("Main/Alternate Configuration")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public ConventionalChannelIdentifier MainaltchannelIdentifier {
      get {
        return this.mainaltchannelIdentifier;
      }
      set {
        this.mainaltchannelIdentifier = value;
      }
    }

    /// <summary>
    /// Starts as an empty list rather than null so callers can add entries at once. The setter
    /// keeps the caller's list instance rather than a copy and accepts null, after which the getter
    /// returns null.
    /// </summary>
    private List<FrequencyType> mdcfrequencyList = new List<FrequencyType>();

    [DisplayName("Channel Frequencies")]
    [Description("Channel Frequencies")]
    [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ListConverter))]
    public List<FrequencyType> MdcfrequencyList {
      get {
        return this.mdcfrequencyList;
      }
      set {
        this.mdcfrequencyList = value;
      }
    }

    /// <summary>
    /// Same rules as the frequency list: empty at first, held only by this wrapper, replaced by
    /// reference when set.
    /// </summary>
    private List<KeyNumberType> mdckeynumberList = new List<KeyNumberType>();

    [DisplayName("Channel Key Numbers")]
    [Description("Channel Key Numbers")]
    [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ListConverter))]
    public List<KeyNumberType> MdckeynumberList {
      get {
        return this.mdckeynumberList;
      }
      set {
        this.mdckeynumberList = value;
      }
    }

        [DisplayName("MDC Receive Pre-emphasis")]
        [Description("MDC Receive Pre-emphasis")]
        public Mdc1200ConventionalChannelMdcReceivePreemphasis MdcReceivePreemphasis
        {
          get
          {
            return AstroObject.mdcReceivePreemphasis;
          }
          set
          {
            AstroObject.mdcReceivePreemphasis = value;
          }
        }

        [DisplayName("MDC Transmit De-emphasis")]
        [Description("MDC Transmit De-emphasis")]
        public Mdc1200ConventionalChannelMdcTransmitDeemphasis MdcTransmitDeemphasis
        {
          get
          {
            return AstroObject.mdcTransmitDeemphasis;
          }
          set
          {
            AstroObject.mdcTransmitDeemphasis = value;
          }
        }

        [DisplayName("Method to Detect Inbound Radio Transmission")]
        [Description("Method to Detect Inbound Radio Transmission")]
        public Mdc1200ConventionalChannelMethodToDetectInboundTransmission MethodToDetectInboundTransmission
        {
          get
          {
            return AstroObject.methodToDetectInboundTransmission;
          }
          set
          {
            AstroObject.methodToDetectInboundTransmission = value;
          }
        }

        [DisplayName("Method to Key the Transmitter")]
        [Description("Method to Key the Transmitter")]
        public Mdc1200ConventionalChannelMethodToKeyTransmitter MethodToKeyTransmitter
        {
          get
          {
            return AstroObject.methodToKeyTransmitter;
          }
          set
          {
            AstroObject.methodToKeyTransmitter = value;
          }
        }

    /// <summary>
    /// Held locally like the other paging format references and left null until assigned.
    /// </summary>
    private PagingFormatIdentifier motorola56toneIdentifier;

    [DisplayName("Paging Format Motorola 5/6 Tone")]
    [Description("Paging Format Motorola 5/6 Tone")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Motorola56toneIdentifier {
      get {
        return this.motorola56toneIdentifier;
      }
      set {
        this.motorola56toneIdentifier = value;
      }
    }

        [DisplayName("Mute R2")]
        [Description("Mute R2")]
        public Mdc1200ConventionalChannelMuteR2 MuteR2
        {
          get
          {
            return AstroObject.muteR2;
          }
          set
          {
            AstroObject.muteR2 = value;
          }
        }

        [DisplayName("Node Type")]
        [Description("Node Type")]
        public Mdc1200ConventionalChannelNodeType NodeType
        {
          get
          {
            return AstroObject.nodeType;
          }
          set
          {
            AstroObject.nodeType = value;
          }
        }

        /// <summary>
        /// Set independently of MdckeynumberList; nothing here checks that this count matches the
        /// number of entries in that list.
        /// </summary>
        [DisplayName("Number of Keys")]
        [Description("Number of Keys")]
        public int NumberOfKeys
        {
          get
          {
            return AstroObject.numberOfKeys;
          }
          set
          {
            AstroObject.numberOfKeys = value;
          }
        }

        /// <summary>
        /// Hidden from the grid and from XmlSerializer on this wrapper, so the record identifier is
        /// carried only by the wrapped record.
        /// </summary>
        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        [Browsable(false)]
        [XmlIgnore()]
        public ulong ObjectId
        {
          get
          {
            return AstroObject.objectId;
          }
          set
          {
            AstroObject.objectId = value;
            // Under XmlSerializer's Specified convention, a member with a matching ...Specified
            // flag is written only while that flag is true. Any assignment here, even 0, marks
            // objectId present, and the getter returns the stored value whether or not it was ever
            // set.
            AstroObject.objectIdSpecified = true;
          }
        }

        [DisplayName("Outbound PTT ID")]
        [Description("Outbound PTT ID")]
        public Mdc1200ConventionalChannelOutboundPttId OutboundPttId
        {
          get
          {
            return AstroObject.outboundPttId;
          }
          set
          {
            AstroObject.outboundPttId = value;
          }
        }

        [DisplayName("Outbound Voice Selective Call")]
        [Description("Outbound Voice Selective Call")]
        public Mdc1200ConventionalChannelOutboundVoiceSelectiveCall OutboundVoiceSelectiveCall
        {
          get
          {
            return AstroObject.outboundVoiceSelectiveCall;
          }
          set
          {
            AstroObject.outboundVoiceSelectiveCall = value;
          }
        }

        [DisplayName("Page De-emphasis")]
        [Description("Page De-emphasis")]
        public Mdc1200ConventionalChannelPageDeemphasis PageDeemphasis
        {
          get
          {
            return AstroObject.pageDeemphasis;
          }
          set
          {
            AstroObject.pageDeemphasis = value;
          }
        }

        /// <summary>
        /// Plain int with no range check, passed to the wrapped record as given.
        /// </summary>
        [DisplayName("PL Select")]
        [Description("PL Select")]
        public int PlSelect
        {
          get
          {
            return AstroObject.plSelect;
          }
          set
          {
            AstroObject.plSelect = value;
          }
        }

        [DisplayName("Pre-time Delay (msec)")]
        [Description("Pre-time Delay (msec)")]
        public int PretimeDelay
        {
          get
          {
            return AstroObject.pretimeDelay;
          }
          set
          {
            AstroObject.pretimeDelay = value;
          }
        }

    /// <summary>
    /// Same rules as the other two lists: empty at start, held only by the wrapper, and replaced by
    /// reference when set.
    /// </summary>
    private List<PrivateLineType> privatelineList = new List<PrivateLineType>();

    [DisplayName("Channel Private Lines")]
    [Description("Channel Private Lines")]
    [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ListConverter))]
    public List<PrivateLineType> PrivatelineList {
      get {
        return this.privatelineList;
      }
      set {
        this.privatelineList = value;
      }
    }

    private PagingFormatIdentifier quickcall1Identifier;

    [DisplayName("Paging Format QuickCall I")]
    [Description("Paging Format QuickCall I")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Quickcall1Identifier {
      get {
        return this.quickcall1Identifier;
      }
      set {
        this.quickcall1Identifier = value;
      }
    }

    private PagingFormatIdentifier quickcall2bIdentifier;

    [DisplayName("Paging Format QuickCall II B")]
    [Description("Paging Format QuickCall II B")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Quickcall2bIdentifier {
      get {
        return this.quickcall2bIdentifier;
      }
      set {
        this.quickcall2bIdentifier = value;
      }
    }

    private PagingFormatIdentifier quickcall2cIdentifier;

    [DisplayName("Paging Format QuickCall II C")]
    [Description("Paging Format QuickCall II C")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Quickcall2cIdentifier {
      get {
        return this.quickcall2cIdentifier;
      }
      set {
        this.quickcall2cIdentifier = value;
      }
    }

    private PagingFormatIdentifier quickcall2dIdentifier;

    [DisplayName("Paging Format QuickCall II D")]
    [Description("Paging Format QuickCall II D")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Quickcall2dIdentifier {
      get {
        return this.quickcall2dIdentifier;
      }
      set {
        this.quickcall2dIdentifier = value;
      }
    }

    private PagingFormatIdentifier quickcall2eIdentifier;

    [DisplayName("Paging Format QuickCall II E")]
    [Description("Paging Format QuickCall II E")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Quickcall2eIdentifier {
      get {
        return this.quickcall2eIdentifier;
      }
      set {
        this.quickcall2eIdentifier = value;
      }
    }

        [DisplayName("Repeat On/Off")]
        [Description("Repeat On/Off")]
        public Mdc1200ConventionalChannelRepeatOnOff RepeatOnOff
        {
          get
          {
            return AstroObject.repeatOnOff;
          }
          set
          {
            AstroObject.repeatOnOff = value;
          }
        }

        [DisplayName("Secure Communication Mode Default")]
        [Description("Secure Communication Mode Default")]
        public Mdc1200ConventionalChannelSecureCommModeDefault SecureCommModeDefault
        {
          get
          {
            return AstroObject.secureCommModeDefault;
          }
          set
          {
            AstroObject.secureCommModeDefault = value;
          }
        }

    /// <summary>
    /// Held locally like the other identifier references and null until assigned.
    /// </summary>
    private SecurityGroupIdentifier securitygroupIdentifier;

    [DisplayName("Security Group")]
    [Description("Security Group")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public SecurityGroupIdentifier SecuritygroupIdentifier {
      get {
        return this.securitygroupIdentifier;
      }
      set {
        this.securitygroupIdentifier = value;
      }
    }

    private PagingFormatIdentifier singletone05Identifier;

    [DisplayName("Paging Format Single Tone 0.5")]
    [Description("Paging Format Single Tone 0.5")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Singletone05Identifier {
      get {
        return this.singletone05Identifier;
      }
      set {
        this.singletone05Identifier = value;
      }
    }

    private PagingFormatIdentifier singletone15Identifier;

    [DisplayName("Paging Format Single Tone 1.5")]
    [Description("Paging Format Single Tone 1.5")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public PagingFormatIdentifier Singletone15Identifier {
      get {
        return this.singletone15Identifier;
      }
      set {
        this.singletone15Identifier = value;
      }
    }

        [DisplayName("Supervisor Takeover Capability Enabled")]
        [Description("Supervisor Takeover Capability Enabled")]
        public Mdc1200ConventionalChannelSupervisoryTakeoverCapability SupervisoryTakeoverCapability
        {
          get
          {
            return AstroObject.supervisoryTakeoverCapability;
          }
          set
          {
            AstroObject.supervisoryTakeoverCapability = value;
          }
        }

        /// <summary>
        /// Hidden from the grid but, unlike ObjectId, not marked XmlIgnore, so it is still
        /// serialized with this wrapper. The string passes through with no parsing or format check.
        /// </summary>
        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        [Browsable(false)]
        public string Timestamp
        {
          get
          {
            return AstroObject.timestamp;
          }
          set
          {
            AstroObject.timestamp = value;
          }
        }

        [DisplayName("Tone Pre-time Delay (msec)")]
        [Description("Tone Pre-time Delay (msec)")]
        public int TonePreTimeDelay
        {
          get
          {
            return AstroObject.tonePreTimeDelay;
          }
          set
          {
            AstroObject.tonePreTimeDelay = value;
          }
        }

    private ToneTableIdentifier tonetableIdentifier;

    [DisplayName("Tone Tables")]
    [Description("Tone Tables")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public ToneTableIdentifier TonetableIdentifier {
      get {
        return this.tonetableIdentifier;
      }
      set {
        this.tonetableIdentifier = value;
      }
    }

        /// <summary>
        /// ReadOnly(true) only makes the property grid show this value as read-only; code can still
        /// assign it, and the setter writes to AstroObject like the others.
        /// </summary>
        [DisplayName("Transmit Mode")]
        [Description("Transmit Mode")]
        [ReadOnly(true)]
        public Mdc1200ConventionalChannelTransmitMode TransmitMode
        {
          get
          {
            return AstroObject.transmitMode;
          }
          set
          {
            AstroObject.transmitMode = value;
          }
        }

        [DisplayName("Transmit without PL")]
        [Description("Transmit without PL")]
        public Mdc1200ConventionalChannelTransmitWithoutPl TransmitWithoutPl
        {
          get
          {
            return AstroObject.transmitWithoutPl;
          }
          set
          {
            AstroObject.transmitWithoutPl = value;
          }
        }

        [DisplayName("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)")]
        [Description("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)")]
        public Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped TwoWireTxRxorFourWireTxImped
        {
          get
          {
            return AstroObject.twoWireTxRxorFourWireTxImped;
          }
          set
          {
            AstroObject.twoWireTxRxorFourWireTxImped = value;
          }
        }

        /// <summary>
        /// Like the other delay and threshold ints, the value is stored as given with no limits
        /// applied.
        /// </summary>
        [DisplayName("VOX holdoff Delay (msec)")]
        [Description("VOX holdoff Delay (msec)")]
        public int VoxHoldoffDelay
        {
          get
          {
            return AstroObject.voxHoldoffDelay;
          }
          set
          {
            AstroObject.voxHoldoffDelay = value;
          }
        }

        [DisplayName("VOX Threshold Adjustment (msec)")]
        [Description("VOX Threshold Adjustment (msec)")]
        public int VoxThresholdAdjustment
        {
          get
          {
            return AstroObject.voxThresholdAdjustment;
          }
          set
          {
            AstroObject.voxThresholdAdjustment = value;
          }
        }

        [DisplayName("Wildcard I")]
        [Description("Wildcard I")]
        public Mdc1200ConventionalChannelWildcard1 Wildcard1
        {
          get
          {
            return AstroObject.wildcard1;
          }
          set
          {
            AstroObject.wildcard1 = value;
          }
        }

        [DisplayName("Wildcard II")]
        [Description("Wildcard II")]
        public Mdc1200ConventionalChannelWildcard2 Wildcard2
        {
          get
          {
            return AstroObject.wildcard2;
          }
          set
          {
            AstroObject.wildcard2 = value;
          }
        }

    /// <summary>
    /// Builds a wrapper around a fresh record. Field initializers have already created the record
    /// and the three nested wrappers, so WireUp can link them straight away.
    /// </summary>
    public Mdc1200ConventionalChannel()
    {
      this.WireUp();
    }

    /// <summary>
    /// Wraps an existing record instead of building one. WireUp is not called, so base-class wiring
    /// is skipped and the link runs the other way, from p's sub-objects into the nested wrappers.
    /// </summary>
    public Mdc1200ConventionalChannel(astro25.ralromex.com.Mdc1200ConventionalChannel p)
    {
      // Goes through the locked property and drops the record made by the field initializer. A
      // null p throws NullReferenceException on the next line, because p's fields are read
      // directly.
      AstroObject = p;
      // The nested wrapper now shares p's inner object, so edits made through it change p
      // directly. If p holds null for this sub-object, the wrapper is given null.
      commonconvchananaloginterfaceparameters.AstroObject = p.commonconvchananaloginterfaceparameters;
      commonconvchansignalingparameters.AstroObject = p.commonconvchansignalingparameters;
      conventionalchannel.AstroObject = p.conventionalchannel;
    }

    /// <summary>
    /// Makes the wrapped record reference the same inner objects as the nested wrappers, so edits
    /// made through those wrappers show up whenever the wrapped record is used or serialized.
    /// </summary>
    public override void WireUp()
    {
      // Base wiring runs first; the three assignments below read only fields of this class.
      base.WireUp();
      // Overwrites whatever sub-objects the wrapped record held before. Calling WireUp again after
      // replacing AstroObject or a nested wrapper restores the sharing.
      AstroObject.commonconvchananaloginterfaceparameters = commonconvchananaloginterfaceparameters.AstroObject;
      AstroObject.commonconvchansignalingparameters = commonconvchansignalingparameters.AstroObject;
      AstroObject.conventionalchannel = conventionalchannel.AstroObject;
    }
  } // end class Mdc1200ConventionalChannel
}  // end namespace pmi.xsd
