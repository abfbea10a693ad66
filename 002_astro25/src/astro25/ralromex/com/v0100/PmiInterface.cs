namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedDefaultGroupAccessPermissionsList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DefaultRadioAccessPermissions {
        
        private DefaultRadioAccessPermissionsVoiceEnabled voiceEnabledField;
        
        private DefaultRadioAccessPermissionsInterconnectCapable interconnectCapableField;
        
        private DefaultRadioAccessPermissionsSecureCommunicationMode secureCommunicationModeField;
        
        private DefaultRadioAccessPermissionsSecureLandMobileStartMode secureLandMobileStartModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string radiousercapabilityprofileRefUriField;
        
        private string individualsiteaccessprofileRefUriField;
        
        private string interconnectuserprofileRefUriField;
        
        private string commonreferencekeyRefUriField;
        
        public DefaultRadioAccessPermissions() {
            this.voiceEnabledField = DefaultRadioAccessPermissionsVoiceEnabled.Yes;
            this.interconnectCapableField = DefaultRadioAccessPermissionsInterconnectCapable.No;
            this.secureCommunicationModeField = DefaultRadioAccessPermissionsSecureCommunicationMode.Both;
            this.secureLandMobileStartModeField = DefaultRadioAccessPermissionsSecureLandMobileStartMode.Clear;
        }
        
        public DefaultRadioAccessPermissionsVoiceEnabled voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
        
        public DefaultRadioAccessPermissionsInterconnectCapable interconnectCapable {
            get {
                return this.interconnectCapableField;
            }
            set {
                this.interconnectCapableField = value;
            }
        }
        
        public DefaultRadioAccessPermissionsSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        public DefaultRadioAccessPermissionsSecureLandMobileStartMode secureLandMobileStartMode {
            get {
                return this.secureLandMobileStartModeField;
            }
            set {
                this.secureLandMobileStartModeField = value;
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
        
        public string radiousercapabilityprofileRefUri {
            get {
                return this.radiousercapabilityprofileRefUriField;
            }
            set {
                this.radiousercapabilityprofileRefUriField = value;
            }
        }
        
        public string individualsiteaccessprofileRefUri {
            get {
                return this.individualsiteaccessprofileRefUriField;
            }
            set {
                this.individualsiteaccessprofileRefUriField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DefaultRadioAccessPermissionsList {
        
        private DefaultRadioAccessPermissions[] defaultRadioAccessPermissionsField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("DefaultRadioAccessPermissions")]
        public DefaultRadioAccessPermissions[] DefaultRadioAccessPermissions {
            get {
                return this.defaultRadioAccessPermissionsField;
            }
            set {
                this.defaultRadioAccessPermissionsField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedDefaultRadioAccessPermissionsList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DigitalConventionalChannel {
        
        private int channelIdField;
        
        private DigitalConventionalChannelInterfaceType interfaceTypeField;
        
        private DigitalConventionalChannelV24ClockSource v24ClockSourceField;
        
        private string channelAddressField;
        
        private DigitalConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitterField;
        
        private DigitalConventionalChannelTransmitMode transmitModeField;
        
        private DigitalConventionalChannelSecureCommModeDefault secureCommModeDefaultField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private DigitalCapableConventionalChannelType digitalcapableconventionalchannelField;
        
        private ConventionalChannelType conventionalchannelField;
        
        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;
        
        private string conventionalsiteRefUriField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string securitygroupRefUriField;
        
        private string mainaltchannelRefUriField;
        
        private FrequencyType[] digitalfrequencyListField;
        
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
        
        private string pritatro56toneRefUriField;
        
        public DigitalConventionalChannel() {
            this.interfaceTypeField = DigitalConventionalChannelInterfaceType.Ethernet;
            this.v24ClockSourceField = DigitalConventionalChannelV24ClockSource.NotApplicable;
            this.methodToKeyTheTransmitterField = DigitalConventionalChannelMethodToKeyTheTransmitter.Digital;
            this.transmitModeField = DigitalConventionalChannelTransmitMode.Digital;
            this.secureCommModeDefaultField = DigitalConventionalChannelSecureCommModeDefault.DigitalClear;
            this.objectIdField = 1;
        }
        
        public int channelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
            }
        }
        
        public DigitalConventionalChannelInterfaceType interfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        public DigitalConventionalChannelV24ClockSource v24ClockSource {
            get {
                return this.v24ClockSourceField;
            }
            set {
                this.v24ClockSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string channelAddress {
            get {
                return this.channelAddressField;
            }
            set {
                this.channelAddressField = value;
            }
        }
        
        public DigitalConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitter {
            get {
                return this.methodToKeyTheTransmitterField;
            }
            set {
                this.methodToKeyTheTransmitterField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalConventionalChannelTransmitMode.Digital)]
        public DigitalConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        public DigitalConventionalChannelSecureCommModeDefault secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(typeof(ulong), "1")]
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        public DigitalCapableConventionalChannelType digitalcapableconventionalchannel {
            get {
                return this.digitalcapableconventionalchannelField;
            }
            set {
                this.digitalcapableconventionalchannelField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("digitalfrequency", IsNullable=false)]
        public FrequencyType[] digitalfrequencyList {
            get {
                return this.digitalfrequencyListField;
            }
            set {
                this.digitalfrequencyListField = value;
            }
        }
        
        public string conventionalchanneltalkgroupRefUri {
            get {
                return this.conventionalchanneltalkgroupRefUriField;
            }
            set {
                this.conventionalchanneltalkgroupRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defaultckrRefUri {
            get {
                return this.defaultckrRefUriField;
            }
            set {
                this.defaultckrRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ckrlistRefUri", IsNullable=false)]
        public string[] ckrlistList {
            get {
                return this.ckrlistListField;
            }
            set {
                this.ckrlistListField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class DigitalCapableConventionalChannelType {
        
        private DigitalCapableConventionalChannelTypeNodeType nodeTypeField;
        
        private DigitalCapableConventionalChannelTypeBaseType baseTypeField;
        
        private int frequencySelectField;
        
        private DigitalCapableConventionalChannelTypeRepeatOnOff repeatOnOffField;
        
        private DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall inboundVoiceSelectiveCallField;
        
        private DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall outboundVoiceSelectiveCallField;
        
        private DigitalCapableConventionalChannelTypeAutoKey autoKeyField;
        
        private DigitalCapableConventionalChannelTypeSecureKeyIn secureKeyInField;
        
        private DigitalCapableConventionalChannelTypeFastUnmute fastUnmuteField;
        
        private DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall ignoreMobileToMobileCallField;
        
        private DigitalCapableConventionalChannelTypeDataCapable dataCapableField;
        
        private DigitalCapableConventionalChannelTypeDataVoiceRepeat dataVoiceRepeatField;
        
        private DigitalCapableConventionalChannelTypeDataVoteScan dataVoteScanField;
        
        private int dataControlStationPacingIntervalField;
        
        private DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode dataConventionalChannelDataModeField;
        
        public DigitalCapableConventionalChannelType() {
            this.nodeTypeField = DigitalCapableConventionalChannelTypeNodeType.T1R1;
            this.baseTypeField = DigitalCapableConventionalChannelTypeBaseType.T1Standard;
            this.repeatOnOffField = DigitalCapableConventionalChannelTypeRepeatOnOff.No;
            this.inboundVoiceSelectiveCallField = DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall.No;
            this.outboundVoiceSelectiveCallField = DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall.No;
            this.autoKeyField = DigitalCapableConventionalChannelTypeAutoKey.No;
            this.secureKeyInField = DigitalCapableConventionalChannelTypeSecureKeyIn.No;
            this.fastUnmuteField = DigitalCapableConventionalChannelTypeFastUnmute.No;
            this.ignoreMobileToMobileCallField = DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall.No;
            this.dataCapableField = DigitalCapableConventionalChannelTypeDataCapable.False;
            this.dataVoiceRepeatField = DigitalCapableConventionalChannelTypeDataVoiceRepeat.Disable;
            this.dataVoteScanField = DigitalCapableConventionalChannelTypeDataVoteScan.Disable;
            this.dataControlStationPacingIntervalField = 0;
            this.dataConventionalChannelDataModeField = DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode.ASTRO25Normal;
        }
        
        public DigitalCapableConventionalChannelTypeNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeBaseType baseType {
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
        
        public DigitalCapableConventionalChannelTypeRepeatOnOff repeatOnOff {
            get {
                return this.repeatOnOffField;
            }
            set {
                this.repeatOnOffField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall inboundVoiceSelectiveCall {
            get {
                return this.inboundVoiceSelectiveCallField;
            }
            set {
                this.inboundVoiceSelectiveCallField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall outboundVoiceSelectiveCall {
            get {
                return this.outboundVoiceSelectiveCallField;
            }
            set {
                this.outboundVoiceSelectiveCallField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeAutoKey autoKey {
            get {
                return this.autoKeyField;
            }
            set {
                this.autoKeyField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeSecureKeyIn secureKeyIn {
            get {
                return this.secureKeyInField;
            }
            set {
                this.secureKeyInField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeFastUnmute fastUnmute {
            get {
                return this.fastUnmuteField;
            }
            set {
                this.fastUnmuteField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall ignoreMobileToMobileCall {
            get {
                return this.ignoreMobileToMobileCallField;
            }
            set {
                this.ignoreMobileToMobileCallField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeDataCapable dataCapable {
            get {
                return this.dataCapableField;
            }
            set {
                this.dataCapableField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeDataVoiceRepeat dataVoiceRepeat {
            get {
                return this.dataVoiceRepeatField;
            }
            set {
                this.dataVoiceRepeatField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeDataVoteScan dataVoteScan {
            get {
                return this.dataVoteScanField;
            }
            set {
                this.dataVoteScanField = value;
            }
        }
        
        public int dataControlStationPacingInterval {
            get {
                return this.dataControlStationPacingIntervalField;
            }
            set {
                this.dataControlStationPacingIntervalField = value;
            }
        }
        
        public DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode dataConventionalChannelDataMode {
            get {
                return this.dataConventionalChannelDataModeField;
            }
            set {
                this.dataConventionalChannelDataModeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DigitalConventionalChannelList {
        
        private DigitalConventionalChannel[] digitalConventionalChannelField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("DigitalConventionalChannel")]
        public DigitalConventionalChannel[] DigitalConventionalChannel {
            get {
                return this.digitalConventionalChannelField;
            }
            set {
                this.digitalConventionalChannelField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedDigitalConventionalChannelList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroup {
        
        private int foreignGroupIdField;
        
        private string foreignGroupAliasField;
        
        private ForeignGroupAccessType accessTypeField;
        
        private ForeignGroupGroupEnabled groupEnabledField;
        
        private ForeignGroupSbrChanSelection sbrChanSelectionField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string foreignsystemRefUriField;
        
        private string securitygroupRefUriField;
        
        private string foreigngroupcapabilityprofileRefUriField;
        
        private string foreigngroupsiteaccessprofileRefUriField;
        
        private string consolegroupcapabilityprofileRefUriField;
        
        public ForeignGroup() {
            this.accessTypeField = ForeignGroupAccessType.FDMAOnly;
            this.groupEnabledField = ForeignGroupGroupEnabled.Yes;
            this.sbrChanSelectionField = ForeignGroupSbrChanSelection.Static;
        }
        
        public int foreignGroupId {
            get {
                return this.foreignGroupIdField;
            }
            set {
                this.foreignGroupIdField = value;
            }
        }
        
        public string foreignGroupAlias {
            get {
                return this.foreignGroupAliasField;
            }
            set {
                this.foreignGroupAliasField = value;
            }
        }
        
        public ForeignGroupAccessType accessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
            }
        }
        
        public ForeignGroupGroupEnabled groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
        }
        
        public ForeignGroupSbrChanSelection sbrChanSelection {
            get {
                return this.sbrChanSelectionField;
            }
            set {
                this.sbrChanSelectionField = value;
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
        
        public string foreignsystemRefUri {
            get {
                return this.foreignsystemRefUriField;
            }
            set {
                this.foreignsystemRefUriField = value;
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
        
        public string foreigngroupcapabilityprofileRefUri {
            get {
                return this.foreigngroupcapabilityprofileRefUriField;
            }
            set {
                this.foreigngroupcapabilityprofileRefUriField = value;
            }
        }
        
        public string foreigngroupsiteaccessprofileRefUri {
            get {
                return this.foreigngroupsiteaccessprofileRefUriField;
            }
            set {
                this.foreigngroupsiteaccessprofileRefUriField = value;
            }
        }
        
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupList {
        
        private ForeignGroup[] foreignGroupField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("ForeignGroup")]
        public ForeignGroup[] ForeignGroup {
            get {
                return this.foreignGroupField;
            }
            set {
                this.foreignGroupField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedForeignGroupList {
        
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
}
