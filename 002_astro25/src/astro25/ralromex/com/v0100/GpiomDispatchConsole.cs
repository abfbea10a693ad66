namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class deletedGpiomAISList {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class GpiomDispatchConsole {
        
        private int moduleIdField;
        
        private int moduleBusAddressField;
        
        private GpiomDispatchConsoleMicType micTypeField;
        
        private double micSensitivityLevelField;
        
        private int micModConnIdField;
        
        private double epeInputSensLevelField;
        
        private int epePttPinPairIdField;
        
        private GpiomDispatchConsoleLlrLogSelRecAudio llrLogSelRecAudioField;
        
        private GpiomDispatchConsoleLlrLogSelTranAudio llrLogSelTranAudioField;
        
        private GpiomDispatchConsoleLlrLogNonSelTranAudio llrLogNonSelTranAudioField;
        
        private GpiomDispatchConsoleLlrLogLocalGenTones llrLogLocalGenTonesField;
        
        private double llrAudioOutputLevelField;
        
        private double irrAudOutLevelField;
        
        private double etiTelAudInLevelField;
        
        private double etiMicAudOutLevelField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ConsolePlatformType consoleplatformField;
        
        private DispatchApplicationType dispatchapplicationField;
        
        private string securitygroupRefUriField;
        
        private string consoleuserRefUriField;
        
        private string consolesiteRefUriField;
        
        private string keymanagementfacilityRefUriField;
        
        private GpiomDispatchConsoleConsolevoicecardList consolevoicecardListField;
        
        private GpiomDispatchConsoleConsolesecurecardList consolesecurecardListField;
        
        private GpiomHeadsetType[] gpiomheadsetListField;
        
        private GpiomSpeakerType[] gpiomspeakerListField;
        
        public GpiomDispatchConsole() {
            this.moduleIdField = 1;
            this.moduleBusAddressField = 0;
            this.micTypeField = GpiomDispatchConsoleMicType.PritatroDGM;
            this.micSensitivityLevelField = -19.86D;
            this.micModConnIdField = 9;
            this.epeInputSensLevelField = -10.36D;
            this.epePttPinPairIdField = 12;
            this.llrLogSelRecAudioField = GpiomDispatchConsoleLlrLogSelRecAudio.Yes;
            this.llrLogSelTranAudioField = GpiomDispatchConsoleLlrLogSelTranAudio.Yes;
            this.llrLogNonSelTranAudioField = GpiomDispatchConsoleLlrLogNonSelTranAudio.Yes;
            this.llrLogLocalGenTonesField = GpiomDispatchConsoleLlrLogLocalGenTones.Yes;
            this.llrAudioOutputLevelField = 7.64D;
            this.irrAudOutLevelField = -10.36D;
            this.etiTelAudInLevelField = 6.14D;
            this.etiMicAudOutLevelField = -2.86D;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int moduleId {
            get {
                return this.moduleIdField;
            }
            set {
                this.moduleIdField = value;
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
        [System.ComponentModel.DefaultValueAttribute(GpiomDispatchConsoleMicType.PritatroDGM)]
        public GpiomDispatchConsoleMicType micType {
            get {
                return this.micTypeField;
            }
            set {
                this.micTypeField = value;
            }
        }
        
        /// <remarks/>
        public double micSensitivityLevel {
            get {
                return this.micSensitivityLevelField;
            }
            set {
                this.micSensitivityLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(9)]
        public int micModConnId {
            get {
                return this.micModConnIdField;
            }
            set {
                this.micModConnIdField = value;
            }
        }
        
        /// <remarks/>
        public double epeInputSensLevel {
            get {
                return this.epeInputSensLevelField;
            }
            set {
                this.epeInputSensLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(12)]
        public int epePttPinPairId {
            get {
                return this.epePttPinPairIdField;
            }
            set {
                this.epePttPinPairIdField = value;
            }
        }
        
        /// <remarks/>
        public GpiomDispatchConsoleLlrLogSelRecAudio llrLogSelRecAudio {
            get {
                return this.llrLogSelRecAudioField;
            }
            set {
                this.llrLogSelRecAudioField = value;
            }
        }
        
        /// <remarks/>
        public GpiomDispatchConsoleLlrLogSelTranAudio llrLogSelTranAudio {
            get {
                return this.llrLogSelTranAudioField;
            }
            set {
                this.llrLogSelTranAudioField = value;
            }
        }
        
        /// <remarks/>
        public GpiomDispatchConsoleLlrLogNonSelTranAudio llrLogNonSelTranAudio {
            get {
                return this.llrLogNonSelTranAudioField;
            }
            set {
                this.llrLogNonSelTranAudioField = value;
            }
        }
        
        /// <remarks/>
        public GpiomDispatchConsoleLlrLogLocalGenTones llrLogLocalGenTones {
            get {
                return this.llrLogLocalGenTonesField;
            }
            set {
                this.llrLogLocalGenTonesField = value;
            }
        }
        
        /// <remarks/>
        public double llrAudioOutputLevel {
            get {
                return this.llrAudioOutputLevelField;
            }
            set {
                this.llrAudioOutputLevelField = value;
            }
        }
        
        /// <remarks/>
        public double irrAudOutLevel {
            get {
                return this.irrAudOutLevelField;
            }
            set {
                this.irrAudOutLevelField = value;
            }
        }
        
        /// <remarks/>
        public double etiTelAudInLevel {
            get {
                return this.etiTelAudInLevelField;
            }
            set {
                this.etiTelAudInLevelField = value;
            }
        }
        
        /// <remarks/>
        public double etiMicAudOutLevel {
            get {
                return this.etiMicAudOutLevelField;
            }
            set {
                this.etiMicAudOutLevelField = value;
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
        public ConsolePlatformType consoleplatform {
            get {
                return this.consoleplatformField;
            }
            set {
                this.consoleplatformField = value;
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
        public GpiomDispatchConsoleConsolevoicecardList consolevoicecardList {
            get {
                return this.consolevoicecardListField;
            }
            set {
                this.consolevoicecardListField = value;
            }
        }
        
        /// <remarks/>
        public GpiomDispatchConsoleConsolesecurecardList consolesecurecardList {
            get {
                return this.consolesecurecardListField;
            }
            set {
                this.consolesecurecardListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("gpiomheadset", IsNullable=false)]
        public GpiomHeadsetType[] gpiomheadsetList {
            get {
                return this.gpiomheadsetListField;
            }
            set {
                this.gpiomheadsetListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("gpiomspeaker", IsNullable=false)]
        public GpiomSpeakerType[] gpiomspeakerList {
            get {
                return this.gpiomspeakerListField;
            }
            set {
                this.gpiomspeakerListField = value;
            }
        }
    }
}
