namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class AnalogConventionalChannel {
        
        private int channelIdField;
        
        private string nodeTypeField;
        
        private string baseTypeField;
        
        private System.Nullable<int> frequencySelectField;

        private bool frequencySelectFieldSpecified;
        
        private string methodToKeyTransmitterField;
        
        private string transmitModeField;
        
        private string duplexPatchCapableField;
        
        private int plSelectField;
        
        private string methodToDetectInboundTransmissionField;
        
        private int voxHoldoffDelayField;
        
        private int voxThresholdAdjustmentField;
        
        private string channelFeedbackField;
        
        private int tonePreTimeDelayField;
        
        private string repeatOnOffField;
        
        private int corHoldoffdelayField;
        
        private int loblDetectThresholdField;
        
        private string impedanceField;
        
        private string analogInterfaceTypeField;
        
        private string twoWireTxRxorFourWireTxImpedField;
        
        private string secureCommModeDefaultField;
        
        private int numberOfKeysField;
        
        private string transmitWithoutPlField;
        
        private string pageDeemphasisField;
        
        private string muteR2Field;
        
        private string wildcard1Field;
        
        private string wildcard2Field;
        
        private string supervisoryTakeoverCapabilityField;
        
        private string loblField;
        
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
        
        private string pritatro56toneRefUriField;
        
        private string auxioRefUriField;
        
        public AnalogConventionalChannel() {
            this.nodeTypeField = "T1R1";
            this.baseTypeField = "T1 Standard";
            this.methodToKeyTransmitterField = "ToneAndRelay";
            this.transmitModeField = "Analog";
            this.duplexPatchCapableField = "No";
            this.plSelectField = 0;
            this.methodToDetectInboundTransmissionField = "VOX";
            this.voxHoldoffDelayField = 1000;
            this.voxThresholdAdjustmentField = 0;
            this.channelFeedbackField = "Yes";
            this.tonePreTimeDelayField = 0;
            this.repeatOnOffField = "No";
            this.corHoldoffdelayField = 6600;
            this.loblDetectThresholdField = -25;
            this.impedanceField = "600 Ohms";
            this.analogInterfaceTypeField = "4-Wire";
            this.twoWireTxRxorFourWireTxImpedField = "600";
            this.secureCommModeDefaultField = "Analog Clear";
            this.numberOfKeysField = 0;
            this.transmitWithoutPlField = "Yes";
            this.pageDeemphasisField = "Yes";
            this.muteR2Field = "No";
            this.wildcard1Field = "No";
            this.wildcard2Field = "No";
            this.supervisoryTakeoverCapabilityField = "No";
            this.loblField = "Tone Only";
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
        public string nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        /// <remarks/>
        public string baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> frequencySelect {
            get {
                return this.frequencySelectField;
            }
            set {
                this.frequencySelectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frequencySelectSpecified {
            get {
                return this.frequencySelectFieldSpecified;
            }
            set {
                this.frequencySelectFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string methodToKeyTransmitter {
            get {
                return this.methodToKeyTransmitterField;
            }
            set {
                this.methodToKeyTransmitterField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("Analog")]
        public string transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        /// <remarks/>
        public string duplexPatchCapable {
            get {
                return this.duplexPatchCapableField;
            }
            set {
                this.duplexPatchCapableField = value;
            }
        }
        
        /// <remarks/>
        public int plSelect {
            get {
                return this.plSelectField;
            }
            set {
                this.plSelectField = value;
            }
        }
        
        /// <remarks/>
        public string methodToDetectInboundTransmission {
            get {
                return this.methodToDetectInboundTransmissionField;
            }
            set {
                this.methodToDetectInboundTransmissionField = value;
            }
        }
        
        /// <remarks/>
        public int voxHoldoffDelay {
            get {
                return this.voxHoldoffDelayField;
            }
            set {
                this.voxHoldoffDelayField = value;
            }
        }
        
        /// <remarks/>
        public int voxThresholdAdjustment {
            get {
                return this.voxThresholdAdjustmentField;
            }
            set {
                this.voxThresholdAdjustmentField = value;
            }
        }
        
        /// <remarks/>
        public string channelFeedback {
            get {
                return this.channelFeedbackField;
            }
            set {
                this.channelFeedbackField = value;
            }
        }
        
        /// <remarks/>
        public int tonePreTimeDelay {
            get {
                return this.tonePreTimeDelayField;
            }
            set {
                this.tonePreTimeDelayField = value;
            }
        }
        
        /// <remarks/>
        public string repeatOnOff {
            get {
                return this.repeatOnOffField;
            }
            set {
                this.repeatOnOffField = value;
            }
        }
        
        /// <remarks/>
        public int corHoldoffdelay {
            get {
                return this.corHoldoffdelayField;
            }
            set {
                this.corHoldoffdelayField = value;
            }
        }
        
        /// <remarks/>
        public int loblDetectThreshold {
            get {
                return this.loblDetectThresholdField;
            }
            set {
                this.loblDetectThresholdField = value;
            }
        }
        
        /// <remarks/>
        public string impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        /// <remarks/>
        public string analogInterfaceType {
            get {
                return this.analogInterfaceTypeField;
            }
            set {
                this.analogInterfaceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        /// <remarks/>
        public string secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public int numberOfKeys {
            get {
                return this.numberOfKeysField;
            }
            set {
                this.numberOfKeysField = value;
            }
        }
        
        /// <remarks/>
        public string transmitWithoutPl {
            get {
                return this.transmitWithoutPlField;
            }
            set {
                this.transmitWithoutPlField = value;
            }
        }
        
        /// <remarks/>
        public string pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        /// <remarks/>
        public string muteR2 {
            get {
                return this.muteR2Field;
            }
            set {
                this.muteR2Field = value;
            }
        }
        
        /// <remarks/>
        public string wildcard1 {
            get {
                return this.wildcard1Field;
            }
            set {
                this.wildcard1Field = value;
            }
        }
        
        /// <remarks/>
        public string wildcard2 {
            get {
                return this.wildcard2Field;
            }
            set {
                this.wildcard2Field = value;
            }
        }
        
        /// <remarks/>
        public string supervisoryTakeoverCapability {
            get {
                return this.supervisoryTakeoverCapabilityField;
            }
            set {
                this.supervisoryTakeoverCapabilityField = value;
            }
        }
        
        /// <remarks/>
        public string lobl {
            get {
                return this.loblField;
            }
            set {
                this.loblField = value;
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
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters {
            get {
                return this.commonconvchananaloginterfaceparametersField;
            }
            set {
                this.commonconvchananaloginterfaceparametersField = value;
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
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("analogfrequency", IsNullable=false)]
        public FrequencyType[] analogfrequencyList {
            get {
                return this.analogfrequencyListField;
            }
            set {
                this.analogfrequencyListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("privateline", IsNullable=false)]
        public PrivateLineType[] privatelineList {
            get {
                return this.privatelineListField;
            }
            set {
                this.privatelineListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("keynumber", IsNullable=false)]
        public KeyNumberType[] keynumberList {
            get {
                return this.keynumberListField;
            }
            set {
                this.keynumberListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tonetableRefUri {
            get {
                return this.tonetableRefUriField;
            }
            set {
                this.tonetableRefUriField = value;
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
        public string dtmftouchcodeRefUri {
            get {
                return this.dtmftouchcodeRefUriField;
            }
            set {
                this.dtmftouchcodeRefUriField = value;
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
        public string pritatro56toneRefUri {
            get {
                return this.pritatro56toneRefUriField;
            }
            set {
                this.pritatro56toneRefUriField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class PrivateLineType {
        
        private int privateLineIdField;

        private bool privateLineIdFieldSpecified;
        
        private string privateLineAliasField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        /// <remarks/>
        public int privateLineId {
            get {
                return this.privateLineIdField;
            }
            set {
                this.privateLineIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateLineIdSpecified {
            get {
                return this.privateLineIdFieldSpecified;
            }
            set {
                this.privateLineIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string privateLineAlias {
            get {
                return this.privateLineAliasField;
            }
            set {
                this.privateLineAliasField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class KeyNumberType {
        
        private int keyRefIdField;

        private bool keyRefIdFieldSpecified;
        
        private string keyAliasField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        /// <remarks/>
        public int keyRefId {
            get {
                return this.keyRefIdField;
            }
            set {
                this.keyRefIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool keyRefIdSpecified {
            get {
                return this.keyRefIdFieldSpecified;
            }
            set {
                this.keyRefIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string keyAlias {
            get {
                return this.keyAliasField;
            }
            set {
                this.keyAliasField = value;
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
    }
}
