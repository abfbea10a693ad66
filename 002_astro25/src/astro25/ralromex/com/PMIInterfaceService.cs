namespace astro25.ralromex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignSystem {
        
        private ForeignSystemAccessType accessTypeField;
        
        private ForeignSystemDispatchEnabled dispatchEnabledField;
        
        private int dispatchPriorityLevelField;
        
        private string foreigngroupcapabilityprofileRefUriField;
        
        private string foreigngroupsiteaccessprofileRefUriField;
        
        private string foreignSystemAliasField;
        
        private string foreignSystemIdField;
        
        private string foreignWacnIdField;
        
        private ForeignSystemGroupEnabled groupEnabledField;
        
        private string individualsiteaccessprofileRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ForeignSystemSbrChanSelection sbrChanSelectionField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private ForeignSystemVoiceEnabled voiceEnabledField;
        
        public ForeignSystem() {
            this.accessType = ForeignSystemAccessType.FDMAOnly;
            this.dispatchEnabled = ForeignSystemDispatchEnabled.Yes;
            this.dispatchPriorityLevel = 10;
            this.groupEnabled = ForeignSystemGroupEnabled.Yes;
            this.sbrChanSelection = ForeignSystemSbrChanSelection.Static;
            this.voiceEnabled = ForeignSystemVoiceEnabled.Yes;
        }
        
        [System.ComponentModel.DefaultValueAttribute(ForeignSystemAccessType.FDMAOnly)]
        public ForeignSystemAccessType accessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ForeignSystemDispatchEnabled.Yes)]
        public ForeignSystemDispatchEnabled dispatchEnabled {
            get {
                return this.dispatchEnabledField;
            }
            set {
                this.dispatchEnabledField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int dispatchPriorityLevel {
            get {
                return this.dispatchPriorityLevelField;
            }
            set {
                this.dispatchPriorityLevelField = value;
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
        
        public string foreignSystemAlias {
            get {
                return this.foreignSystemAliasField;
            }
            set {
                this.foreignSystemAliasField = value;
            }
        }
        
        public string foreignSystemId {
            get {
                return this.foreignSystemIdField;
            }
            set {
                this.foreignSystemIdField = value;
            }
        }
        
        public string foreignWacnId {
            get {
                return this.foreignWacnIdField;
            }
            set {
                this.foreignWacnIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ForeignSystemGroupEnabled.Yes)]
        public ForeignSystemGroupEnabled groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ForeignSystemSbrChanSelection.Static)]
        public ForeignSystemSbrChanSelection sbrChanSelection {
            get {
                return this.sbrChanSelectionField;
            }
            set {
                this.sbrChanSelectionField = value;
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
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ForeignSystemVoiceEnabled.Yes)]
        public ForeignSystemVoiceEnabled voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignSystemList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ForeignSystem[] foreignSystemField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ForeignSystem")]
        public ForeignSystem[] ForeignSystem {
            get {
                return this.foreignSystemField;
            }
            set {
                this.foreignSystemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class FrequencyType {
        
        private string frequencyAliasField;
        
        private int frequencyIdField;
        
        private bool frequencyIdFieldSpecified;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public string frequencyAlias {
            get {
                return this.frequencyAliasField;
            }
            set {
                this.frequencyAliasField = value;
            }
        }
        
        public int frequencyId {
            get {
                return this.frequencyIdField;
            }
            set {
                this.frequencyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frequencyIdSpecified {
            get {
                return this.frequencyIdFieldSpecified;
            }
            set {
                this.frequencyIdFieldSpecified = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GpiomAIS {
        
        private AisApplicationType aisapplicationField;
        
        private ConsolePlatformType consoleplatformField;
        
        private ConsoleSecureCardType[] consolesecurecardListField;
        
        private string consolesiteRefUriField;
        
        private ConsoleVoiceCardType[] consolevoicecardListField;
        
        private string keymanagementfacilityRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public AisApplicationType aisapplication {
            get {
                return this.aisapplicationField;
            }
            set {
                this.aisapplicationField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("consolesecurecard", IsNullable=false)]
        public ConsoleSecureCardType[] consolesecurecardList {
            get {
                return this.consolesecurecardListField;
            }
            set {
                this.consolesecurecardListField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("consolevoicecard", IsNullable=false)]
        public ConsoleVoiceCardType[] consolevoicecardList {
            get {
                return this.consolevoicecardListField;
            }
            set {
                this.consolevoicecardListField = value;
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
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GpiomAISList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private GpiomAIS[] gpiomAISField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("GpiomAIS")]
        public GpiomAIS[] GpiomAIS {
            get {
                return this.gpiomAISField;
            }
            set {
                this.gpiomAISField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GpiomDispatchConsole {
        
        private ConsolePlatformType consoleplatformField;
        
        private ConsoleSecureCardType[] consolesecurecardListField;
        
        private string consolesiteRefUriField;
        
        private string consoleuserRefUriField;
        
        private ConsoleVoiceCardType[] consolevoicecardListField;
        
        private DispatchApplicationType dispatchapplicationField;
        
        private double epeInputSensLevelField;
        
        private int epePttPinPairIdField;
        
        private double etiMicAudOutLevelField;
        
        private double etiTelAudInLevelField;

        private GpiomHeadsetType[] gpiomheadsetListField;
        
        private GpiomSpeakerType[] gpiomspeakerListField;

        private double irrAudOutLevelField;
        
        private string keymanagementfacilityRefUriField;

        private double llrAudioOutputLevelField;
        
        private GpiomDispatchConsoleLlrLogLocalGenTones llrLogLocalGenTonesField;
        
        private GpiomDispatchConsoleLlrLogNonSelTranAudio llrLogNonSelTranAudioField;
        
        private GpiomDispatchConsoleLlrLogSelRecAudio llrLogSelRecAudioField;
        
        private GpiomDispatchConsoleLlrLogSelTranAudio llrLogSelTranAudioField;
        
        private int micModConnIdField;
        
        private double micSensitivityLevelField;
        
        private GpiomDispatchConsoleMicType micTypeField;
        
        private int moduleBusAddressField;
        
        private int moduleIdField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public GpiomDispatchConsole() {
            this.epeInputSensLevel = -10.36D;
            this.epePttPinPairId = 12;
            this.etiMicAudOutLevel = -2.86D;
            this.etiTelAudInLevel = 6.14D;
            this.irrAudOutLevel = -10.36D;
            this.llrAudioOutputLevel = 7.64D;
            this.llrLogLocalGenTones = GpiomDispatchConsoleLlrLogLocalGenTones.Yes;
            this.llrLogNonSelTranAudio = GpiomDispatchConsoleLlrLogNonSelTranAudio.Yes;
            this.llrLogSelRecAudio = GpiomDispatchConsoleLlrLogSelRecAudio.Yes;
            this.llrLogSelTranAudio = GpiomDispatchConsoleLlrLogSelTranAudio.Yes;
            this.micModConnId = 9;
            this.micSensitivityLevel = -19.86D;
            this.micType = GpiomDispatchConsoleMicType.PritatroDGM;
            this.moduleBusAddress = 0;
            this.moduleId = 1;
        }
        
        public ConsolePlatformType consoleplatform {
            get {
                return this.consoleplatformField;
            }
            set {
                this.consoleplatformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("consolesecurecard", IsNullable=false)]
        public ConsoleSecureCardType[] consolesecurecardList {
            get {
                return this.consolesecurecardListField;
            }
            set {
                this.consolesecurecardListField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consoleuserRefUri {
            get {
                return this.consoleuserRefUriField;
            }
            set {
                this.consoleuserRefUriField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("consolevoicecard")]
        public ConsoleVoiceCardType[] consolevoicecardList {
            get {
                return this.consolevoicecardListField;
            }
            set {
                this.consolevoicecardListField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(-10.36D)]
        public double epeInputSensLevel {
            get {
                return this.epeInputSensLevelField;
            }
            set {
                this.epeInputSensLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(12)]
        public int epePttPinPairId {
            get {
                return this.epePttPinPairIdField;
            }
            set {
                this.epePttPinPairIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-2.86D)]
        public double etiMicAudOutLevel {
            get {
                return this.etiMicAudOutLevelField;
            }
            set {
                this.etiMicAudOutLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(6.14D)]
        public double etiTelAudInLevel {
            get {
                return this.etiTelAudInLevelField;
            }
            set {
                this.etiTelAudInLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("gpiomheadset", IsNullable=false)]
        public GpiomHeadsetType[] gpiomheadsetList {
            get {
                return this.gpiomheadsetListField;
            }
            set {
                this.gpiomheadsetListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("gpiomspeaker", IsNullable=false)]
        public GpiomSpeakerType[] gpiomspeakerList {
            get {
                return this.gpiomspeakerListField;
            }
            set {
                this.gpiomspeakerListField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-10.36D)]
        public double irrAudOutLevel {
            get {
                return this.irrAudOutLevelField;
            }
            set {
                this.irrAudOutLevelField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(7.64D)]
        public double llrAudioOutputLevel {
            get {
                return this.llrAudioOutputLevelField;
            }
            set {
                this.llrAudioOutputLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(GpiomDispatchConsoleLlrLogLocalGenTones.Yes)]
        public GpiomDispatchConsoleLlrLogLocalGenTones llrLogLocalGenTones {
            get {
                return this.llrLogLocalGenTonesField;
            }
            set {
                this.llrLogLocalGenTonesField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(GpiomDispatchConsoleLlrLogNonSelTranAudio.Yes)]
        public GpiomDispatchConsoleLlrLogNonSelTranAudio llrLogNonSelTranAudio {
            get {
                return this.llrLogNonSelTranAudioField;
            }
            set {
                this.llrLogNonSelTranAudioField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(GpiomDispatchConsoleLlrLogSelRecAudio.Yes)]
        public GpiomDispatchConsoleLlrLogSelRecAudio llrLogSelRecAudio {
            get {
                return this.llrLogSelRecAudioField;
            }
            set {
                this.llrLogSelRecAudioField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(GpiomDispatchConsoleLlrLogSelTranAudio.Yes)]
        public GpiomDispatchConsoleLlrLogSelTranAudio llrLogSelTranAudio {
            get {
                return this.llrLogSelTranAudioField;
            }
            set {
                this.llrLogSelTranAudioField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(-19.86D)]
        public double micSensitivityLevel {
            get {
                return this.micSensitivityLevelField;
            }
            set {
                this.micSensitivityLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(GpiomDispatchConsoleMicType.PritatroDGM)]
        public GpiomDispatchConsoleMicType micType {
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
        public int moduleId {
            get {
                return this.moduleIdField;
            }
            set {
                this.moduleIdField = value;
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
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GpiomDispatchConsoleList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private GpiomDispatchConsole[] gpiomDispatchConsoleField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("GpiomDispatchConsole")]
        public GpiomDispatchConsole[] GpiomDispatchConsole {
            get {
                return this.gpiomDispatchConsoleField;
            }
            set {
                this.gpiomDispatchConsoleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class GpiomHeadsetType {
        
        private double audioInputLevelField;
        
        private double audioOutputLevelField;
        
        private HeadsetType headsetField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public GpiomHeadsetType() {
            this.audioInputLevel = -2.86D;
            this.audioOutputLevel = 7.64D;
        }
        
        [System.ComponentModel.DefaultValueAttribute(-2.86D)]
        public double audioInputLevel {
            get {
                return this.audioInputLevelField;
            }
            set {
                this.audioInputLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(7.64D)]
        public double audioOutputLevel {
            get {
                return this.audioOutputLevelField;
            }
            set {
                this.audioOutputLevelField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class GpiomSpeakerType {
        
        private double audioOutputLevelField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private SpeakerType speakerField;
        
        public GpiomSpeakerType() {
            this.audioOutputLevel = 6.14D;
        }
        
        [System.ComponentModel.DefaultValueAttribute(6.14D)]
        public double audioOutputLevel {
            get {
                return this.audioOutputLevelField;
            }
            set {
                this.audioOutputLevelField = value;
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
        
        public SpeakerType speaker {
            get {
                return this.speakerField;
            }
            set {
                this.speakerField = value;
            }
        }
    }
}
