namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DefaultRadioAccessPermissions {
        
        private string voiceEnabledField;
        
        private string interconnectCapableField;
        
        private string secureCommunicationModeField;
        
        private string secureLandMobileStartModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;

        private string securitygroupRefUriField;

        private string radiousercapabilityprofileRefUriField;

        private string individualsiteaccessprofileRefUriField;

        private string interconnectuserprofileRefUriField;

        private string commonreferencekeyRefUriField;
        
        public DefaultRadioAccessPermissions() {
            this.voiceEnabledField = "Yes";
            this.interconnectCapableField = "No";
            this.secureCommunicationModeField = "Both";
            this.secureLandMobileStartModeField = "Clear";
        }
        
        /// <remarks/>
        public string voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
        
        /// <remarks/>
        public string interconnectCapable {
            get {
                return this.interconnectCapableField;
            }
            set {
                this.interconnectCapableField = value;
            }
        }
        
        /// <remarks/>
        public string secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        /// <remarks/>
        public string secureLandMobileStartMode {
            get {
                return this.secureLandMobileStartModeField;
            }
            set {
                this.secureLandMobileStartModeField = value;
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
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }

        /// <remarks/>
        public string radiousercapabilityprofileRefUri {
            get {
                return this.radiousercapabilityprofileRefUriField;
            }
            set {
                this.radiousercapabilityprofileRefUriField = value;
            }
        }

        /// <remarks/>
        public string individualsiteaccessprofileRefUri {
            get {
                return this.individualsiteaccessprofileRefUriField;
            }
            set {
                this.individualsiteaccessprofileRefUriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string interconnectuserprofileRefUri {
            get {
                return this.interconnectuserprofileRefUriField;
            }
            set {
                this.interconnectuserprofileRefUriField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DefaultRadioAccessPermissionsList {
        
        private DefaultRadioAccessPermissions[] defaultRadioAccessPermissionsField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DefaultRadioAccessPermissions")]
        public DefaultRadioAccessPermissions[] DefaultRadioAccessPermissions {
            get {
                return this.defaultRadioAccessPermissionsField;
            }
            set {
                this.defaultRadioAccessPermissionsField = value;
            }
        }
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedDefaultRadioAccessPermissionsList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DigitalConventionalChannel {
        
        private int channelIdField;
        
        private string interfaceTypeField;
        
        private string v24ClockSourceField;
        
        private string channelAddressField;
        
        private string methodToKeyTheTransmitterField;
        
        private string transmitModeField;
        
        private string secureCommModeDefaultField;
        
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
            this.interfaceTypeField = "Ethernet";
            this.v24ClockSourceField = "Not Applicable";
            this.methodToKeyTheTransmitterField = "Digital";
            this.transmitModeField = "Digital";
            this.secureCommModeDefaultField = "Digital Clear";
            this.objectIdField = ((ulong)(1));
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
        public string methodToKeyTheTransmitter {
            get {
                return this.methodToKeyTheTransmitterField;
            }
            set {
                this.methodToKeyTheTransmitterField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("Digital")]
        public string transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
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
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(ulong), "1")]
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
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
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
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
        public string pritatro56toneRefUri {
            get {
                return this.pritatro56toneRefUriField;
            }
            set {
                this.pritatro56toneRefUriField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class DigitalCapableConventionalChannelType {
        
        private string nodeTypeField;
        
        private string baseTypeField;
        
        private int frequencySelectField;
        
        private string repeatOnOffField;
        
        private string inboundVoiceSelectiveCallField;
        
        private string outboundVoiceSelectiveCallField;
        
        private string autoKeyField;
        
        private string secureKeyInField;
        
        private string fastUnmuteField;
        
        private string ignoreMobileToMobileCallField;
        
        private string dataCapableField;
        
        private string dataVoiceRepeatField;
        
        private string dataVoteScanField;
        
        private int dataControlStationPacingIntervalField;
        
        private string dataConventionalChannelDataModeField;
        
        public DigitalCapableConventionalChannelType() {
            this.nodeTypeField = "T1R1";
            this.baseTypeField = "T1 Standard";
            this.repeatOnOffField = "No";
            this.inboundVoiceSelectiveCallField = "No";
            this.outboundVoiceSelectiveCallField = "No";
            this.autoKeyField = "No";
            this.secureKeyInField = "No";
            this.fastUnmuteField = "No";
            this.ignoreMobileToMobileCallField = "No";
            this.dataCapableField = "False";
            this.dataVoiceRepeatField = "Disable";
            this.dataVoteScanField = "Disable";
            this.dataControlStationPacingIntervalField = 0;
            this.dataConventionalChannelDataModeField = "ASTRO25 Normal";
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
        public int frequencySelect {
            get {
                return this.frequencySelectField;
            }
            set {
                this.frequencySelectField = value;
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
        public string inboundVoiceSelectiveCall {
            get {
                return this.inboundVoiceSelectiveCallField;
            }
            set {
                this.inboundVoiceSelectiveCallField = value;
            }
        }
        
        /// <remarks/>
        public string outboundVoiceSelectiveCall {
            get {
                return this.outboundVoiceSelectiveCallField;
            }
            set {
                this.outboundVoiceSelectiveCallField = value;
            }
        }
        
        /// <remarks/>
        public string autoKey {
            get {
                return this.autoKeyField;
            }
            set {
                this.autoKeyField = value;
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
        public string fastUnmute {
            get {
                return this.fastUnmuteField;
            }
            set {
                this.fastUnmuteField = value;
            }
        }
        
        /// <remarks/>
        public string ignoreMobileToMobileCall {
            get {
                return this.ignoreMobileToMobileCallField;
            }
            set {
                this.ignoreMobileToMobileCallField = value;
            }
        }
        
        /// <remarks/>
        public string dataCapable {
            get {
                return this.dataCapableField;
            }
            set {
                this.dataCapableField = value;
            }
        }
        
        /// <remarks/>
        public string dataVoiceRepeat {
            get {
                return this.dataVoiceRepeatField;
            }
            set {
                this.dataVoiceRepeatField = value;
            }
        }
        
        /// <remarks/>
        public string dataVoteScan {
            get {
                return this.dataVoteScanField;
            }
            set {
                this.dataVoteScanField = value;
            }
        }
        
        /// <remarks/>
        public int dataControlStationPacingInterval {
            get {
                return this.dataControlStationPacingIntervalField;
            }
            set {
                this.dataControlStationPacingIntervalField = value;
            }
        }
        
        /// <remarks/>
        public string dataConventionalChannelDataMode {
            get {
                return this.dataConventionalChannelDataModeField;
            }
            set {
                this.dataConventionalChannelDataModeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DigitalConventionalChannelList {
        
        private DigitalConventionalChannel[] digitalConventionalChannelField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedDigitalConventionalChannelList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroup {
        
        private int foreignGroupIdField;
        
        private string foreignGroupAliasField;
        
        private string accessTypeField;
        
        private string groupEnabledField;
        
        private string sbrChanSelectionField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;

        private string foreignsystemRefUriField;

        private string securitygroupRefUriField;

        private string foreigngroupcapabilityprofileRefUriField;

        private string foreigngroupsiteaccessprofileRefUriField;

        private string consolegroupcapabilityprofileRefUriField;
        
        public ForeignGroup() {
            this.accessTypeField = "FDMA Only";
            this.groupEnabledField = "Yes";
            this.sbrChanSelectionField = "Static";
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
        public string foreignGroupAlias {
            get {
                return this.foreignGroupAliasField;
            }
            set {
                this.foreignGroupAliasField = value;
            }
        }
        
        /// <remarks/>
        public string accessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
            }
        }
        
        /// <remarks/>
        public string groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
        }
        
        /// <remarks/>
        public string sbrChanSelection {
            get {
                return this.sbrChanSelectionField;
            }
            set {
                this.sbrChanSelectionField = value;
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
        public string foreignsystemRefUri {
            get {
                return this.foreignsystemRefUriField;
            }
            set {
                this.foreignsystemRefUriField = value;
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
        public string foreigngroupcapabilityprofileRefUri {
            get {
                return this.foreigngroupcapabilityprofileRefUriField;
            }
            set {
                this.foreigngroupcapabilityprofileRefUriField = value;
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
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupList {
        
        private ForeignGroup[] foreignGroupField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedForeignGroupList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupCapabilityProfile {
        
        private int forGrpCapProfileIdField;
        
        private string foreignGroupCapAliasField;
        
        private double forGrpCallServiceTimeoutField;
        
        private int mulSysEmergCallHangtimeField;
        
        private string useHomeGrpCallServiceTimeoutField;
        
        private string callStartResourcesField;
        
        private string emergencyEnabledField;
        
        private string emergencyQueueModeField;
        
        private string emergAtNotValidSiteField;
        
        private int affInactivityTimeoutField;
        
        private int groupPriorityLevelField;
        
        private string priorityMonitorField;
        
        private double resProtectionTimerField;
        
        private string allowForConEmergHangtimeField;
        
        private string secCommModeDefaultField;
        
        private string secCommModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;

        private string securitygroupRefUriField;

        private string commonreferencekeyRefUriField;

        private string usergroupRefUriField;
        
        public ForeignGroupCapabilityProfile() {
            this.forGrpCallServiceTimeoutField = 1D;
            this.mulSysEmergCallHangtimeField = 30;
            this.useHomeGrpCallServiceTimeoutField = "Yes";
            this.callStartResourcesField = "AllStart";
            this.emergencyEnabledField = "Yes";
            this.emergencyQueueModeField = "Top Of Queue";
            this.emergAtNotValidSiteField = "Yes";
            this.affInactivityTimeoutField = 12;
            this.groupPriorityLevelField = 10;
            this.priorityMonitorField = "No";
            this.resProtectionTimerField = 1D;
            this.allowForConEmergHangtimeField = "Yes";
            this.secCommModeDefaultField = "Clear";
            this.secCommModeField = "Both";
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
        public string foreignGroupCapAlias {
            get {
                return this.foreignGroupCapAliasField;
            }
            set {
                this.foreignGroupCapAliasField = value;
            }
        }
        
        /// <remarks/>
        public double forGrpCallServiceTimeout {
            get {
                return this.forGrpCallServiceTimeoutField;
            }
            set {
                this.forGrpCallServiceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int mulSysEmergCallHangtime {
            get {
                return this.mulSysEmergCallHangtimeField;
            }
            set {
                this.mulSysEmergCallHangtimeField = value;
            }
        }
        
        /// <remarks/>
        public string useHomeGrpCallServiceTimeout {
            get {
                return this.useHomeGrpCallServiceTimeoutField;
            }
            set {
                this.useHomeGrpCallServiceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public string callStartResources {
            get {
                return this.callStartResourcesField;
            }
            set {
                this.callStartResourcesField = value;
            }
        }
        
        /// <remarks/>
        public string emergencyEnabled {
            get {
                return this.emergencyEnabledField;
            }
            set {
                this.emergencyEnabledField = value;
            }
        }
        
        /// <remarks/>
        public string emergencyQueueMode {
            get {
                return this.emergencyQueueModeField;
            }
            set {
                this.emergencyQueueModeField = value;
            }
        }
        
        /// <remarks/>
        public string emergAtNotValidSite {
            get {
                return this.emergAtNotValidSiteField;
            }
            set {
                this.emergAtNotValidSiteField = value;
            }
        }
        
        /// <remarks/>
        public int affInactivityTimeout {
            get {
                return this.affInactivityTimeoutField;
            }
            set {
                this.affInactivityTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int groupPriorityLevel {
            get {
                return this.groupPriorityLevelField;
            }
            set {
                this.groupPriorityLevelField = value;
            }
        }
        
        /// <remarks/>
        public string priorityMonitor {
            get {
                return this.priorityMonitorField;
            }
            set {
                this.priorityMonitorField = value;
            }
        }
        
        /// <remarks/>
        public double resProtectionTimer {
            get {
                return this.resProtectionTimerField;
            }
            set {
                this.resProtectionTimerField = value;
            }
        }
        
        /// <remarks/>
        public string allowForConEmergHangtime {
            get {
                return this.allowForConEmergHangtimeField;
            }
            set {
                this.allowForConEmergHangtimeField = value;
            }
        }
        
        /// <remarks/>
        public string secCommModeDefault {
            get {
                return this.secCommModeDefaultField;
            }
            set {
                this.secCommModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public string secCommMode {
            get {
                return this.secCommModeField;
            }
            set {
                this.secCommModeField = value;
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
        public string commonreferencekeyRefUri {
            get {
                return this.commonreferencekeyRefUriField;
            }
            set {
                this.commonreferencekeyRefUriField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupCapabilityProfileList {
        
        private ForeignGroupCapabilityProfile[] foreignGroupCapabilityProfileField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedForeignGroupCapabilityProfileList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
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
    }
}
