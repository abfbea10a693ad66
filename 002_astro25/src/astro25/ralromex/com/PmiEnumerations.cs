// Enumerations of the root model that stand in no file of the project. Each holds the member that the code names, with the
// wire text that v0200 sends for it; Yes/No and Enable/Disable fields get their other value, and a field that a sibling record
// type also has takes that sibling's value set (named above it).
namespace astro25.ralromex.com {
  using System;
  using System.Xml.Serialization;

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeEmergencyRecognize {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeEndEmergency {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeInboundCallAlert {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeInboundEmergency {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeMessageUpdate {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeOutboundCallAlert {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeRadioCheck {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelGroupMdcIdRange {
    /// <remarks/>
    Standard,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode {
    /// <remarks/>
    [XmlEnumAttribute("ASTRO25 Normal")]
    ASTRO25Normal,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeDataVoiceRepeat {
    /// <remarks/>
    Disable,

    /// <remarks/>
    Enable,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeDataVoteScan {
    /// <remarks/>
    Disable,

    /// <remarks/>
    Enable,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeFastUnmute {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  // value set as in AnalogConventionalChannelNodeType
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeNodeType {
    /// <remarks/>
    R1,

    /// <remarks/>
    T1R1,

    /// <remarks/>
    T2R2,

    /// <remarks/>
    T4R4,

    /// <remarks/>
    T6R6,

    /// <remarks/>
    T8R8,

    /// <remarks/>
    T12R12,

    /// <remarks/>
    T14R14,

    /// <remarks/>
    T16R16,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeRepeatOnOff {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeSecureKeyIn {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  // value set as in MixedModeConventionalChannelInterfaceType
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalConventionalChannelInterfaceType {
    /// <remarks/>
    [XmlEnumAttribute("V.24")]
    V24,

    /// <remarks/>
    Ethernet,
  }

  /// <remarks/>
  // value set as in MixedModeConventionalChannelMethodToKeyTheTransmitter
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalConventionalChannelMethodToKeyTheTransmitter {
    /// <remarks/>
    Digital,

    /// <remarks/>
    DigitalAndRelay,

    /// <remarks/>
    DigitalAndTRC,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalConventionalChannelSecureCommModeDefault {
    /// <remarks/>
    [XmlEnumAttribute("Digital Clear")]
    DigitalClear,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalConventionalChannelTransmitMode {
    /// <remarks/>
    Digital,
  }

  /// <remarks/>
  // value set as in MixedModeConventionalChannelV24ClockSource
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalConventionalChannelV24ClockSource {
    /// <remarks/>
    [XmlEnumAttribute("Not Applicable")]
    NotApplicable,

    /// <remarks/>
    Internal,

    /// <remarks/>
    External,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DispatchApplicationTypeAcousticAndRfCrossMuteScope {
    /// <remarks/>
    Speakers,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DispatchApplicationTypeOutboundAgcType {
    /// <remarks/>
    DLM,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupAccessType {
    /// <remarks/>
    [XmlEnumAttribute("FDMA Only")]
    FDMAOnly,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileAllowForConEmergHangtime {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileCallStartResources {
    /// <remarks/>
    AllStart,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileDataChanPreemption {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileEmergAtNotValidSite {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileEmergencyEnabled {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileEmergencyQueueMode {
    /// <remarks/>
    [XmlEnumAttribute("Top Of Queue")]
    TopOfQueue,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfilePriorityMonitor {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  // value set as in IvdRadioSecureCommunicationMode
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileSecCommMode {
    /// <remarks/>
    Clear,

    /// <remarks/>
    Secure,

    /// <remarks/>
    Both,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileSecCommModeDefault {
    /// <remarks/>
    Clear,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupGroupEnabled {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupSbrChanSelection {
    /// <remarks/>
    Static,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignGroupSiteAccessProfileIncludeOrExcludeSites {
    /// <remarks/>
    [XmlEnumAttribute("Include Sites in List as Valid Sites")]
    IncludeSitesinListasValidSites,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignSystemAccessType {
    /// <remarks/>
    [XmlEnumAttribute("FDMA Only")]
    FDMAOnly,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignSystemDispatchEnabled {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignSystemGroupEnabled {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignSystemSbrChanSelection {
    /// <remarks/>
    Static,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ForeignSystemVoiceEnabled {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GpiomDispatchConsoleLlrLogLocalGenTones {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GpiomDispatchConsoleLlrLogNonSelTranAudio {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GpiomDispatchConsoleLlrLogSelRecAudio {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GpiomDispatchConsoleLlrLogSelTranAudio {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  // value set as in VpmDispatchConsoleMicType
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GpiomDispatchConsoleMicType {
    /// <remarks/>
    [XmlEnumAttribute("Pritatro DGM")]
    PritatroDGM,

    /// <remarks/>
    [XmlEnumAttribute("3rd Party Microphone")]
    Item3rdPartyMicrophone,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileAffiliationTimeoutTimer {
    /// <remarks/>
    [XmlEnumAttribute("12")]
    Item12,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileAudioInterruptMode {
    /// <remarks/>
    Never,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileBusyOverride {
    /// <remarks/>
    AllStart,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileDataPremptFlag {
    /// <remarks/>
    Disabled,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileEmergAlarmAckDevice {
    /// <remarks/>
    RCM,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileEmergencyAtNotValid {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileEmergencyCallsAllowed {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileEmergencyPreemptOrToQ {
    /// <remarks/>
    [XmlEnumAttribute("Top Of Queue")]
    TopOfQueue,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileMessageTransmissionTrunk {
    /// <remarks/>
    [XmlEnumAttribute("PTT-ID")]
    PTTID,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileMultiSysCallStartMode {
    /// <remarks/>
    [XmlEnumAttribute("Multi-System Inclusive")]
    MultiSystemInclusive,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfilePriorityMonitor {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileSecureCommModeDefault {
    /// <remarks/>
    Clear,
  }

  /// <remarks/>
  // value set as in IvdRadioSecureCommunicationMode
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileSecureCommunicationMode {
    /// <remarks/>
    Clear,

    /// <remarks/>
    Secure,

    /// <remarks/>
    Both,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupCapabilityProfileStatusMessageAckBy {
    /// <remarks/>
    RCM,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupHomeZoneIDRangeTypeIdType {
    /// <remarks/>
    [XmlEnumAttribute("Home Range")]
    HomeRange,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupSiteAccessProfileIncludeOrExcludeSites {
    /// <remarks/>
    [XmlEnumAttribute("Include Sites in List as Valid Sites")]
    IncludeSitesinListasValidSites,
  }

  /// <remarks/>
  // value set as in DefaultGroupAccessPermissionsGroupAccessType
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupTypeGroupAccessType {
    /// <remarks/>
    [XmlEnumAttribute("Dynamic Dual Mode")]
    DynamicDualMode,

    /// <remarks/>
    [XmlEnumAttribute("FDMA-only")]
    FDMAonly,

    /// <remarks/>
    [XmlEnumAttribute("TDMA-only")]
    TDMAonly,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupTypeGroupEnabled {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  // value set as in DefaultGroupAccessPermissionsSubBandRestrictionChanSelAlgorithm
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum GroupTypeSubBandRestrictionChanSelAlgorithm {
    /// <remarks/>
    Static,

    /// <remarks/>
    Dynamic,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum HeadsetTypeHeadsetType {
    /// <remarks/>
    [XmlEnumAttribute("6-Wire")]
    Item6Wire,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum IndividualHomeZoneIDRangeTypeIdType {
    /// <remarks/>
    [XmlEnumAttribute("Home Range")]
    HomeRange,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum IndividualSiteAccessProfileIncludeOrExcludeSites {
    /// <remarks/>
    [XmlEnumAttribute("Include Sites in List as Valid Sites")]
    IncludeSitesinListasValidSites,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum InterconnectUserProfileCallRoutingMode {
    /// <remarks/>
    [XmlEnumAttribute("Local Interconnect Only")]
    LocalInterconnectOnly,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum InterconnectUserProfileExclusionClassNumber {
    /// <remarks/>
    None,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum IvdRadioDataCapability {
    /// <remarks/>
    [XmlEnumAttribute("No Data Service")]
    NoDataService,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum RfCrossBusyCrossMuteRfCrossMuteType {
    /// <remarks/>
    [XmlEnumAttribute("RF Cross Mute")]
    RFCrossMute,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum RfTrunkingSiteSiteType {
    /// <remarks/>
    [XmlEnumAttribute("Repeater Site")]
    RepeaterSite,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum RfTrunkingSiteVoiceTransportType {
    /// <remarks/>
    Ethernet,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum SpeakerTypeDefaultSelectSpkr {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum SpeakerTypeDefaultUnselectSpkr {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum SpeakerTypeMuteOnPtt {
    /// <remarks/>
    Yes,

    /// <remarks/>
    No,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum SpeakerTypePrimarySpeaker {
    /// <remarks/>
    No,

    /// <remarks/>
    Yes,
  }

  /// <remarks/>
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum SpeakerTypeSpkrConnId {
    /// <remarks/>
    _BLANK_,
  }
}
