namespace astro25.ralromex.com {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [XmlType(AnonymousType=true, Namespace="pmi/xsd")]
    public class Mdc1200ConventionalChannel {
        
        private Mdc1200ConventionalChannelAnalogInterfaceType analogInterfaceTypeField;
        
        private string auxioRefUriField;
        
        private Mdc1200ConventionalChannelBaseType baseTypeField;
        
        private Mdc1200ConventionalChannelChannelFeedback channelFeedbackField;
        
        private int channelIdField;
        
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;
        
        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;
        
        private ConventionalChannelType conventionalchannelField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string conventionalsiteRefUriField;
        
        private int corHoldoffdelayField;
        
        private string dtmftouchcodeRefUriField;
        
        private Mdc1200ConventionalChannelDuplexPatchCapable duplexPatchCapableField;
        
        private int frequencySelectField;
        
        private Mdc1200ConventionalChannelIgnoreMobileToMobileCall ignoreMobileToMobileCallField;
        
        private Mdc1200ConventionalChannelImpedance impedanceField;
        
        private Mdc1200ConventionalChannelInboundVoiceSelectiveCall inboundVoiceSelectiveCallField;
        
        private string knoxtouchcodeRefUriField;
        
        private Mdc1200ConventionalChannelLobl loblField;
        
        private int loblDetectThresholdField;
        
        private string mainaltchannelRefUriField;
        
        private FrequencyType[] mdcfrequencyListField;
        
        private KeyNumberType[] mdckeynumberListField;
        
        private Mdc1200ConventionalChannelMdcReceivePreemphasis mdcReceivePreemphasisField;
        
        private Mdc1200ConventionalChannelMdcTransmitDeemphasis mdcTransmitDeemphasisField;
        
        private Mdc1200ConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmissionField;
        
        private Mdc1200ConventionalChannelMethodToKeyTransmitter methodToKeyTransmitterField;
        
        private string motorola56toneRefUriField;
        
        private Mdc1200ConventionalChannelMuteR2 muteR2Field;
        
        private Mdc1200ConventionalChannelNodeType nodeTypeField;
        
        private int numberOfKeysField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private Mdc1200ConventionalChannelOutboundPttId outboundPttIdField;
        
        private Mdc1200ConventionalChannelOutboundVoiceSelectiveCall outboundVoiceSelectiveCallField;
        
        private Mdc1200ConventionalChannelPageDeemphasis pageDeemphasisField;
        
        private int plSelectField;
        
        private int pretimeDelayField;
        
        private PrivateLineType[] privatelineListField;
        
        private string quickcall1RefUriField;
        
        private string quickcall2bRefUriField;
        
        private string quickcall2cRefUriField;
        
        private string quickcall2dRefUriField;
        
        private string quickcall2eRefUriField;
        
        private Mdc1200ConventionalChannelRepeatOnOff repeatOnOffField;
        
        private Mdc1200ConventionalChannelSecureCommModeDefault secureCommModeDefaultField;
        
        private string securitygroupRefUriField;
        
        private string singletone05RefUriField;
        
        private string singletone15RefUriField;
        
        private Mdc1200ConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapabilityField;
        
        private string timestampField;
        
        private int tonePreTimeDelayField;
        
        private string tonetableRefUriField;
        
        private Mdc1200ConventionalChannelTransmitMode transmitModeField;
        
        private Mdc1200ConventionalChannelTransmitWithoutPl transmitWithoutPlField;
        
        private Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;
        
        private int voxHoldoffDelayField;
        
        private int voxThresholdAdjustmentField;
        
        private Mdc1200ConventionalChannelWildcard1 wildcard1Field;
        
        private Mdc1200ConventionalChannelWildcard2 wildcard2Field;
        
