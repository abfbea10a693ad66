namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class AcimConventionalChannel {
        
        private int channelIdField;
        
        private string nodeTypeField;
        
        private string baseTypeField;
        
        private int freqSelectField;
        
        private string interfaceTypeField;
        
        private string v24ClockSourceField;
        
        private string methodToKeyTransmitterField;
        
        private string transmitModeField;
        
        private string channelPartitionField;
        
        private int tonePreTimeDelayField;
        
        private int preTimeDelayField;
        
        private string pageDeemphasisField;
        
        private string mdcSignalingCapabilityField;
        
        private string impedanceField;
        
        private string twoWireTxRxorFourWireTxImpedField;
        
        private string transmitModeDefaultField;
        
        private string secureKeyInField;
        
        private string ignoreMobileToMobileCallField;
        
        private string outboundPttIdField;
        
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
        
        private FrequencyType[] frequencyListField;
        
        private string conventionalchanneltalkgroupRefUriField;
        
        private string defaultckrRefUriField;
        
        private string[] ckrlistListField;
        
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
        
        /// <remarks/>
        public AcimConventionalChannel() {
            this.nodeTypeField = "T1R1";
            this.baseTypeField = "T1 Standard";
            this.interfaceTypeField = "V.24";
            this.v24ClockSourceField = "Internal";
            this.methodToKeyTransmitterField = "Digital";
            this.transmitModeField = "Both";
            this.channelPartitionField = "NonPartitioned";
            this.tonePreTimeDelayField = ((int)(0));
            this.preTimeDelayField = ((int)(300));
            this.pageDeemphasisField = "Yes";
            this.mdcSignalingCapabilityField = "No";
            this.impedanceField = "600 Ohms";
            this.twoWireTxRxorFourWireTxImpedField = "600";
            this.transmitModeDefaultField = "Digital Clear";
            this.secureKeyInField = "No";
            this.ignoreMobileToMobileCallField = "No";
            this.outboundPttIdField = "Yes";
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
        public int freqSelect {
            get {
                return this.freqSelectField;
            }
            set {
                this.freqSelectField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("V.24")]
        public string interfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string v24ClockSource {
            get {
                return this.v24ClockSourceField;
            }
            set {
                this.v24ClockSourceField = value;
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
        [System.ComponentModel.DefaultValueAttribute("Both")]
        public string transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("NonPartitioned")]
        public string channelPartition {
            get {
                return this.channelPartitionField;
            }
            set {
                this.channelPartitionField = value;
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
        public int preTimeDelay {
            get {
                return this.preTimeDelayField;
            }
            set {
                this.preTimeDelayField = value;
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
        public string mdcSignalingCapability {
            get {
                return this.mdcSignalingCapabilityField;
            }
            set {
                this.mdcSignalingCapabilityField = value;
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
        public string twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        /// <remarks/>
        public string transmitModeDefault {
            get {
                return this.transmitModeDefaultField;
            }
            set {
                this.transmitModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public string secureKeyIn {
            get {
                return this.secureKeyInField;
            }
            set {
                this.secureKeyInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute("No")]
        public string ignoreMobileToMobileCall {
            get {
                return this.ignoreMobileToMobileCallField;
            }
            set {
                this.ignoreMobileToMobileCallField = value;
            }
        }
        
        /// <remarks/>
        public string outboundPttId {
            get {
                return this.outboundPttIdField;
            }
            set {
                this.outboundPttIdField = value;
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
        public CommonConvChanSignalingParametersType commonconvchansignalingparameters {
            get {
                return this.commonconvchansignalingparametersField;
            }
            set {
                this.commonconvchansignalingparametersField = value;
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
        public string conventionalchannelgroupRefUri {
            get {
                return this.conventionalchannelgroupRefUriField;
            }
            set {
                this.conventionalchannelgroupRefUriField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("frequency", IsNullable=false)]
        public FrequencyType[] frequencyList {
            get {
                return this.frequencyListField;
            }
            set {
                this.frequencyListField = value;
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
        public string motorola56toneRefUri {
            get {
                return this.motorola56toneRefUriField;
            }
            set {
                this.motorola56toneRefUriField = value;
            }
        }
    }
}
