namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class VpmAIS {
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private AisApplicationType aisapplicationField;
        
        private ConsolePlatformType consoleplatformField;
        
        private string securitygroupRefUriField;
        
        private string consolesiteRefUriField;
        
        private string keymanagementfacilityRefUriField;
        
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
        public AisApplicationType aisapplication {
            get {
                return this.aisapplicationField;
            }
            set {
                this.aisapplicationField = value;
            }
        }
        
        /// <remarks/>
        public ConsolePlatformType consoleplatform {
            get {
                return this.consoleplatformField;
            }
            set {
                this.consoleplatformField = value;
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
        public string consolesiteRefUri {
            get {
                return this.consolesiteRefUriField;
            }
            set {
                this.consolesiteRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keymanagementfacilityRefUri {
            get {
                return this.keymanagementfacilityRefUriField;
            }
            set {
                this.keymanagementfacilityRefUriField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class VpmAISList {
        
        private VpmAIS[] vpmAISField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VpmAIS")]
        public VpmAIS[] VpmAIS {
            get {
                return this.vpmAISField;
            }
            set {
                this.vpmAISField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class deletedVpmAISList {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class VpmDispatchConsole {
        
        private int moduleIDField;
        
        private int moduleBusAddressField;
        
        private VpmDispatchConsoleMicType micTypeField;
        
        private double micGainField;
        
        private int micModConnIdField;
        
        private double pgInputGainField;
        
        private int pgPttPinIdField;
        
        private VpmDispatchConsoleLlrLogSelectRxAudio llrLogSelectRxAudioField;
        
        private VpmDispatchConsoleLlrLogSelectTxAudio llrLogSelectTxAudioField;
        
        private VpmDispatchConsoleLlrLogNonselectTxAudio llrLogNonselectTxAudioField;
        
        private VpmDispatchConsoleLlrLogLocalTones llrLogLocalTonesField;
        
        private double llrAudioOutputGainField;
        
        private double telAudioInputGainField;
        
        private double telMicAudioOutGainField;
        
        private int telEchoCancelDelayField;
        
        private string consolePhoneIdentifierField;
        
        private string preferredTelephonyGatewayField;
        
        private string secondaryTelephonyGatewayField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private DispatchApplicationType dispatchapplicationField;
        
        private ConsolePlatformType consoleplatformField;
        
        private string securitygroupRefUriField;
        
        private string consoleuserRefUriField;
        
        private string consolesiteRefUriField;
        
        private string keymanagementfacilityRefUriField;
        
        private VpmHeadsetType[] vpmheadsetListField;
        
        private VpmSpeakerType[] vpmspeakerListField;
        
        private VpmInstantRecallRecorderType[] vpminstantrecallrecorderListField;
        
        public VpmDispatchConsole() {
            this.moduleIDField = 1;
            this.moduleBusAddressField = 0;
            this.micTypeField = VpmDispatchConsoleMicType.PritatroDGM;
            this.micGainField = 23D;
            this.micModConnIdField = 9;
            this.pgInputGainField = -12D;
            this.pgPttPinIdField = 12;
            this.llrLogSelectRxAudioField = VpmDispatchConsoleLlrLogSelectRxAudio.Yes;
            this.llrLogSelectTxAudioField = VpmDispatchConsoleLlrLogSelectTxAudio.Yes;
            this.llrLogNonselectTxAudioField = VpmDispatchConsoleLlrLogNonselectTxAudio.Yes;
            this.llrLogLocalTonesField = VpmDispatchConsoleLlrLogLocalTones.Yes;
            this.llrAudioOutputGainField = 12D;
            this.telAudioInputGainField = -9D;
            this.telMicAudioOutGainField = 9D;
            this.telEchoCancelDelayField = 11;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int moduleID {
            get {
                return this.moduleIDField;
            }
            set {
                this.moduleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int moduleBusAddress {
            get {
                return this.moduleBusAddressField;
            }
            set {
                this.moduleBusAddressField = value;
            }
        }
        
        /// <remarks/>
        public VpmDispatchConsoleMicType micType {
            get {
                return this.micTypeField;
            }
            set {
                this.micTypeField = value;
            }
        }
        
        /// <remarks/>
        public double micGain {
            get {
                return this.micGainField;
            }
            set {
                this.micGainField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(9)]
        public int micModConnId
        {
            get
            {
                return this.micModConnIdField;
            }
            set
            {
                this.micModConnIdField = value;
            }
        }
        
        /// <remarks/>
        public double pgInputGain {
            get {
                return this.pgInputGainField;
            }
            set {
                this.pgInputGainField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(12)]
        public int pgPttPinId {
            get {
                return this.pgPttPinIdField;
            }
            set {
                this.pgPttPinIdField = value;
            }
        }
        
        /// <remarks/>
        public VpmDispatchConsoleLlrLogSelectRxAudio llrLogSelectRxAudio {
            get {
                return this.llrLogSelectRxAudioField;
            }
            set {
                this.llrLogSelectRxAudioField = value;
            }
        }
        
        /// <remarks/>
        public VpmDispatchConsoleLlrLogSelectTxAudio llrLogSelectTxAudio {
            get {
                return this.llrLogSelectTxAudioField;
            }
            set {
                this.llrLogSelectTxAudioField = value;
            }
        }
        
        /// <remarks/>
        public VpmDispatchConsoleLlrLogNonselectTxAudio llrLogNonselectTxAudio {
            get {
                return this.llrLogNonselectTxAudioField;
            }
            set {
                this.llrLogNonselectTxAudioField = value;
            }
        }
        
        /// <remarks/>
        public VpmDispatchConsoleLlrLogLocalTones llrLogLocalTones {
            get {
                return this.llrLogLocalTonesField;
            }
            set {
                this.llrLogLocalTonesField = value;
            }
        }
        
        /// <remarks/>
        public double llrAudioOutputGain {
            get {
                return this.llrAudioOutputGainField;
            }
            set {
                this.llrAudioOutputGainField = value;
            }
        }
        
        /// <remarks/>
        public double telAudioInputGain {
            get {
                return this.telAudioInputGainField;
            }
            set {
                this.telAudioInputGainField = value;
            }
        }
        
        /// <remarks/>
        public double telMicAudioOutGain {
            get {
                return this.telMicAudioOutGainField;
            }
            set {
                this.telMicAudioOutGainField = value;
            }
        }
        
        /// <remarks/>
        public int telEchoCancelDelay {
            get {
                return this.telEchoCancelDelayField;
            }
            set {
                this.telEchoCancelDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consolePhoneIdentifier {
            get {
                return this.consolePhoneIdentifierField;
            }
            set {
                this.consolePhoneIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string preferredTelephonyGateway {
            get {
                return this.preferredTelephonyGatewayField;
            }
            set {
                this.preferredTelephonyGatewayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string secondaryTelephonyGateway {
            get {
                return this.secondaryTelephonyGatewayField;
            }
            set {
                this.secondaryTelephonyGatewayField = value;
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
        public DispatchApplicationType dispatchapplication {
            get {
                return this.dispatchapplicationField;
            }
            set {
                this.dispatchapplicationField = value;
            }
        }
        
        /// <remarks/>
        public ConsolePlatformType consoleplatform {
            get {
                return this.consoleplatformField;
            }
            set {
                this.consoleplatformField = value;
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
        public string consoleuserRefUri {
            get {
                return this.consoleuserRefUriField;
            }
            set {
                this.consoleuserRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string consolesiteRefUri {
            get {
                return this.consolesiteRefUriField;
            }
            set {
                this.consolesiteRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keymanagementfacilityRefUri {
            get {
                return this.keymanagementfacilityRefUriField;
            }
            set {
                this.keymanagementfacilityRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("vpmheadset", IsNullable=false)]
        public VpmHeadsetType[] vpmheadsetList {
            get {
                return this.vpmheadsetListField;
            }
            set {
                this.vpmheadsetListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("vpmspeaker", IsNullable=false)]
        public VpmSpeakerType[] vpmspeakerList {
            get {
                return this.vpmspeakerListField;
            }
            set {
                this.vpmspeakerListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("vpminstantrecallrecorder", IsNullable=false)]
        public VpmInstantRecallRecorderType[] vpminstantrecallrecorderList {
            get {
                return this.vpminstantrecallrecorderListField;
            }
            set {
                this.vpminstantrecallrecorderListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class VpmHeadsetType {
        
        private double headsetAudioInputGainField;
        
        private double headsetAudioOutGainField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private HeadsetType headsetField;
        
        public VpmHeadsetType() {
            this.headsetAudioInputGainField = 6D;
            this.headsetAudioOutGainField = 9D;
        }
        
        /// <remarks/>
        public double headsetAudioInputGain {
            get {
                return this.headsetAudioInputGainField;
            }
            set {
                this.headsetAudioInputGainField = value;
            }
        }
        
        /// <remarks/>
        public double headsetAudioOutGain {
            get {
                return this.headsetAudioOutGainField;
            }
            set {
                this.headsetAudioOutGainField = value;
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
        public HeadsetType headset {
            get {
                return this.headsetField;
            }
            set {
                this.headsetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class VpmSpeakerType {
        
        private double spkrAudioOutGainField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private SpeakerType speakerField;
        
        public VpmSpeakerType() {
            this.spkrAudioOutGainField = 9D;
        }
        
        /// <remarks/>
        public double spkrAudioOutGain {
            get {
                return this.spkrAudioOutGainField;
            }
            set {
                this.spkrAudioOutGainField = value;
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
        public SpeakerType speaker {
            get {
                return this.speakerField;
            }
            set {
                this.speakerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class VpmInstantRecallRecorderType {
        
        private string aliasField;
        
        private int irrModConnIdField;
        
        private bool irrModConnIdFieldSpecified;
        
        private double audioOutputGainField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public VpmInstantRecallRecorderType() {
            this.audioOutputGainField = 12D;
        }
        
        /// <remarks/>
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public int irrModConnId {
            get {
                return this.irrModConnIdField;
            }
            set {
                this.irrModConnIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool irrModConnIdSpecified {
            get {
                return this.irrModConnIdFieldSpecified;
            }
            set {
                this.irrModConnIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double audioOutputGain {
            get {
                return this.audioOutputGainField;
            }
            set {
                this.audioOutputGainField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class VpmDispatchConsoleList {
        
        private VpmDispatchConsole[] vpmDispatchConsoleField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VpmDispatchConsole")]
        public VpmDispatchConsole[] VpmDispatchConsole {
            get {
                return this.vpmDispatchConsoleField;
            }
            set {
                this.vpmDispatchConsoleField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class deletedVpmDispatchConsoleList {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class Zone {
        
        private int zoneIdField;
        
        private string zoneAliasField;
        
        private ZoneMgegVocoderType mgegVocoderTypeField;
        
        private string rngIpAddressField;
        
        private ZoneDsrVoiceMobilityCapability dsrVoiceMobilityCapabilityField;
        
        private ZoneDsrDataCapability dsrDataCapabilityField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        public Zone() {
            this.mgegVocoderTypeField = ZoneMgegVocoderType.IMBE;
            this.dsrVoiceMobilityCapabilityField = ZoneDsrVoiceMobilityCapability.Disable;
            this.dsrDataCapabilityField = ZoneDsrDataCapability.Disable;
        }
        
        /// <remarks/>
        public int zoneId {
            get {
                return this.zoneIdField;
            }
            set {
                this.zoneIdField = value;
            }
        }
        
        /// <remarks/>
        public string zoneAlias {
            get {
                return this.zoneAliasField;
            }
            set {
                this.zoneAliasField = value;
            }
        }
        
        /// <remarks/>
        public ZoneMgegVocoderType mgegVocoderType {
            get {
                return this.mgegVocoderTypeField;
            }
            set {
                this.mgegVocoderTypeField = value;
            }
        }
        
        /// <remarks/>
        public string rngIpAddress {
            get {
                return this.rngIpAddressField;
            }
            set {
                this.rngIpAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ZoneDsrVoiceMobilityCapability.Disable)]
        public ZoneDsrVoiceMobilityCapability dsrVoiceMobilityCapability {
            get {
                return this.dsrVoiceMobilityCapabilityField;
            }
            set {
                this.dsrVoiceMobilityCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ZoneDsrDataCapability.Disable)]
        public ZoneDsrDataCapability dsrDataCapability {
            get {
                return this.dsrDataCapabilityField;
            }
            set {
                this.dsrDataCapabilityField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ZoneList {
        
        private Zone[] zoneField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zone")]
        public Zone[] Zone {
            get {
                return this.zoneField;
            }
            set {
                this.zoneField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class deletedZoneList {
        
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
