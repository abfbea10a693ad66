// Enumerations shared by the root model and v0100 (v0100 finds them through the parent namespace).
namespace astro25.ralromex.com {
  using System.Xml.Serialization;
  using System;
  using System.CodeDom.Compiler;

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeRadioEnableDisable {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeRemoteMonitor {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeStatusRequest {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum CommonConvChanSignalingParametersTypeStatusUpdate {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleCapabilityProfileTypeCanModifyAudioDestination {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleCapabilityProfileTypeCanSetCriticalResource {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleCapabilityProfileTypeDisplayInboundPtt {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleCapabilityProfileTypeEnableInstantTransmit {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleCapabilityProfileTypeEnableSingleSelect {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleCapabilityProfileTypeEnableVolumeControl {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleCapabilityProfileTypeIndicateInboundCall {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileChannelMarker {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileEmergAck {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileEmergAlarm {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileEmergeSetup {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileEndEmerg {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileInboundEmerg {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileLoggingGroupCall {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfilePatch {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfilePrioritySelect {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileRadioStatus {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileRemoteMonitor {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleGroupCapabilityProfileRepeaterOn {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsolePlatformTypeAmbeNoiseSupprAlg {
    
    /// <remarks/>
    Enable,
    
    /// <remarks/>
    Disable,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsolePlatformTypeInboundEventDisplay {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsolePlatformTypeOtekCapable {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsolePlatformTypeOtekRxSecurityLevel {
    
    /// <remarks/>
    Basic,
    
    /// <remarks/>
    Enhanced,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsolePlatformTypeOtekTxSecurityLevel {
    
    /// <remarks/>
    Basic,
    
    /// <remarks/>
    Enhanced,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileAliasSource {
    
    /// <remarks/>
    [XmlEnumAttribute("User Configuration Manager")]
    UserConfigurationManager,
    
    /// <remarks/>
    [XmlEnumAttribute("Console Alias Manager")]
    ConsoleAliasManager,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileAllMuteCapability {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileAllowTxCallAlert {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileConsoleTelephonyCapable {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileDisplayRxCallAlert {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileEnablePrivatePatch {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileExternalPagingCapability {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileMomentaryOverride {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileMomentaryOverrideAutoKey {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileMonitorOn {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfilePagingCapability {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    Sequential,
    
    /// <remarks/>
    Simultaneous,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileRouteTonesToHeadset {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserCapabilityProfileSidetoneEnabled {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserSecCommMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
    
    /// <remarks/>
    Both,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserSecCommModeDef {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleUserSupervisorStatus {
    
    /// <remarks/>
    Primary,
    
    /// <remarks/>
    Secondary,
    
    /// <remarks/>
    None,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConsoleVoiceCardTypeVocoderType {
    
    /// <remarks/>
    AMBE,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvConsoleUnitConventionalUnitIdSpaceSelection {
    
    /// <remarks/>
    [XmlEnumAttribute("Non-MDC Unit ID Range")]
    NonMDCUnitIDRange,
    
    /// <remarks/>
    [XmlEnumAttribute("Limited MDC Unit ID Range")]
    LimitedMDCUnitIDRange,
    
    /// <remarks/>
    [XmlEnumAttribute("Full MDC Unit ID Range")]
    FullMDCUnitIDRange,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceAndDataUnitIcmpNotifications {
    
    /// <remarks/>
    Enable,
    
    /// <remarks/>
    Disable,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceAndDataUnitInboundEncryptionMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
    
    /// <remarks/>
    Both,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceAndDataUnitIpType {
    
    /// <remarks/>
    Static,
    
    /// <remarks/>
    Dynamic,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceAndDataUnitOtar {
    
    /// <remarks/>
    Enable,
    
    /// <remarks/>
    Disable,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceAndDataUnitOutboundEncryptionMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceAndDataUnitRegistrationType {
    
    /// <remarks/>
    Manual,
    
    /// <remarks/>
    Dynamic,
    
    /// <remarks/>
    [XmlEnumAttribute("Data Triggered")]
    DataTriggered,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceAndDataUnitScan {
    
    /// <remarks/>
    Enable,
    
    /// <remarks/>
    Disable,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConvVoiceUnitConventionalUnitIdSpaceSelection {
    
    /// <remarks/>
    [XmlEnumAttribute("Non-MDC Unit ID Range")]
    NonMDCUnitIDRange,
    
    /// <remarks/>
    [XmlEnumAttribute("Limited MDC Unit ID Range")]
    LimitedMDCUnitIDRange,
    
    /// <remarks/>
    [XmlEnumAttribute("Full MDC Unit ID Range")]
    FullMDCUnitIDRange,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalBroadcastDataAgencyBcastOutboundEncryptionMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalBroadcastDataAgencyBcastTimeSensitivity {
    
    /// <remarks/>
    Enable,
    
    /// <remarks/>
    Disable,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelGroupLimitedIdSpace {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelGroupMdcSignalingChannelGroup {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeAdvancedSecureNet {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeChannelMarker {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeChannelRole {
    
    /// <remarks/>
    Standalone,
    
    /// <remarks/>
    Main,
    
    /// <remarks/>
    Alternate,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeCriticalResourceSelect {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeInboundCall {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeInstantTransmit {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeLogging {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypePatch {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypePttIdStatus {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeSecureCommunicationMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
    
    /// <remarks/>
    Both,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeSingleSelect {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalChannelTypeVolumeControl {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalSiteColocatedSiteType {
    
    /// <remarks/>
    [XmlEnumAttribute("Conventional Subsystem")]
    ConventionalSubsystem,
    
    /// <remarks/>
    [XmlEnumAttribute("Console Site")]
    ConsoleSite,
    
    /// <remarks/>
    [XmlEnumAttribute("Repeater Site")]
    RepeaterSite,
    
    /// <remarks/>
    [XmlEnumAttribute("Remote Site")]
    RemoteSite,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum ConventionalSiteSiteType {
    
    /// <remarks/>
    [XmlEnumAttribute("Analog (S2500)")]
    AnalogS2500,
    
    /// <remarks/>
    [XmlEnumAttribute("Digital (2500)")]
    Digital2500,
    
    /// <remarks/>
    [XmlEnumAttribute("Combination (GGM 8000)")]
    CombinationGGM8000,
    
    /// <remarks/>
    [XmlEnumAttribute("Combination-HD (GGM 8000)")]
    CombinationHDGGM8000,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DataSubsystemTypeConvIvdDataBcastCap {
    
    /// <remarks/>
    Enable,
    
    /// <remarks/>
    Disable,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DefaultGroupAccessPermissionsGroupAccessType {
    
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
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DefaultGroupAccessPermissionsSubBandRestrictionChanSelAlgorithm {
    
    /// <remarks/>
    Static,
    
    /// <remarks/>
    Dynamic,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DefaultRadioAccessPermissionsInterconnectCapable {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DefaultRadioAccessPermissionsSecureCommunicationMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
    
    /// <remarks/>
    Both,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DefaultRadioAccessPermissionsSecureLandMobileStartMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Secure,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DefaultRadioAccessPermissionsVoiceEnabled {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeAutoKey {
    
    /// <remarks/>
    Yes,
    
    /// <remarks/>
    No,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeBaseType {
    
    /// <remarks/>
    Null,
    
    /// <remarks/>
    [XmlEnumAttribute("T1 Standard")]
    T1Standard,
    
    /// <remarks/>
    [XmlEnumAttribute("T1 Paging")]
    T1Paging,
    
    /// <remarks/>
    [XmlEnumAttribute("T1 4PL")]
    T14PL,
    
    /// <remarks/>
    [XmlEnumAttribute("T1 8PL")]
    T18PL,
    
    /// <remarks/>
    [XmlEnumAttribute("T2 Standard")]
    T2Standard,
    
    /// <remarks/>
    [XmlEnumAttribute("T2 4PL")]
    T24PL,
    
    /// <remarks/>
    [XmlEnumAttribute("T2 8PL")]
    T28PL,
    
    /// <remarks/>
    [XmlEnumAttribute("T4 Standard")]
    T4Standard,
    
    /// <remarks/>
    [XmlEnumAttribute("T8 Standard")]
    T8Standard,
    
    /// <remarks/>
    [XmlEnumAttribute("T14 Standard")]
    T14Standard,
  }

  /// <remarks/>
  [GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
  [SerializableAttribute()]
  [XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  public enum DigitalCapableConventionalChannelTypeDataCapable {
    
    /// <remarks/>
    True,
    
    /// <remarks/>
    False,
  }
}
