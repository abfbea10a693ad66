namespace astro25.ralromex.com
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class VpmDispatchConsole {
        
        private string timestampField;
        
        private string keymanagementfacilityRefUriField;
        
        private string consoleuserRefUriField;
        
        private string securitygroupRefUriField;
        
        private double llrAudioOutputGainField;
        
        private VpmDispatchConsoleLlrLogLocalTones llrLogLocalTonesField;
        
        private VpmDispatchConsoleLlrLogNonselectTxAudio llrLogNonselectTxAudioField;
        
        private VpmDispatchConsoleLlrLogSelectRxAudio llrLogSelectRxAudioField;
        
        private VpmDispatchConsoleLlrLogSelectTxAudio llrLogSelectTxAudioField;
        
        private double micGainField;
        
        private int micModConnIdField;
        
        private VpmDispatchConsoleMicType micTypeField;
        
        private int moduleBusAddressField;
        
        private int moduleIDField;
        
        private double pgInputGainField;
        
        private int pgPttPinIdField;
        
        private double telAudioInputGainField;
        
        private double telMicAudioOutGainField;
        
        private int telEchoCancelDelayField;
        
        private string preferredTelephonyGatewayField;

        private string secondaryTelephonyGatewayField;

        private string consolesiteRefUriField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private ConsolePlatformType consoleplatformField;
        
        private string consolePhoneIdentifierField;
        
        private DispatchApplicationType dispatchapplicationField;
        
        private VpmHeadsetType[] vpmheadsetListField;
        
        private VpmSpeakerType[] vpmspeakerListField;
        
        private VpmInstantRecallRecorderType[] vpminstantrecallrecorderListField;
        
        public VpmDispatchConsole() {
            this.llrAudioOutputGain = 12D;
            this.llrLogLocalTones = VpmDispatchConsoleLlrLogLocalTones.Yes;
            this.llrLogNonselectTxAudio = VpmDispatchConsoleLlrLogNonselectTxAudio.Yes;
            this.llrLogSelectRxAudio = VpmDispatchConsoleLlrLogSelectRxAudio.Yes;
            this.llrLogSelectTxAudio = VpmDispatchConsoleLlrLogSelectTxAudio.Yes;
            this.micGain = 23D;
            this.micModConnId = 9;
            this.micType = VpmDispatchConsoleMicType.PritatroDGM;
            this.moduleBusAddress = 0;
            this.moduleID = 1;
            this.pgInputGain = -12D;
            this.pgPttPinId = 12;
            this.telAudioInputGain = -9D;
            this.telMicAudioOutGain = 9D;
            this.telEchoCancelDelay = 11;
        }
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keymanagementfacilityRefUri {
            get {
                return this.keymanagementfacilityRefUriField;
            }
            set {
                this.keymanagementfacilityRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consoleuserRefUri {
            get {
                return this.consoleuserRefUriField;
            }
            set {
                this.consoleuserRefUriField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(12D)]
        public double llrAudioOutputGain {
            get {
                return this.llrAudioOutputGainField;
            }
            set {
                this.llrAudioOutputGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(VpmDispatchConsoleLlrLogLocalTones.Yes)]
        public VpmDispatchConsoleLlrLogLocalTones llrLogLocalTones {
            get {
                return this.llrLogLocalTonesField;
            }
            set {
                this.llrLogLocalTonesField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(VpmDispatchConsoleLlrLogNonselectTxAudio.Yes)]
        public VpmDispatchConsoleLlrLogNonselectTxAudio llrLogNonselectTxAudio {
            get {
                return this.llrLogNonselectTxAudioField;
            }
            set {
                this.llrLogNonselectTxAudioField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(VpmDispatchConsoleLlrLogSelectRxAudio.Yes)]
        public VpmDispatchConsoleLlrLogSelectRxAudio llrLogSelectRxAudio {
            get {
                return this.llrLogSelectRxAudioField;
            }
            set {
                this.llrLogSelectRxAudioField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(VpmDispatchConsoleLlrLogSelectTxAudio.Yes)]
        public VpmDispatchConsoleLlrLogSelectTxAudio llrLogSelectTxAudio {
            get {
                return this.llrLogSelectTxAudioField;
            }
            set {
                this.llrLogSelectTxAudioField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(23D)]
        public double micGain {
            get {
                return this.micGainField;
            }
            set {
                this.micGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(9)]
        public int micModConnId {
            get {
                return this.micModConnIdField;
            }
            set {
                this.micModConnIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(VpmDispatchConsoleMicType.PritatroDGM)]
        public VpmDispatchConsoleMicType micType {
            get {
                return this.micTypeField;
            }
            set {
                this.micTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int moduleBusAddress {
            get {
                return this.moduleBusAddressField;
            }
            set {
                this.moduleBusAddressField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int moduleID {
            get {
                return this.moduleIDField;
            }
            set {
                this.moduleIDField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-12D)]
        public double pgInputGain {
            get {
                return this.pgInputGainField;
            }
            set {
                this.pgInputGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(12)]
        public int pgPttPinId {
            get {
                return this.pgPttPinIdField;
            }
            set {
                this.pgPttPinIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-9D)]
        public double telAudioInputGain {
            get {
                return this.telAudioInputGainField;
            }
            set {
                this.telAudioInputGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(9D)]
        public double telMicAudioOutGain {
            get {
                return this.telMicAudioOutGainField;
            }
            set {
                this.telMicAudioOutGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(11)]
        public int telEchoCancelDelay {
            get {
                return this.telEchoCancelDelayField;
            }
            set {
                this.telEchoCancelDelayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string preferredTelephonyGateway {
            get {
                return this.preferredTelephonyGatewayField;
            }
            set {
                this.preferredTelephonyGatewayField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string secondaryTelephonyGateway {
            get {
                return this.secondaryTelephonyGatewayField;
            }
            set {
                this.secondaryTelephonyGatewayField = value;
            }
        }
        
        public string consolesiteRefUri {
            get {
                return this.consolesiteRefUriField;
            }
            set {
                this.consolesiteRefUriField = value;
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
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }
        
        public ConsolePlatformType consoleplatform {
            get {
                return this.consoleplatformField;
            }
            set {
                this.consoleplatformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consolePhoneIdentifier {
            get {
                return this.consolePhoneIdentifierField;
            }
            set {
                this.consolePhoneIdentifierField = value;
            }
        }
        
        public DispatchApplicationType dispatchapplication {
            get {
                return this.dispatchapplicationField;
            }
            set {
                this.dispatchapplicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("vpmheadset", IsNullable=false)]
        public VpmHeadsetType[] vpmheadsetList {
            get {
                return this.vpmheadsetListField;
            }
            set {
                this.vpmheadsetListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("vpmspeaker", IsNullable=false)]
        public VpmSpeakerType[] vpmspeakerList {
            get {
                return this.vpmspeakerListField;
            }
            set {
                this.vpmspeakerListField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class VpmDispatchConsoleList {
        
        private VpmDispatchConsole[] vpmDispatchConsoleField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("VpmDispatchConsole")]
        public VpmDispatchConsole[] VpmDispatchConsole {
            get {
                return this.vpmDispatchConsoleField;
            }
            set {
                this.vpmDispatchConsoleField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class VpmHeadsetType {
        
        private double headsetAudioInputGainField;
        
        private HeadsetType headsetField;
        
        private double headsetAudioOutGainField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        public VpmHeadsetType() {
            this.headsetAudioInputGain = 6D;
            this.headsetAudioOutGain = 9D;
        }

        [System.ComponentModel.DefaultValueAttribute(6D)]
        public double headsetAudioInputGain {
            get {
                return this.headsetAudioInputGainField;
            }
            set {
                this.headsetAudioInputGainField = value;
            }
        }
        
        public HeadsetType headset {
            get {
                return this.headsetField;
            }
            set {
                this.headsetField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(9D)]
        public double headsetAudioOutGain {
            get {
                return this.headsetAudioOutGainField;
            }
            set {
                this.headsetAudioOutGainField = value;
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
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class VpmInstantRecallRecorderType {
        
        private string aliasField;
        
        private int irrModConnIdField;

        private bool irrModConnIdFieldSpecified;

        private double audioOutputGainField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        public VpmInstantRecallRecorderType() {
            this.audioOutputGain = 12D;
        }

        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public int irrModConnId {
            get {
                return this.irrModConnIdField;
            }
            set {
                this.irrModConnIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool irrModConnIdSpecified
        {
            get
            {
                return this.irrModConnIdFieldSpecified;
            }
            set
            {
                this.irrModConnIdFieldSpecified = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(12D)]
        public double audioOutputGain {
            get {
                return this.audioOutputGainField;
            }
            set {
                this.audioOutputGainField = value;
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
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class VpmSpeakerType {
        
        private SpeakerType speakerField;
        
        private double spkrAudioOutGainField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        public VpmSpeakerType() {
            this.spkrAudioOutGain = 9D;
        }

        public SpeakerType speaker {
            get {
                return this.speakerField;
            }
            set {
                this.speakerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(9D)]
        public double spkrAudioOutGain {
            get {
                return this.spkrAudioOutGainField;
            }
            set {
                this.spkrAudioOutGainField = value;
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
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }
    }
}
