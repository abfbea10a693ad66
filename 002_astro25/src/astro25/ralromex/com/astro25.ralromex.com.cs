namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AcimConventionalChannel {
        
        private AcimConventionalChannelBaseType baseTypeField;
        
        private int channelIdField;
        
        private AcimConventionalChannelChannelPartition channelPartitionField;
        
        private string[] ckrlistListField;
        
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;
        
        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;
        
        private ConventionalChannelType conventionalchannelField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string conventionalchanneltalkgroupRefUriField;
        
        private string conventionalsiteRefUriField;
        
        private string defaultckrRefUriField;
        
        private string dtmftouchcodeRefUriField;
        
        private int freqSelectField;
        
        private FrequencyType[] frequencyListField;
        
        private System.Nullable<AcimConventionalChannelIgnoreMobileToMobileCall> ignoreMobileToMobileCallField;
        
        private AcimConventionalChannelImpedance impedanceField;
        
        private AcimConventionalChannelInterfaceType interfaceTypeField;
        
        private string knoxtouchcodeRefUriField;
        
        private string mainaltchannelRefUriField;
        
        private AcimConventionalChannelMdcSignalingCapability mdcSignalingCapabilityField;
        
        private AcimConventionalChannelMethodToKeyTransmitter methodToKeyTransmitterField;
        
        private string motorola56toneRefUriField;
        
        private AcimConventionalChannelNodeType nodeTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private AcimConventionalChannelOutboundPttId outboundPttIdField;
        
        private AcimConventionalChannelPageDeemphasis pageDeemphasisField;
        
        private int preTimeDelayField;
        
        private string quickcall1RefUriField;
        
        private string quickcall2bRefUriField;
        
        private string quickcall2cRefUriField;
        
        private string quickcall2dRefUriField;
        
        private string quickcall2eRefUriField;
        
        private AcimConventionalChannelSecureKeyIn secureKeyInField;
        
        private string securitygroupRefUriField;
        
        private string singletone05RefUriField;
        
        private string singletone15RefUriField;
        
        private string timestampField;
        
        private int tonePreTimeDelayField;
        
        private AcimConventionalChannelTransmitMode transmitModeField;
        
        private AcimConventionalChannelTransmitModeDefault transmitModeDefaultField;
        
        private AcimConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;
        
        private AcimConventionalChannelV24ClockSource v24ClockSourceField;
        
        public AcimConventionalChannel() {
            this.baseType = AcimConventionalChannelBaseType.T1Standard;
            this.channelPartition = AcimConventionalChannelChannelPartition.NonPartitioned;
            this.ignoreMobileToMobileCall = AcimConventionalChannelIgnoreMobileToMobileCall.No;
            this.impedance = AcimConventionalChannelImpedance.Item600Ohms;
            this.interfaceType = AcimConventionalChannelInterfaceType.V24;
            this.mdcSignalingCapability = AcimConventionalChannelMdcSignalingCapability.No;
            this.methodToKeyTransmitter = AcimConventionalChannelMethodToKeyTransmitter.Digital;
            this.nodeType = AcimConventionalChannelNodeType.T1R1;
            this.outboundPttId = AcimConventionalChannelOutboundPttId.Yes;
            this.pageDeemphasis = AcimConventionalChannelPageDeemphasis.Yes;
            this.preTimeDelay = 300;
            this.secureKeyIn = AcimConventionalChannelSecureKeyIn.No;
            this.tonePreTimeDelay = 0;
            this.transmitMode = AcimConventionalChannelTransmitMode.Both;
            this.transmitModeDefault = AcimConventionalChannelTransmitModeDefault.DigitalClear;
            this.twoWireTxRxorFourWireTxImped = AcimConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.v24ClockSource = AcimConventionalChannelV24ClockSource.Internal;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelBaseType.T1Standard)]
        public AcimConventionalChannelBaseType baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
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
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelChannelPartition.NonPartitioned)]
        public AcimConventionalChannelChannelPartition channelPartition {
            get {
                return this.channelPartitionField;
            }
            set {
                this.channelPartitionField = value;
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
        public string dtmftouchcodeRefUri {
            get {
                return this.dtmftouchcodeRefUriField;
            }
            set {
                this.dtmftouchcodeRefUriField = value;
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
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelIgnoreMobileToMobileCall.No)]
        public System.Nullable<AcimConventionalChannelIgnoreMobileToMobileCall> ignoreMobileToMobileCall {
            get {
                return this.ignoreMobileToMobileCallField;
            }
            set {
                this.ignoreMobileToMobileCallField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelImpedance.Item600Ohms)]
        public AcimConventionalChannelImpedance impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelInterfaceType.V24)]
        public AcimConventionalChannelInterfaceType interfaceType {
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
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelMdcSignalingCapability.No)]
        public AcimConventionalChannelMdcSignalingCapability mdcSignalingCapability {
            get {
                return this.mdcSignalingCapabilityField;
            }
            set {
                this.mdcSignalingCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelMethodToKeyTransmitter.Digital)]
        public AcimConventionalChannelMethodToKeyTransmitter methodToKeyTransmitter {
            get {
                return this.methodToKeyTransmitterField;
            }
            set {
                this.methodToKeyTransmitterField = value;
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
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelNodeType.T1R1)]
        public AcimConventionalChannelNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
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
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelOutboundPttId.Yes)]
        public AcimConventionalChannelOutboundPttId outboundPttId {
            get {
                return this.outboundPttIdField;
            }
            set {
                this.outboundPttIdField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelPageDeemphasis.Yes)]
        public AcimConventionalChannelPageDeemphasis pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(300)]
        public int preTimeDelay {
            get {
                return this.preTimeDelayField;
            }
            set {
                this.preTimeDelayField = value;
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
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelSecureKeyIn.No)]
        public AcimConventionalChannelSecureKeyIn secureKeyIn {
            get {
                return this.secureKeyInField;
            }
            set {
                this.secureKeyInField = value;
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
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int tonePreTimeDelay {
            get {
                return this.tonePreTimeDelayField;
            }
            set {
                this.tonePreTimeDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelTransmitMode.Both)]
        public AcimConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelTransmitModeDefault.DigitalClear)]
        public AcimConventionalChannelTransmitModeDefault transmitModeDefault {
            get {
                return this.transmitModeDefaultField;
            }
            set {
                this.transmitModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelTwoWireTxRxorFourWireTxImped.Item600)]
        public AcimConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelV24ClockSource.Internal)]
        public AcimConventionalChannelV24ClockSource v24ClockSource {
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AcimConventionalChannelList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private AcimConventionalChannel[] acimConventionalChannelField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("AcimConventionalChannel")]
        public AcimConventionalChannel[] AcimConventionalChannel {
            get {
                return this.acimConventionalChannelField;
            }
            set {
                this.acimConventionalChannelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AgencyGroup {
        
        private string consolegroupcapabilityprofileRefUriField;
        
        private GroupType groupField;
        
        private string groupcapabilityprofileRefUriField;
        
        private string groupsiteaccessprofileRefUriField;
        
        private AgencyGroupInterruptOrWaitMode interruptOrWaitModeField;
        
        private string[] multigroupListField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public AgencyGroup() {
            this.interruptOrWaitMode = AgencyGroupInterruptOrWaitMode.Wait;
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
        public GroupType group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        public string groupcapabilityprofileRefUri {
            get {
                return this.groupcapabilityprofileRefUriField;
            }
            set {
                this.groupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string groupsiteaccessprofileRefUri {
            get {
                return this.groupsiteaccessprofileRefUriField;
            }
            set {
                this.groupsiteaccessprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AgencyGroupInterruptOrWaitMode.Wait)]
        public AgencyGroupInterruptOrWaitMode interruptOrWaitMode {
            get {
                return this.interruptOrWaitModeField;
            }
            set {
                this.interruptOrWaitModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("multigroupRefUri", IsNullable=false)]
        public string[] multigroupList {
            get {
                return this.multigroupListField;
            }
            set {
                this.multigroupListField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AgencyGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private AgencyGroup[] agencyGroupField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("AgencyGroup")]
        public AgencyGroup[] AgencyGroup {
            get {
                return this.agencyGroupField;
            }
            set {
                this.agencyGroupField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class AisApplicationType {
    }
}
