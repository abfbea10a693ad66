namespace astro25.ralromex.com
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class DigitalConventionalChannelList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private DigitalConventionalChannel[] digitalConventionalChannelField;
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DigitalConventionalChannel")]
        public DigitalConventionalChannel[] DigitalConventionalChannel {
            get {
                return this.digitalConventionalChannelField;
            }
            set {
                this.digitalConventionalChannelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class DigitalConventionalChannel {
        
        private string channelAddressField;
        
        private int channelIdField;
        
        private string[] ckrlistListField;
        
        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;
        
        private ConventionalChannelType conventionalchannelField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string conventionalchanneltalkgroupRefUriField;
        
        private string conventionalsiteRefUriField;
        
        private string defaultckrRefUriField;
        
        private DigitalCapableConventionalChannelType digitalcapableconventionalchannelField;
        
        private FrequencyType[] digitalfrequencyListField;
        
        private string dtmftouchcodeRefUriField;
        
        private DigitalConventionalChannelInterfaceType interfaceTypeField;
        
        private string knoxtouchcodeRefUriField;
        
        private string mainaltchannelRefUriField;
        
        private DigitalConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitterField;
        
        private string motorola56toneRefUriField;
        
        private ulong objectIdField;
        
        private string quickcall1RefUriField;
        
        private string quickcall2bRefUriField;
        
        private string quickcall2cRefUriField;
        
        private string quickcall2dRefUriField;
        
        private string quickcall2eRefUriField;
        
        private DigitalConventionalChannelSecureCommModeDefault secureCommModeDefaultField;
        
        private string securitygroupRefUriField;
        
        private string singletone05RefUriField;
        
        private string singletone15RefUriField;
        
        private string timestampField;
        
        private DigitalConventionalChannelTransmitMode transmitModeField;
        
        private DigitalConventionalChannelV24ClockSource v24ClockSourceField;
        
        public DigitalConventionalChannel() {
            this.interfaceType = DigitalConventionalChannelInterfaceType.Ethernet;
            this.methodToKeyTheTransmitter = DigitalConventionalChannelMethodToKeyTheTransmitter.Digital;
            this.objectId = ((ulong)(1));
            this.secureCommModeDefault = DigitalConventionalChannelSecureCommModeDefault.DigitalClear;
            this.transmitMode = DigitalConventionalChannelTransmitMode.Digital;
            this.v24ClockSource = DigitalConventionalChannelV24ClockSource.NotApplicable;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string channelAddress {
            get {
                return this.channelAddressField;
            }
            set {
                this.channelAddressField = value;
            }
        }
        
        /// <remarks/>
        public int channelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ckrlistRefUri", IsNullable=false)]
        public string[] ckrlistList {
            get {
                return this.ckrlistListField;
            }
            set {
                this.ckrlistListField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersType commonconvchansignalingparameters {
            get {
                return this.commonconvchansignalingparametersField;
            }
            set {
                this.commonconvchansignalingparametersField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalchannelgroupRefUri {
            get {
                return this.conventionalchannelgroupRefUriField;
            }
            set {
                this.conventionalchannelgroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalchanneltalkgroupRefUri {
            get {
                return this.conventionalchanneltalkgroupRefUriField;
            }
            set {
                this.conventionalchanneltalkgroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defaultckrRefUri {
            get {
                return this.defaultckrRefUriField;
            }
            set {
                this.defaultckrRefUriField = value;
            }
        }
        
        /// <remarks/>
        public DigitalCapableConventionalChannelType digitalcapableconventionalchannel {
            get {
                return this.digitalcapableconventionalchannelField;
            }
            set {
                this.digitalcapableconventionalchannelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("digitalfrequency", IsNullable=false)]
        public FrequencyType[] digitalfrequencyList {
            get {
                return this.digitalfrequencyListField;
            }
            set {
                this.digitalfrequencyListField = value;
            }
        }
        
        /// <remarks/>
        public string dtmftouchcodeRefUri {
            get {
                return this.dtmftouchcodeRefUriField;
            }
            set {
                this.dtmftouchcodeRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DigitalConventionalChannelInterfaceType.Ethernet)]
        public DigitalConventionalChannelInterfaceType interfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string knoxtouchcodeRefUri {
            get {
                return this.knoxtouchcodeRefUriField;
            }
            set {
                this.knoxtouchcodeRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mainaltchannelRefUri {
            get {
                return this.mainaltchannelRefUriField;
            }
            set {
                this.mainaltchannelRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DigitalConventionalChannelMethodToKeyTheTransmitter.Digital)]
        public DigitalConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitter {
            get {
                return this.methodToKeyTheTransmitterField;
            }
            set {
                this.methodToKeyTheTransmitterField = value;
            }
        }
        
        /// <remarks/>
        public string motorola56toneRefUri {
            get {
                return this.motorola56toneRefUriField;
            }
            set {
                this.motorola56toneRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(1)]
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall1RefUri {
            get {
                return this.quickcall1RefUriField;
            }
            set {
                this.quickcall1RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2bRefUri {
            get {
                return this.quickcall2bRefUriField;
            }
            set {
                this.quickcall2bRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2cRefUri {
            get {
                return this.quickcall2cRefUriField;
            }
            set {
                this.quickcall2cRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2dRefUri {
            get {
                return this.quickcall2dRefUriField;
            }
            set {
                this.quickcall2dRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2eRefUri {
            get {
                return this.quickcall2eRefUriField;
            }
            set {
                this.quickcall2eRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DigitalConventionalChannelSecureCommModeDefault.DigitalClear)]
        public DigitalConventionalChannelSecureCommModeDefault secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string singletone05RefUri {
            get {
                return this.singletone05RefUriField;
            }
            set {
                this.singletone05RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string singletone15RefUri {
            get {
                return this.singletone15RefUriField;
            }
            set {
                this.singletone15RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DigitalConventionalChannelTransmitMode.Digital)]
        public DigitalConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DigitalConventionalChannelV24ClockSource.NotApplicable)]
        public DigitalConventionalChannelV24ClockSource v24ClockSource {
            get {
                return this.v24ClockSourceField;
            }
            set {
                this.v24ClockSourceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class DispatchApplicationType {
        
        private DispatchApplicationTypeAcousticAndRfCrossMuteScope acousticAndRfCrossMuteScopeField;
        
        private DispatchApplicationTypeOutboundAgcType outboundAgcTypeField;
        
        private int outboundAudioLevelField;
        
        public DispatchApplicationType() {
            this.acousticAndRfCrossMuteScope = DispatchApplicationTypeAcousticAndRfCrossMuteScope.Speakers;
            this.outboundAgcType = DispatchApplicationTypeOutboundAgcType.DLM;
            this.outboundAudioLevel = -26;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DispatchApplicationTypeAcousticAndRfCrossMuteScope.Speakers)]
        public DispatchApplicationTypeAcousticAndRfCrossMuteScope acousticAndRfCrossMuteScope {
            get {
                return this.acousticAndRfCrossMuteScopeField;
            }
            set {
                this.acousticAndRfCrossMuteScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DispatchApplicationTypeOutboundAgcType.DLM)]
        public DispatchApplicationTypeOutboundAgcType outboundAgcType {
            get {
                return this.outboundAgcTypeField;
            }
            set {
                this.outboundAgcTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(-26)]
        public int outboundAudioLevel {
            get {
                return this.outboundAudioLevelField;
            }
            set {
                this.outboundAudioLevelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ForeignGroup {
        
        private ForeignGroupAccessType accessTypeField;
        
        private string consolegroupcapabilityprofileRefUriField;
        
        private string foreignGroupAliasField;
        
        private string foreigngroupcapabilityprofileRefUriField;
        
        private int foreignGroupIdField;
        
        private string foreigngroupsiteaccessprofileRefUriField;
        
        private string foreignsystemRefUriField;
        
        private ForeignGroupGroupEnabled groupEnabledField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ForeignGroupSbrChanSelection sbrChanSelectionField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public ForeignGroup() {
            this.accessType = ForeignGroupAccessType.FDMAOnly;
            this.groupEnabled = ForeignGroupGroupEnabled.Yes;
            this.sbrChanSelection = ForeignGroupSbrChanSelection.Static;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupAccessType.FDMAOnly)]
        public ForeignGroupAccessType accessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
            }
        }
        
        /// <remarks/>
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string foreignGroupAlias {
            get {
                return this.foreignGroupAliasField;
            }
            set {
                this.foreignGroupAliasField = value;
            }
        }
        
        /// <remarks/>
        public string foreigngroupcapabilityprofileRefUri {
            get {
                return this.foreigngroupcapabilityprofileRefUriField;
            }
            set {
                this.foreigngroupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public int foreignGroupId {
            get {
                return this.foreignGroupIdField;
            }
            set {
                this.foreignGroupIdField = value;
            }
        }
        
        /// <remarks/>
        public string foreigngroupsiteaccessprofileRefUri {
            get {
                return this.foreigngroupsiteaccessprofileRefUriField;
            }
            set {
                this.foreigngroupsiteaccessprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string foreignsystemRefUri {
            get {
                return this.foreignsystemRefUriField;
            }
            set {
                this.foreignsystemRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupGroupEnabled.Yes)]
        public ForeignGroupGroupEnabled groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupSbrChanSelection.Static)]
        public ForeignGroupSbrChanSelection sbrChanSelection {
            get {
                return this.sbrChanSelectionField;
            }
            set {
                this.sbrChanSelectionField = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ForeignGroupCapabilityProfileList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ForeignGroupCapabilityProfile[] foreignGroupCapabilityProfileField;
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForeignGroupCapabilityProfile")]
        public ForeignGroupCapabilityProfile[] ForeignGroupCapabilityProfile {
            get {
                return this.foreignGroupCapabilityProfileField;
            }
            set {
                this.foreignGroupCapabilityProfileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ForeignGroupCapabilityProfile {
        
        private int affInactivityTimeoutField;
        
        private ForeignGroupCapabilityProfileAllowForConEmergHangtime allowForConEmergHangtimeField;
        
        private ForeignGroupCapabilityProfileCallStartResources callStartResourcesField;
        
        private string commonreferencekeyRefUriField;
        
        private ForeignGroupCapabilityProfileDataChanPreemption dataChanPreemptionField;
        
        private ForeignGroupCapabilityProfileEmergAtNotValidSite emergAtNotValidSiteField;
        
        private ForeignGroupCapabilityProfileEmergencyEnabled emergencyEnabledField;
        
        private ForeignGroupCapabilityProfileEmergencyQueueMode emergencyQueueModeField;
        
        private string foreignGroupCapAliasField;
        
        private double forGrpCallServiceTimeoutField;
        
        private int forGrpCapProfileIdField;
        
        private int groupPriorityLevelField;
        
        private int mulSysEmergCallHangtimeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ForeignGroupCapabilityProfilePriorityMonitor priorityMonitorField;
        
        private double resProtectionTimerField;
        
        private ForeignGroupCapabilityProfileSecCommMode secCommModeField;
        
        private ForeignGroupCapabilityProfileSecCommModeDefault secCommModeDefaultField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout useHomeGrpCallServiceTimeoutField;
        
        private string usergroupRefUriField;
        
        public ForeignGroupCapabilityProfile() {
            this.affInactivityTimeout = 12;
            this.allowForConEmergHangtime = ForeignGroupCapabilityProfileAllowForConEmergHangtime.Yes;
            this.callStartResources = ForeignGroupCapabilityProfileCallStartResources.AllStart;
            this.dataChanPreemption = ForeignGroupCapabilityProfileDataChanPreemption.No;
            this.emergAtNotValidSite = ForeignGroupCapabilityProfileEmergAtNotValidSite.Yes;
            this.emergencyEnabled = ForeignGroupCapabilityProfileEmergencyEnabled.Yes;
            this.emergencyQueueMode = ForeignGroupCapabilityProfileEmergencyQueueMode.TopOfQueue;
            this.forGrpCallServiceTimeout = 1D;
            this.groupPriorityLevel = 10;
            this.mulSysEmergCallHangtime = 30;
            this.priorityMonitor = ForeignGroupCapabilityProfilePriorityMonitor.No;
            this.resProtectionTimer = 1D;
            this.secCommMode = ForeignGroupCapabilityProfileSecCommMode.Both;
            this.secCommModeDefault = ForeignGroupCapabilityProfileSecCommModeDefault.Clear;
            this.useHomeGrpCallServiceTimeout = ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout.Yes;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(12)]
        public int affInactivityTimeout {
            get {
                return this.affInactivityTimeoutField;
            }
            set {
                this.affInactivityTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileAllowForConEmergHangtime.Yes)]
        public ForeignGroupCapabilityProfileAllowForConEmergHangtime allowForConEmergHangtime {
            get {
                return this.allowForConEmergHangtimeField;
            }
            set {
                this.allowForConEmergHangtimeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileCallStartResources.AllStart)]
        public ForeignGroupCapabilityProfileCallStartResources callStartResources {
            get {
                return this.callStartResourcesField;
            }
            set {
                this.callStartResourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string commonreferencekeyRefUri {
            get {
                return this.commonreferencekeyRefUriField;
            }
            set {
                this.commonreferencekeyRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileDataChanPreemption.No)]
        public ForeignGroupCapabilityProfileDataChanPreemption dataChanPreemption {
            get {
                return this.dataChanPreemptionField;
            }
            set {
                this.dataChanPreemptionField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileEmergAtNotValidSite.Yes)]
        public ForeignGroupCapabilityProfileEmergAtNotValidSite emergAtNotValidSite {
            get {
                return this.emergAtNotValidSiteField;
            }
            set {
                this.emergAtNotValidSiteField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileEmergencyEnabled.Yes)]
        public ForeignGroupCapabilityProfileEmergencyEnabled emergencyEnabled {
            get {
                return this.emergencyEnabledField;
            }
            set {
                this.emergencyEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileEmergencyQueueMode.TopOfQueue)]
        public ForeignGroupCapabilityProfileEmergencyQueueMode emergencyQueueMode {
            get {
                return this.emergencyQueueModeField;
            }
            set {
                this.emergencyQueueModeField = value;
            }
        }
        
        /// <remarks/>
        public string foreignGroupCapAlias {
            get {
                return this.foreignGroupCapAliasField;
            }
            set {
                this.foreignGroupCapAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(1)]
        public double forGrpCallServiceTimeout {
            get {
                return this.forGrpCallServiceTimeoutField;
            }
            set {
                this.forGrpCallServiceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int forGrpCapProfileId {
            get {
                return this.forGrpCapProfileIdField;
            }
            set {
                this.forGrpCapProfileIdField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int groupPriorityLevel {
            get {
                return this.groupPriorityLevelField;
            }
            set {
                this.groupPriorityLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(30)]
        public int mulSysEmergCallHangtime {
            get {
                return this.mulSysEmergCallHangtimeField;
            }
            set {
                this.mulSysEmergCallHangtimeField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfilePriorityMonitor.No)]
        public ForeignGroupCapabilityProfilePriorityMonitor priorityMonitor {
            get {
                return this.priorityMonitorField;
            }
            set {
                this.priorityMonitorField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(1)]
        public double resProtectionTimer {
            get {
                return this.resProtectionTimerField;
            }
            set {
                this.resProtectionTimerField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileSecCommMode.Both)]
        public ForeignGroupCapabilityProfileSecCommMode secCommMode {
            get {
                return this.secCommModeField;
            }
            set {
                this.secCommModeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileSecCommModeDefault.Clear)]
        public ForeignGroupCapabilityProfileSecCommModeDefault secCommModeDefault {
            get {
                return this.secCommModeDefaultField;
            }
            set {
                this.secCommModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout.Yes)]
        public ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout useHomeGrpCallServiceTimeout {
            get {
                return this.useHomeGrpCallServiceTimeoutField;
            }
            set {
                this.useHomeGrpCallServiceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public string usergroupRefUri {
            get {
                return this.usergroupRefUriField;
            }
            set {
                this.usergroupRefUriField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ForeignGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ForeignGroup[] foreignGroupField;
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForeignGroup")]
        public ForeignGroup[] ForeignGroup {
            get {
                return this.foreignGroupField;
            }
            set {
                this.foreignGroupField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ForeignGroupSiteAccessProfileList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ForeignGroupSiteAccessProfile[] foreignGroupSiteAccessProfileField;
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForeignGroupSiteAccessProfile")]
        public ForeignGroupSiteAccessProfile[] ForeignGroupSiteAccessProfile {
            get {
                return this.foreignGroupSiteAccessProfileField;
            }
            set {
                this.foreignGroupSiteAccessProfileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ForeignGroupSiteAccessProfile {
        
        private int forGrpSitAccProfIdField;
        
        private string forGrpSiteAccProfAliasField;
        
        private ForeignGroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSitesField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private string[] validtrunkingsiteListField;
        
        public ForeignGroupSiteAccessProfile() {
            this.includeOrExcludeSites = ForeignGroupSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites;
        }
        
        /// <remarks/>
        public int forGrpSitAccProfId {
            get {
                return this.forGrpSitAccProfIdField;
            }
            set {
                this.forGrpSitAccProfIdField = value;
            }
        }
        
        /// <remarks/>
        public string forGrpSiteAccProfAlias {
            get {
                return this.forGrpSiteAccProfAliasField;
            }
            set {
                this.forGrpSiteAccProfAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ForeignGroupSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites)]
        public ForeignGroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSites {
            get {
                return this.includeOrExcludeSitesField;
            }
            set {
                this.includeOrExcludeSitesField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("validtrunkingsiteRefUri", IsNullable=false)]
        public string[] validtrunkingsiteList {
            get {
                return this.validtrunkingsiteListField;
            }
            set {
                this.validtrunkingsiteListField = value;
            }
        }
    }
}
