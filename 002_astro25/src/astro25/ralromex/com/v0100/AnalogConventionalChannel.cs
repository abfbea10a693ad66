namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class AnalogConventionalChannel {
        
        private int channelIdField;
        
        private AnalogConventionalChannelNodeType nodeTypeField;
        
        private AnalogConventionalChannelBaseType baseTypeField;
        
        private System.Nullable<int> frequencySelectField;

        private bool frequencySelectFieldSpecified;
        
        private AnalogConventionalChannelMethodToKeyTransmitter methodToKeyTransmitterField;
        
        private AnalogConventionalChannelTransmitMode transmitModeField;

        private int plSelectField;
        
        private AnalogConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmissionField;
        
        private int voxHoldoffDelayField;
        
        private int voxThresholdAdjustmentField;
        
        private AnalogConventionalChannelChannelFeedback channelFeedbackField;

        private int tonePreTimeDelayField;
        
        private AnalogConventionalChannelRepeatOnOff repeatOnOffField;
        
        private int corHoldoffdelayField;
        
        private AnalogConventionalChannelImpedance impedanceField;
        
        private AnalogConventionalChannelAnalogInterfaceType analogInterfaceTypeField;

        private AnalogConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;
        
        private AnalogConventionalChannelSecureCommModeDefault secureCommModeDefaultField;
        
        private int numberOfKeysField;
        
        private AnalogConventionalChannelTransmitWithoutPl transmitWithoutPlField;

        private AnalogConventionalChannelPageDeemphasis pageDeemphasisField;
        
        private AnalogConventionalChannelMuteR2 muteR2Field;
        
        private AnalogConventionalChannelWildcard1 wildcard1Field;
        
        private AnalogConventionalChannelWildcard2 wildcard2Field;
        
        private AnalogConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapabilityField;

        private AnalogConventionalChannelLobl loblField;
        
        private string timestampField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private ConventionalChannelType conventionalchannelField;
        
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;
        
        private string conventionalsiteRefUriField;
        
        private string securitygroupRefUriField;
        
        private string mainaltchannelRefUriField;
        
        private FrequencyType[] analogfrequencyListField;
        
        private PrivateLineType[] privatelineListField;
        
        private KeyNumberType[] keynumberListField;
        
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
        
        private string motorola56toneRefUriField;
        
        private string auxioRefUriField;
        
        public AnalogConventionalChannel() {
            this.nodeTypeField = AnalogConventionalChannelNodeType.T1R1;
            this.baseTypeField = AnalogConventionalChannelBaseType.T1Standard;
            this.methodToKeyTransmitterField = AnalogConventionalChannelMethodToKeyTransmitter.ToneAndRelay;
            this.transmitModeField = AnalogConventionalChannelTransmitMode.Analog;
            this.plSelectField = 0;
            this.methodToDetectInboundTransmissionField = AnalogConventionalChannelMethodToDetectInboundTransmission.VOX;
            this.voxHoldoffDelayField = 1000;
            this.voxThresholdAdjustmentField = 0;
            this.channelFeedbackField = AnalogConventionalChannelChannelFeedback.Yes;
            this.tonePreTimeDelayField = 0;
            this.repeatOnOffField = AnalogConventionalChannelRepeatOnOff.No;
            this.corHoldoffdelayField = 6600;
            this.impedanceField = AnalogConventionalChannelImpedance.Item600Ohms;
            this.analogInterfaceTypeField = AnalogConventionalChannelAnalogInterfaceType.Item4Wire;
            this.twoWireTxRxorFourWireTxImpedField = AnalogConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.secureCommModeDefaultField = AnalogConventionalChannelSecureCommModeDefault.AnalogClear;
            this.numberOfKeysField = 0;
            this.transmitWithoutPlField = AnalogConventionalChannelTransmitWithoutPl.Yes;
            this.pageDeemphasisField = AnalogConventionalChannelPageDeemphasis.Yes;
            this.muteR2Field = AnalogConventionalChannelMuteR2.No;
            this.wildcard1Field = AnalogConventionalChannelWildcard1.No;
            this.wildcard2Field = AnalogConventionalChannelWildcard2.No;
            this.supervisoryTakeoverCapabilityField = AnalogConventionalChannelSupervisoryTakeoverCapability.No;
            this.loblField = AnalogConventionalChannelLobl.ToneOnly;
        }
        
        public int channelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
            }
        }
        
        public AnalogConventionalChannelNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        public AnalogConventionalChannelBaseType baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frequencySelectSpecified {
            get {
                return this.frequencySelectFieldSpecified;
            }
            set {
                this.frequencySelectFieldSpecified = value;
            }
        }
        
        public AnalogConventionalChannelMethodToKeyTransmitter methodToKeyTransmitter {
            get {
                return this.methodToKeyTransmitterField;
            }
            set {
                this.methodToKeyTransmitterField = value;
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
        
        public int plSelect {
            get {
                return this.plSelectField;
            }
            set {
                this.plSelectField = value;
            }
        }
        
        public AnalogConventionalChannelMethodToDetectInboundTransmission methodToDetectInboundTransmission {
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
        
        public AnalogConventionalChannelChannelFeedback channelFeedback {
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
        
        public AnalogConventionalChannelRepeatOnOff repeatOnOff {
            get {
                return this.repeatOnOffField;
            }
            set {
                this.repeatOnOffField = value;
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
        
        public AnalogConventionalChannelImpedance impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        public AnalogConventionalChannelAnalogInterfaceType analogInterfaceType {
            get {
                return this.analogInterfaceTypeField;
            }
            set {
                this.analogInterfaceTypeField = value;
            }
        }
        
        public AnalogConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        public AnalogConventionalChannelSecureCommModeDefault secureCommModeDefault {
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
        
        public AnalogConventionalChannelTransmitWithoutPl transmitWithoutPl {
            get {
                return this.transmitWithoutPlField;
            }
            set {
                this.transmitWithoutPlField = value;
            }
        }
        
        public AnalogConventionalChannelPageDeemphasis pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        public AnalogConventionalChannelMuteR2 muteR2 {
            get {
                return this.muteR2Field;
            }
            set {
                this.muteR2Field = value;
            }
        }
        
        public AnalogConventionalChannelWildcard1 wildcard1 {
            get {
                return this.wildcard1Field;
            }
            set {
                this.wildcard1Field = value;
            }
        }
        
        public AnalogConventionalChannelWildcard2 wildcard2 {
            get {
                return this.wildcard2Field;
            }
            set {
                this.wildcard2Field = value;
            }
        }
        
        public AnalogConventionalChannelSupervisoryTakeoverCapability supervisoryTakeoverCapability {
            get {
                return this.supervisoryTakeoverCapabilityField;
            }
            set {
                this.supervisoryTakeoverCapabilityField = value;
            }
        }
        
        public AnalogConventionalChannelLobl lobl {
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
        
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("analogfrequency", IsNullable=false)]
        public FrequencyType[] analogfrequencyList {
            get {
                return this.analogfrequencyListField;
            }
            set {
                this.analogfrequencyListField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("keynumber", IsNullable=false)]
        public KeyNumberType[] keynumberList {
            get {
                return this.keynumberListField;
            }
            set {
                this.keynumberListField = value;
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
        
        public string motorola56toneRefUri {
            get {
                return this.motorola56toneRefUriField;
            }
            set {
                this.motorola56toneRefUriField = value;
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
