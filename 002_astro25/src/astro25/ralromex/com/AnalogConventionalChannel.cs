namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class AnalogConventionalChannel {
        
        private FrequencyType[] analogfrequencyListField;
        
        private AnalogConventionalChannelAnalogInterfaceType analogInterfaceTypeField;
        
        private string auxioRefUriField;
        
        private AnalogConventionalChannelBaseType baseTypeField;
        
        private AnalogConventionalChannelChannelFeedback channelFeedbackField;
        
        private int channelIdField;
        
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;
        
        private ConventionalChannelType conventionalchannelField;
        
        private string conventionalsiteRefUriField;
        
        private int corHoldoffdelayField;
        
        private string dtmftouchcodeRefUriField;
        
        private AnalogConventionalChannelDuplexPatchCapable duplexPatchCapableField;
        
        private System.Nullable<int> frequencySelectField;
        
        private AnalogConventionalChannelImpedance impedanceField;
        
        private KeyNumberType[] keynumberListField;
        
        private string knoxtouchcodeRefUriField;
        
        private AnalogConventionalChannelLobl loblField;
        
        private int loblDetectThresholdField;
        
        private string mainaltchannelRefUriField;
        
        private AnalogConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmissionField;
        
        private AnalogConventionalChannelMethodToKeyTransmitter methodToKeyTransmitterField;
        
        private string motorola56toneRefUriField;
        
        private AnalogConventionalChannelMuteR2 muteR2Field;
        
        private AnalogConventionalChannelNodeType nodeTypeField;
        
        private int numberOfKeysField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private AnalogConventionalChannelPageDeemphasis pageDeemphasisField;
        
        private int plSelectField;
        
        private PrivateLineType[] privatelineListField;
        
        private string quickcall1RefUriField;
        
        private string quickcall2bRefUriField;
        
        private string quickcall2cRefUriField;
        
        private string quickcall2dRefUriField;
        
        private string quickcall2eRefUriField;
        
        private AnalogConventionalChannelRepeatOnOff repeatOnOffField;
        
        private AnalogConventionalChannelSecureCommModeDefault secureCommModeDefaultField;
        
        private string securitygroupRefUriField;
        
        private string singletone05RefUriField;
        
        private string singletone15RefUriField;
        
        private AnalogConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapabilityField;
        
        private string timestampField;
        
        private int tonePreTimeDelayField;
        
        private string tonetableRefUriField;
        
        private AnalogConventionalChannelTransmitMode transmitModeField;
        
        private AnalogConventionalChannelTransmitWithoutPl transmitWithoutPlField;
        
        private AnalogConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;
        
        private int voxHoldoffDelayField;
        
        private int voxThresholdAdjustmentField;
        
        private AnalogConventionalChannelWildcard1 wildcard1Field;
        
        private AnalogConventionalChannelWildcard2 wildcard2Field;
        
        public AnalogConventionalChannel() {
            this.analogInterfaceType = AnalogConventionalChannelAnalogInterfaceType.Item4Wire;
            this.baseType = AnalogConventionalChannelBaseType.T1Standard;
            this.channelFeedback = AnalogConventionalChannelChannelFeedback.Yes;
            this.corHoldoffdelay = 6600;
            this.duplexPatchCapable = AnalogConventionalChannelDuplexPatchCapable.No;
            this.impedance = AnalogConventionalChannelImpedance.Item600Ohms;
            this.lobl = AnalogConventionalChannelLobl.ToneOnly;
            this.loblDetectThreshold = -25;
            this.methodToDetectInboundTransmission = AnalogConventionalChannelMethodToDetectInboundTransmission.VOX;
            this.methodToKeyTransmitter = AnalogConventionalChannelMethodToKeyTransmitter.ToneAndRelay;
            this.muteR2 = AnalogConventionalChannelMuteR2.No;
            this.nodeType = AnalogConventionalChannelNodeType.T1R1;
            this.numberOfKeys = 0;
            this.pageDeemphasis = AnalogConventionalChannelPageDeemphasis.Yes;
            this.plSelect = 0;
            this.repeatOnOff = AnalogConventionalChannelRepeatOnOff.No;
            this.secureCommModeDefault = AnalogConventionalChannelSecureCommModeDefault.AnalogClear;
            this.supervisoryTakeoverCapability = AnalogConventionalChannelSupervisoryTakeoverCapability.No;
            this.tonePreTimeDelay = 0;
            this.transmitMode = AnalogConventionalChannelTransmitMode.Analog;
            this.transmitWithoutPl = AnalogConventionalChannelTransmitWithoutPl.Yes;
            this.twoWireTxRxorFourWireTxImped = AnalogConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.voxHoldoffDelay = 1000;
            this.voxThresholdAdjustment = 0;
            this.wildcard1 = AnalogConventionalChannelWildcard1.No;
            this.wildcard2 = AnalogConventionalChannelWildcard2.No;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("analogfrequency", IsNullable=false)]
        public FrequencyType[] analogfrequencyList {
            get {
                return this.analogfrequencyListField;
            }
            set {
                this.analogfrequencyListField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelAnalogInterfaceType.Item4Wire)]
        public AnalogConventionalChannelAnalogInterfaceType analogInterfaceType {
            get {
                return this.analogInterfaceTypeField;
            }
            set {
                this.analogInterfaceTypeField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelBaseType.T1Standard)]
        public AnalogConventionalChannelBaseType baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelChannelFeedback.Yes)]
        public AnalogConventionalChannelChannelFeedback channelFeedback {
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
        
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(6600)]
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelDuplexPatchCapable.No)]
        public AnalogConventionalChannelDuplexPatchCapable duplexPatchCapable {
            get {
                return this.duplexPatchCapableField;
            }
            set {
                this.duplexPatchCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> frequencySelect {
            get {
                return this.frequencySelectField;
            }
            set {
                this.frequencySelectField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelImpedance.Item600Ohms)]
        public AnalogConventionalChannelImpedance impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("keynumber", IsNullable=false)]
        public KeyNumberType[] keynumberList {
            get {
                return this.keynumberListField;
            }
            set {
                this.keynumberListField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelLobl.ToneOnly)]
        public AnalogConventionalChannelLobl lobl {
            get {
                return this.loblField;
            }
            set {
                this.loblField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-25)]
        public int loblDetectThreshold {
            get {
                return this.loblDetectThresholdField;
            }
            set {
                this.loblDetectThresholdField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelMethodToDetectInboundTransmission.VOX)]
        public AnalogConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmission {
            get {
                return this.methodToDetectInboundTransmissionField;
            }
            set {
                this.methodToDetectInboundTransmissionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelMethodToKeyTransmitter.ToneAndRelay)]
        public AnalogConventionalChannelMethodToKeyTransmitter methodToKeyTransmitter {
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelMuteR2.No)]
        public AnalogConventionalChannelMuteR2 muteR2 {
            get {
                return this.muteR2Field;
            }
            set {
                this.muteR2Field = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelNodeType.T1R1)]
        public AnalogConventionalChannelNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelPageDeemphasis.Yes)]
        public AnalogConventionalChannelPageDeemphasis pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int plSelect {
            get {
                return this.plSelectField;
            }
            set {
                this.plSelectField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelRepeatOnOff.No)]
        public AnalogConventionalChannelRepeatOnOff repeatOnOff {
            get {
                return this.repeatOnOffField;
            }
            set {
                this.repeatOnOffField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelSecureCommModeDefault.AnalogClear)]
        public AnalogConventionalChannelSecureCommModeDefault secureCommModeDefault {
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelSupervisoryTakeoverCapability.No)]
        public AnalogConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapability {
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
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int tonePreTimeDelay {
            get {
                return this.tonePreTimeDelayField;
            }
            set {
                this.tonePreTimeDelayField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelTransmitMode.Analog)]
        public AnalogConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelTransmitWithoutPl.Yes)]
        public AnalogConventionalChannelTransmitWithoutPl transmitWithoutPl {
            get {
                return this.transmitWithoutPlField;
            }
            set {
                this.transmitWithoutPlField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelTwoWireTxRxorFourWireTxImped.Item600)]
        public AnalogConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1000)]
        public int voxHoldoffDelay {
            get {
                return this.voxHoldoffDelayField;
            }
            set {
                this.voxHoldoffDelayField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int voxThresholdAdjustment {
            get {
                return this.voxThresholdAdjustmentField;
            }
            set {
                this.voxThresholdAdjustmentField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelWildcard1.No)]
        public AnalogConventionalChannelWildcard1 wildcard1 {
            get {
                return this.wildcard1Field;
            }
            set {
                this.wildcard1Field = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AnalogConventionalChannelWildcard2.No)]
        public AnalogConventionalChannelWildcard2 wildcard2 {
            get {
                return this.wildcard2Field;
            }
            set {
                this.wildcard2Field = value;
            }
        }
    }
}