        public Mdc1200ConventionalChannel() {
            this.analogInterfaceType = Mdc1200ConventionalChannelAnalogInterfaceType.Item4Wire;
            this.baseType = Mdc1200ConventionalChannelBaseType.T1Standard;
            this.channelFeedback = Mdc1200ConventionalChannelChannelFeedback.Yes;
            this.corHoldoffdelay = 6600;
            this.duplexPatchCapable = Mdc1200ConventionalChannelDuplexPatchCapable.No;
            this.ignoreMobileToMobileCall = Mdc1200ConventionalChannelIgnoreMobileToMobileCall.No;
            this.impedance = Mdc1200ConventionalChannelImpedance.Item600Ohms;
            this.inboundVoiceSelectiveCall = Mdc1200ConventionalChannelInboundVoiceSelectiveCall.No;
            this.lobl = Mdc1200ConventionalChannelLobl.ToneOnly;
            this.loblDetectThreshold = -25;
            this.mdcReceivePreemphasis = Mdc1200ConventionalChannelMdcReceivePreemphasis.No;
            this.mdcTransmitDeemphasis = Mdc1200ConventionalChannelMdcTransmitDeemphasis.No;
            this.methodToDetectInboundTransmission = Mdc1200ConventionalChannelMethodToDetectInboundTransmission.VOX;
            this.methodToKeyTransmitter = Mdc1200ConventionalChannelMethodToKeyTransmitter.ToneAndRelay;
            this.muteR2 = Mdc1200ConventionalChannelMuteR2.No;
            this.nodeType = Mdc1200ConventionalChannelNodeType.T1R1;
            this.numberOfKeys = 0;
            this.outboundPttId = Mdc1200ConventionalChannelOutboundPttId.Yes;
            this.outboundVoiceSelectiveCall = Mdc1200ConventionalChannelOutboundVoiceSelectiveCall.No;
            this.pageDeemphasis = Mdc1200ConventionalChannelPageDeemphasis.Yes;
            this.plSelect = 0;
            this.pretimeDelay = 300;
            this.repeatOnOff = Mdc1200ConventionalChannelRepeatOnOff.No;
            this.secureCommModeDefault = Mdc1200ConventionalChannelSecureCommModeDefault.AnalogClear;
            this.supervisoryTakeoverCapability = Mdc1200ConventionalChannelSupervisoryTakeoverCapability.No;
            this.tonePreTimeDelay = 300;
            this.transmitMode = Mdc1200ConventionalChannelTransmitMode.Analog;
            this.transmitWithoutPl = Mdc1200ConventionalChannelTransmitWithoutPl.Yes;
            this.twoWireTxRxorFourWireTxImped = Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.voxHoldoffDelay = 1000;
            this.voxThresholdAdjustment = 0;
            this.wildcard1 = Mdc1200ConventionalChannelWildcard1.No;
            this.wildcard2 = Mdc1200ConventionalChannelWildcard2.No;
        }
        
        [DefaultValue(Mdc1200ConventionalChannelAnalogInterfaceType.Item4Wire)]
        public Mdc1200ConventionalChannelAnalogInterfaceType analogInterfaceType {
            get {
                return this.analogInterfaceTypeField;
            }
            set {
                this.analogInterfaceTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string auxioRefUri {
            get {
                return this.auxioRefUriField;
            }
            set {
                this.auxioRefUriField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelBaseType.T1Standard)]
        public Mdc1200ConventionalChannelBaseType baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelChannelFeedback.Yes)]
        public Mdc1200ConventionalChannelChannelFeedback channelFeedback {
            get {
                return this.channelFeedbackField;
            }
            set {
                this.channelFeedbackField = value;
            }
        }
        
