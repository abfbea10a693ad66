namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class InterconnectUserProfileList {
        private InterconnectUserProfile[] interconnectUserProfileField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("InterconnectUserProfile")]
        public InterconnectUserProfile[] InterconnectUserProfile {
            get {
                return this.interconnectUserProfileField;
            }
            set {
                this.interconnectUserProfileField = value;
            }
        }
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class deletedInterconnectUserProfileList {
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class IvdRadio {
        private IvdRadioVoiceEnabled voiceEnabledField;
        
        private IvdRadioInterconnectCapable interconnectCapableField;
        
        private string emergencyAlarmCommentsField;
        
        private IvdRadioSecureCommunicationMode secureCommunicationModeField;
        
        private string directDialNumberField;
        
        private IvdRadioSecureLandMobileStartMode secureLandMobileStartModeField;
        
        private int readyTimerField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private RadioType radioField;
        
        private TrunkingSubscriberType trunkingsubscriberField;
        
        private string securitygroupRefUriField;
        
        private string radiousercapabilityprofileRefUriField;
        
        private string radiousersiteaccessprofileRefUriField;
        
        private string talkgroupRefUriField;
        
        private string interconnectsubsystemRefUriField;
        
        private string interconnectuserprofileRefUriField;
        
        private string commonreferencekeyRefUriField;
        
        private string[] datasteeringprofileListField;
        
        private string primarycoreapnRefUriField;
        
        private string backupcoreapnRefUriField;
        
        public IvdRadio() {
            this.voiceEnabledField = IvdRadioVoiceEnabled.Yes;
            this.interconnectCapableField = IvdRadioInterconnectCapable.No;
            this.secureCommunicationModeField = IvdRadioSecureCommunicationMode.Both;
            this.secureLandMobileStartModeField = IvdRadioSecureLandMobileStartMode.Clear;
            this.readyTimerField = ((int)(10));
        }
        
        public IvdRadioVoiceEnabled voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
        
        public IvdRadioInterconnectCapable interconnectCapable {
            get {
                return this.interconnectCapableField;
            }
            set {
                this.interconnectCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emergencyAlarmComments {
            get {
                return this.emergencyAlarmCommentsField;
            }
            set {
                this.emergencyAlarmCommentsField = value;
            }
        }
        
        public IvdRadioSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directDialNumber {
            get {
                return this.directDialNumberField;
            }
            set {
                this.directDialNumberField = value;
            }
        }
        
        public IvdRadioSecureLandMobileStartMode secureLandMobileStartMode {
            get {
                return this.secureLandMobileStartModeField;
            }
            set {
                this.secureLandMobileStartModeField = value;
            }
        }
        
        public int readyTimer {
            get {
                return this.readyTimerField;
            }
            set {
                this.readyTimerField = value;
            }
        }
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        public RadioType radio {
            get {
                return this.radioField;
            }
            set {
                this.radioField = value;
            }
        }
        
        public TrunkingSubscriberType trunkingsubscriber {
            get {
                return this.trunkingsubscriberField;
            }
            set {
                this.trunkingsubscriberField = value;
            }
        }
        
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        public string radiousercapabilityprofileRefUri {
            get {
                return this.radiousercapabilityprofileRefUriField;
            }
            set {
                this.radiousercapabilityprofileRefUriField = value;
            }
        }
        
        public string radiousersiteaccessprofileRefUri {
            get {
                return this.radiousersiteaccessprofileRefUriField;
            }
            set {
                this.radiousersiteaccessprofileRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string talkgroupRefUri {
            get {
                return this.talkgroupRefUriField;
            }
            set {
                this.talkgroupRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string interconnectsubsystemRefUri {
            get {
                return this.interconnectsubsystemRefUriField;
            }
            set {
                this.interconnectsubsystemRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string interconnectuserprofileRefUri {
            get {
                return this.interconnectuserprofileRefUriField;
            }
            set {
                this.interconnectuserprofileRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string commonreferencekeyRefUri {
            get {
                return this.commonreferencekeyRefUriField;
            }
            set {
                this.commonreferencekeyRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("datasteeringprofileRefUri", IsNullable=false)]
        public string[] datasteeringprofileList {
            get {
                return this.datasteeringprofileListField;
            }
            set {
                this.datasteeringprofileListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string primarycoreapnRefUri {
            get {
                return this.primarycoreapnRefUriField;
            }
            set {
                this.primarycoreapnRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backupcoreapnRefUri {
            get {
                return this.backupcoreapnRefUriField;
            }
            set {
                this.backupcoreapnRefUriField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class IvdRadioList {
        private IvdRadio[] ivdRadioField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("IvdRadio")]
        public IvdRadio[] IvdRadio {
            get {
                return this.ivdRadioField;
            }
            set {
                this.ivdRadioField = value;
            }
        }
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class deletedIvdRadioList {
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class KeyManagementFacility {
        private int kmfIdField;
        
        private string kmfNetworkAddressField;
        
        private int otekTcpPortField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        public KeyManagementFacility() {
            this.otekTcpPortField = ((int)(64416));
        }
        
        public int kmfId {
            get {
                return this.kmfIdField;
            }
            set {
                this.kmfIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string kmfNetworkAddress {
            get {
                return this.kmfNetworkAddressField;
            }
            set {
                this.kmfNetworkAddressField = value;
            }
        }
        
        public int otekTcpPort {
            get {
                return this.otekTcpPortField;
            }
            set {
                this.otekTcpPortField = value;
            }
        }
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class KeyManagementFacilityList {
        private KeyManagementFacility[] keyManagementFacilityField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("KeyManagementFacility")]
        public KeyManagementFacility[] KeyManagementFacility {
            get {
                return this.keyManagementFacilityField;
            }
            set {
                this.keyManagementFacilityField = value;
            }
        }
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class deletedKeyManagementFacilityList {
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public partial class Mdc1200ConventionalChannel {
        private int channelIdField;
        
        private Mdc1200ConventionalChannelNodeType nodeTypeField;
        
        private Mdc1200ConventionalChannelBaseType baseTypeField;
        
        private int frequencySelectField;
        
        private Mdc1200ConventionalChannelMethodToKeyTransmitter methodToKeyTransmitterField;
        
        private Mdc1200ConventionalChannelTransmitMode transmitModeField;
        
        private int plSelectField;
        
        private Mdc1200ConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmissionField;
        
        private int voxHoldoffDelayField;
        
        private int voxThresholdAdjustmentField;
        
        private int corHoldoffdelayField;
        
        private Mdc1200ConventionalChannelChannelFeedback channelFeedbackField;
        
        private int tonePreTimeDelayField;
        
        private Mdc1200ConventionalChannelRepeatOnOff repeatOnOffField;
        
        private Mdc1200ConventionalChannelMdcReceivePreemphasis mdcReceivePreemphasisField;
        
        private Mdc1200ConventionalChannelMdcTransmitDeemphasis mdcTransmitDeemphasisField;
        
        private int pretimeDelayField;
        
        private Mdc1200ConventionalChannelInboundVoiceSelectiveCall inboundVoiceSelectiveCallField;
        
        private Mdc1200ConventionalChannelOutboundVoiceSelectiveCall outboundVoiceSelectiveCallField;
        
        private Mdc1200ConventionalChannelImpedance impedanceField;
        
        private Mdc1200ConventionalChannelAnalogInterfaceType analogInterfaceTypeField;
        
        private Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;
        
        private Mdc1200ConventionalChannelSecureCommModeDefault secureCommModeDefaultField;
        
        private int numberOfKeysField;
        
        private Mdc1200ConventionalChannelOutboundPttId outboundPttIdField;
        
        private Mdc1200ConventionalChannelTransmitWithoutPl transmitWithoutPlField;
        
        private Mdc1200ConventionalChannelPageDeemphasis pageDeemphasisField;
        
        private Mdc1200ConventionalChannelMuteR2 muteR2Field;
        
        private Mdc1200ConventionalChannelWildcard1 wildcard1Field;
        
        private Mdc1200ConventionalChannelWildcard2 wildcard2Field;
        
        private Mdc1200ConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapabilityField;
        
        private Mdc1200ConventionalChannelIgnoreMobileToMobileCall ignoreMobileToMobileCallField;
        
        private Mdc1200ConventionalChannelLobl loblField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ConventionalChannelType conventionalchannelField;
        
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;
        
        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;
        
        private string conventionalsiteRefUriField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string securitygroupRefUriField;
        
        private string mainaltchannelRefUriField;
        
        private FrequencyType[] mdcfrequencyListField;
        
        private PrivateLineType[] privatelineListField;
        
        private KeyNumberType[] mdckeynumberListField;
        
        private string tonetableRefUriField;
        
        private string quickcall1RefUriField;
        
        private string quickcall2bRefUriField;
        
        private string quickcall2cRefUriField;
        
        private string quickcall2dRefUriField;
        
        private string quickcall2eRefUriField;
        
        private string dtmftouchcodeRefUriField;
        
        private string knoxtouchcodeRefUriField;
        
        private string singletone05RefUriField;
        
        private string singletone15RefUriField;
        
        private string pritatro56toneRefUriField;
        
        private string auxioRefUriField;
        
        public Mdc1200ConventionalChannel() {
            this.nodeTypeField = Mdc1200ConventionalChannelNodeType.T1R1;
            this.baseTypeField = Mdc1200ConventionalChannelBaseType.T1Standard;
            this.methodToKeyTransmitterField = Mdc1200ConventionalChannelMethodToKeyTransmitter.ToneAndRelay;
            this.transmitModeField = Mdc1200ConventionalChannelTransmitMode.Analog;
            this.plSelectField = 0;
            this.methodToDetectInboundTransmissionField = Mdc1200ConventionalChannelMethodToDetectInboundTransmission.VOX;
            this.voxHoldoffDelayField = 1000;
            this.voxThresholdAdjustmentField = 0;
            this.corHoldoffdelayField = 6600;
            this.channelFeedbackField = Mdc1200ConventionalChannelChannelFeedback.Yes;
            this.tonePreTimeDelayField = 300;
            this.repeatOnOffField = Mdc1200ConventionalChannelRepeatOnOff.No;
            this.mdcReceivePreemphasisField = Mdc1200ConventionalChannelMdcReceivePreemphasis.No;
            this.mdcTransmitDeemphasisField = Mdc1200ConventionalChannelMdcTransmitDeemphasis.No;
            this.pretimeDelayField = 300;
            this.inboundVoiceSelectiveCallField = Mdc1200ConventionalChannelInboundVoiceSelectiveCall.No;
            this.outboundVoiceSelectiveCallField = Mdc1200ConventionalChannelOutboundVoiceSelectiveCall.No;
            this.impedanceField = Mdc1200ConventionalChannelImpedance.Item600Ohms;
            this.analogInterfaceTypeField = Mdc1200ConventionalChannelAnalogInterfaceType.Item4Wire;
            this.twoWireTxRxorFourWireTxImpedField = Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.secureCommModeDefaultField = Mdc1200ConventionalChannelSecureCommModeDefault.AnalogClear;
            this.numberOfKeysField = 0;
            this.outboundPttIdField = Mdc1200ConventionalChannelOutboundPttId.Yes;
            this.transmitWithoutPlField = Mdc1200ConventionalChannelTransmitWithoutPl.Yes;
            this.pageDeemphasisField = Mdc1200ConventionalChannelPageDeemphasis.Yes;
            this.muteR2Field = Mdc1200ConventionalChannelMuteR2.No;
            this.wildcard1Field = Mdc1200ConventionalChannelWildcard1.No;
            this.wildcard2Field = Mdc1200ConventionalChannelWildcard2.No;
            this.supervisoryTakeoverCapabilityField = Mdc1200ConventionalChannelSupervisoryTakeoverCapability.No;
            this.ignoreMobileToMobileCallField = Mdc1200ConventionalChannelIgnoreMobileToMobileCall.No;
            this.loblField = Mdc1200ConventionalChannelLobl.ToneOnly;
        }
        
        public int channelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
            }
        }
        
        public Mdc1200ConventionalChannelNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        public Mdc1200ConventionalChannelBaseType baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }
        
        public int frequencySelect {
            get {
                return this.frequencySelectField;
            }
            set {
                this.frequencySelectField = value;
            }
        }
        
        public Mdc1200ConventionalChannelMethodToKeyTransmitter methodToKeyTransmitter {
            get {
                return this.methodToKeyTransmitterField;
            }
            set {
                this.methodToKeyTransmitterField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(Mdc1200ConventionalChannelTransmitMode.Analog)]
        public Mdc1200ConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        public int plSelect {
            get {
                return this.plSelectField;
            }
            set {
                this.plSelectField = value;
            }
        }
        
        public Mdc1200ConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmission {
            get {
                return this.methodToDetectInboundTransmissionField;
            }
            set {
                this.methodToDetectInboundTransmissionField = value;
            }
        }
        
        public int voxHoldoffDelay {
            get {
                return this.voxHoldoffDelayField;
            }
            set {
                this.voxHoldoffDelayField = value;
            }
        }
        
        public int voxThresholdAdjustment {
            get {
                return this.voxThresholdAdjustmentField;
            }
            set {
                this.voxThresholdAdjustmentField = value;
            }
        }
        
        public int corHoldoffdelay {
            get {
                return this.corHoldoffdelayField;
            }
            set {
                this.corHoldoffdelayField = value;
            }
        }
        
        public Mdc1200ConventionalChannelChannelFeedback channelFeedback {
            get {
                return this.channelFeedbackField;
            }
            set {
                this.channelFeedbackField = value;
            }
        }
        
        public int tonePreTimeDelay {
            get {
                return this.tonePreTimeDelayField;
            }
            set {
                this.tonePreTimeDelayField = value;
            }
        }
        
        public Mdc1200ConventionalChannelRepeatOnOff repeatOnOff {
            get {
                return this.repeatOnOffField;
            }
            set {
                this.repeatOnOffField = value;
            }
        }
        
        public Mdc1200ConventionalChannelMdcReceivePreemphasis mdcReceivePreemphasis {
            get {
                return this.mdcReceivePreemphasisField;
            }
            set {
                this.mdcReceivePreemphasisField = value;
            }
        }
        
        public Mdc1200ConventionalChannelMdcTransmitDeemphasis mdcTransmitDeemphasis {
            get {
                return this.mdcTransmitDeemphasisField;
            }
            set {
                this.mdcTransmitDeemphasisField = value;
            }
        }
        
        public int pretimeDelay {
            get {
                return this.pretimeDelayField;
            }
            set {
                this.pretimeDelayField = value;
            }
        }
        
        public Mdc1200ConventionalChannelInboundVoiceSelectiveCall inboundVoiceSelectiveCall {
            get {
                return this.inboundVoiceSelectiveCallField;
            }
            set {
                this.inboundVoiceSelectiveCallField = value;
            }
        }
        
        public Mdc1200ConventionalChannelOutboundVoiceSelectiveCall outboundVoiceSelectiveCall {
            get {
                return this.outboundVoiceSelectiveCallField;
            }
            set {
                this.outboundVoiceSelectiveCallField = value;
            }
        }
        
        public Mdc1200ConventionalChannelImpedance impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        public Mdc1200ConventionalChannelAnalogInterfaceType analogInterfaceType {
            get {
                return this.analogInterfaceTypeField;
            }
            set {
                this.analogInterfaceTypeField = value;
            }
        }
        
        public Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        public Mdc1200ConventionalChannelSecureCommModeDefault secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
            }
        }
        
        public int numberOfKeys {
            get {
                return this.numberOfKeysField;
            }
            set {
                this.numberOfKeysField = value;
            }
        }
        
        public Mdc1200ConventionalChannelOutboundPttId outboundPttId {
            get {
                return this.outboundPttIdField;
            }
            set {
                this.outboundPttIdField = value;
            }
        }
        
        public Mdc1200ConventionalChannelTransmitWithoutPl transmitWithoutPl {
            get {
                return this.transmitWithoutPlField;
            }
            set {
                this.transmitWithoutPlField = value;
            }
        }
        
        public Mdc1200ConventionalChannelPageDeemphasis pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        public Mdc1200ConventionalChannelMuteR2 muteR2 {
            get {
                return this.muteR2Field;
            }
            set {
                this.muteR2Field = value;
            }
        }
        
        public Mdc1200ConventionalChannelWildcard1 wildcard1 {
            get {
                return this.wildcard1Field;
            }
            set {
                this.wildcard1Field = value;
            }
        }
        
        public Mdc1200ConventionalChannelWildcard2 wildcard2 {
            get {
                return this.wildcard2Field;
            }
            set {
                this.wildcard2Field = value;
            }
        }
        
        public Mdc1200ConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapability {
            get {
                return this.supervisoryTakeoverCapabilityField;
            }
            set {
                this.supervisoryTakeoverCapabilityField = value;
            }
        }
        
        public Mdc1200ConventionalChannelIgnoreMobileToMobileCall ignoreMobileToMobileCall {
            get {
                return this.ignoreMobileToMobileCallField;
            }
            set {
                this.ignoreMobileToMobileCallField = value;
            }
        }
        
        public Mdc1200ConventionalChannelLobl lobl {
            get {
                return this.loblField;
            }
            set {
                this.loblField = value;
            }
        }
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
            }
        }
        
        public CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters {
            get {
                return this.commonconvchananaloginterfaceparametersField;
            }
            set {
                this.commonconvchananaloginterfaceparametersField = value;
            }
        }
        
        public CommonConvChanSignalingParametersType commonconvchansignalingparameters {
            get {
                return this.commonconvchansignalingparametersField;
            }
            set {
                this.commonconvchansignalingparametersField = value;
            }
        }
        
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
            }
        }
        
        public string conventionalchannelgroupRefUri {
            get {
                return this.conventionalchannelgroupRefUriField;
            }
            set {
                this.conventionalchannelgroupRefUriField = value;
            }
        }
        
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mainaltchannelRefUri {
            get {
                return this.mainaltchannelRefUriField;
            }
            set {
                this.mainaltchannelRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("mdcfrequency", IsNullable=false)]
        public FrequencyType[] mdcfrequencyList {
            get {
                return this.mdcfrequencyListField;
            }
            set {
                this.mdcfrequencyListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("privateline", IsNullable=false)]
        public PrivateLineType[] privatelineList {
            get {
                return this.privatelineListField;
            }
            set {
                this.privatelineListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("mdckeynumber", IsNullable=false)]
        public KeyNumberType[] mdckeynumberList {
            get {
                return this.mdckeynumberListField;
            }
            set {
                this.mdckeynumberListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tonetableRefUri {
            get {
                return this.tonetableRefUriField;
            }
            set {
                this.tonetableRefUriField = value;
            }
        }
        
        public string quickcall1RefUri {
            get {
                return this.quickcall1RefUriField;
            }
            set {
                this.quickcall1RefUriField = value;
            }
        }
        
        public string quickcall2bRefUri {
            get {
                return this.quickcall2bRefUriField;
            }
            set {
                this.quickcall2bRefUriField = value;
            }
        }
        
        public string quickcall2cRefUri {
            get {
                return this.quickcall2cRefUriField;
            }
            set {
                this.quickcall2cRefUriField = value;
            }
        }
        
        public string quickcall2dRefUri {
            get {
                return this.quickcall2dRefUriField;
            }
            set {
                this.quickcall2dRefUriField = value;
            }
        }
        
        public string quickcall2eRefUri {
            get {
                return this.quickcall2eRefUriField;
            }
            set {
                this.quickcall2eRefUriField = value;
            }
        }
        
        public string dtmftouchcodeRefUri {
            get {
                return this.dtmftouchcodeRefUriField;
            }
            set {
                this.dtmftouchcodeRefUriField = value;
            }
        }
        
        public string knoxtouchcodeRefUri {
            get {
                return this.knoxtouchcodeRefUriField;
            }
            set {
                this.knoxtouchcodeRefUriField = value;
            }
        }
        
        public string singletone05RefUri {
            get {
                return this.singletone05RefUriField;
            }
            set {
                this.singletone05RefUriField = value;
            }
        }
        
        public string singletone15RefUri {
            get {
                return this.singletone15RefUriField;
            }
            set {
                this.singletone15RefUriField = value;
            }
        }
        
        public string pritatro56toneRefUri {
            get {
                return this.pritatro56toneRefUriField;
            }
            set {
                this.pritatro56toneRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string auxioRefUri {
            get {
                return this.auxioRefUriField;
            }
            set {
                this.auxioRefUriField = value;
            }
        }
    }
}