        public int channelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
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
        
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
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
        
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
            }
        }
        
        [DefaultValue(6600)]
        public int corHoldoffdelay {
            get {
                return this.corHoldoffdelayField;
            }
            set {
                this.corHoldoffdelayField = value;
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
        
        [DefaultValue(Mdc1200ConventionalChannelDuplexPatchCapable.No)]
        public Mdc1200ConventionalChannelDuplexPatchCapable duplexPatchCapable {
            get {
                return this.duplexPatchCapableField;
            }
            set {
                this.duplexPatchCapableField = value;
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
        
        [DefaultValue(Mdc1200ConventionalChannelIgnoreMobileToMobileCall.No)]
        public Mdc1200ConventionalChannelIgnoreMobileToMobileCall ignoreMobileToMobileCall {
            get {
                return this.ignoreMobileToMobileCallField;
            }
            set {
                this.ignoreMobileToMobileCallField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelImpedance.Item600Ohms)]
        public Mdc1200ConventionalChannelImpedance impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelInboundVoiceSelectiveCall.No)]
        public Mdc1200ConventionalChannelInboundVoiceSelectiveCall inboundVoiceSelectiveCall {
            get {
                return this.inboundVoiceSelectiveCallField;
            }
            set {
                this.inboundVoiceSelectiveCallField = value;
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
        
        [DefaultValue(Mdc1200ConventionalChannelLobl.ToneOnly)]
        public Mdc1200ConventionalChannelLobl lobl {
            get {
                return this.loblField;
            }
            set {
                this.loblField = value;
            }
        }
        
        [DefaultValue(-25)]
        public int loblDetectThreshold {
            get {
                return this.loblDetectThresholdField;
            }
            set {
                this.loblDetectThresholdField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string mainaltchannelRefUri {
            get {
                return this.mainaltchannelRefUriField;
            }
            set {
                this.mainaltchannelRefUriField = value;
            }
        }
        
        [XmlArrayItemAttribute("mdcfrequency", IsNullable=false)]
        public FrequencyType[] mdcfrequencyList {
            get {
                return this.mdcfrequencyListField;
            }
            set {
                this.mdcfrequencyListField = value;
            }
        }
        
        [XmlArrayItemAttribute("mdckeynumber", IsNullable=false)]
        public KeyNumberType[] mdckeynumberList {
            get {
                return this.mdckeynumberListField;
            }
            set {
                this.mdckeynumberListField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelMdcReceivePreemphasis.No)]
        public Mdc1200ConventionalChannelMdcReceivePreemphasis mdcReceivePreemphasis {
            get {
                return this.mdcReceivePreemphasisField;
            }
            set {
                this.mdcReceivePreemphasisField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelMdcTransmitDeemphasis.No)]
        public Mdc1200ConventionalChannelMdcTransmitDeemphasis mdcTransmitDeemphasis {
            get {
                return this.mdcTransmitDeemphasisField;
            }
            set {
                this.mdcTransmitDeemphasisField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelMethodToDetectInboundTransmission.VOX)]
        public Mdc1200ConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmission {
            get {
                return this.methodToDetectInboundTransmissionField;
            }
            set {
                this.methodToDetectInboundTransmissionField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelMethodToKeyTransmitter.ToneAndRelay)]
        public Mdc1200ConventionalChannelMethodToKeyTransmitter methodToKeyTransmitter {
            get {
                return this.methodToKeyTransmitterField;
            }
            set {
                this.methodToKeyTransmitterField = value;
            }
        }
        
        public string motorola56toneRefUri {
            get {
                return this.motorola56toneRefUriField;
            }
            set {
                this.motorola56toneRefUriField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelMuteR2.No)]
        public Mdc1200ConventionalChannelMuteR2 muteR2 {
            get {
                return this.muteR2Field;
            }
            set {
                this.muteR2Field = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelNodeType.T1R1)]
        public Mdc1200ConventionalChannelNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        [DefaultValue(0)]
        public int numberOfKeys {
            get {
                return this.numberOfKeysField;
            }
            set {
                this.numberOfKeysField = value;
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
        
        [XmlIgnore()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelOutboundPttId.Yes)]
        public Mdc1200ConventionalChannelOutboundPttId outboundPttId {
            get {
                return this.outboundPttIdField;
            }
            set {
                this.outboundPttIdField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelOutboundVoiceSelectiveCall.No)]
        public Mdc1200ConventionalChannelOutboundVoiceSelectiveCall outboundVoiceSelectiveCall {
            get {
                return this.outboundVoiceSelectiveCallField;
            }
            set {
                this.outboundVoiceSelectiveCallField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelPageDeemphasis.Yes)]
        public Mdc1200ConventionalChannelPageDeemphasis pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        [DefaultValue(0)]
        public int plSelect {
            get {
                return this.plSelectField;
            }
            set {
                this.plSelectField = value;
            }
        }
        
        [DefaultValue(300)]
        public int pretimeDelay {
            get {
                return this.pretimeDelayField;
            }
            set {
                this.pretimeDelayField = value;
            }
        }
        
        [XmlArrayItemAttribute("privateline", IsNullable=false)]
        public PrivateLineType[] privatelineList {
            get {
                return this.privatelineListField;
            }
            set {
                this.privatelineListField = value;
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
        
        [DefaultValue(Mdc1200ConventionalChannelRepeatOnOff.No)]
        public Mdc1200ConventionalChannelRepeatOnOff repeatOnOff {
            get {
                return this.repeatOnOffField;
            }
            set {
                this.repeatOnOffField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelSecureCommModeDefault.AnalogClear)]
        public Mdc1200ConventionalChannelSecureCommModeDefault secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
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
        
        [DefaultValue(Mdc1200ConventionalChannelSupervisoryTakeoverCapability.No)]
        public Mdc1200ConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapability {
            get {
                return this.supervisoryTakeoverCapabilityField;
            }
            set {
                this.supervisoryTakeoverCapabilityField = value;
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
        
        [DefaultValue(300)]
        public int tonePreTimeDelay {
            get {
                return this.tonePreTimeDelayField;
            }
            set {
                this.tonePreTimeDelayField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string tonetableRefUri {
            get {
                return this.tonetableRefUriField;
            }
            set {
                this.tonetableRefUriField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelTransmitMode.Analog)]
        public Mdc1200ConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelTransmitWithoutPl.Yes)]
        public Mdc1200ConventionalChannelTransmitWithoutPl transmitWithoutPl {
            get {
                return this.transmitWithoutPlField;
            }
            set {
                this.transmitWithoutPlField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped.Item600)]
        public Mdc1200ConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        [DefaultValue(1000)]
        public int voxHoldoffDelay {
            get {
                return this.voxHoldoffDelayField;
            }
            set {
                this.voxHoldoffDelayField = value;
            }
        }
        
        [DefaultValue(0)]
        public int voxThresholdAdjustment {
            get {
                return this.voxThresholdAdjustmentField;
            }
            set {
                this.voxThresholdAdjustmentField = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelWildcard1.No)]
        public Mdc1200ConventionalChannelWildcard1 wildcard1 {
            get {
                return this.wildcard1Field;
            }
            set {
                this.wildcard1Field = value;
            }
        }
        
        [DefaultValue(Mdc1200ConventionalChannelWildcard2.No)]
        public Mdc1200ConventionalChannelWildcard2 wildcard2 {
            get {
                return this.wildcard2Field;
            }
            set {
                this.wildcard2Field = value;
            }
        }
    }
}
