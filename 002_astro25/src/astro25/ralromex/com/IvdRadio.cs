namespace astro25.ralromex.com {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class IvdRadio {
        public IvdRadio() {
            this.dataCapability = IvdRadioDataCapability.NoDataService;
            this.interconnectCapable = IvdRadioInterconnectCapable.No;
            this.readyTimer = 10;
            this.secureCommunicationMode = IvdRadioSecureCommunicationMode.Both;
            this.secureLandMobileStartMode = IvdRadioSecureLandMobileStartMode.Clear;
            this.voiceEnabled = IvdRadioVoiceEnabled.Yes;
        }
        
        private string backupcoreapnRefUriField;
        
        private string commonreferencekeyRefUriField;
        
        private string dataagencygroupRefUriField;
        
        private IvdRadioDataCapability dataCapabilityField;
        
        private string[] datasteeringprofileListField;
        
        private string directDialNumberField;
        
        private string emergencyAlarmCommentsField;
        
        private IvdRadioInterconnectCapable interconnectCapableField;
        
        private string interconnectsubsystemRefUriField;
        
        private string interconnectuserprofileRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string primarycoreapnRefUriField;
        
        private RadioType radioField;
        
        private string radiousercapabilityprofileRefUriField;
        
        private string radiousersiteaccessprofileRefUriField;
        
        private int readyTimerField;
        
        private IvdRadioSecureCommunicationMode secureCommunicationModeField;
        
        private IvdRadioSecureLandMobileStartMode secureLandMobileStartModeField;
        
        private string securitygroupRefUriField;
        
        private string talkgroupRefUriField;
        
        private string timestampField;
        
        private TrunkingSubscriberType trunkingsubscriberField;
        
        private IvdRadioVoiceEnabled voiceEnabledField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backupcoreapnRefUri {
            get {
                return this.backupcoreapnRefUriField;
            }
            set {
                this.backupcoreapnRefUriField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dataagencygroupRefUri {
            get {
                return this.dataagencygroupRefUriField;
            }
            set {
                this.dataagencygroupRefUriField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(IvdRadioDataCapability.NoDataService)]
        public IvdRadioDataCapability dataCapability {
            get {
                return this.dataCapabilityField;
            }
            set {
                this.dataCapabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("datasteeringprofileRefUri", IsNullable=false)]
        public string[] datasteeringprofileList {
            get {
                return this.datasteeringprofileListField;
            }
            set {
                this.datasteeringprofileListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directDialNumber {
            get {
                return this.directDialNumberField;
            }
            set {
                this.directDialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emergencyAlarmComments {
            get {
                return this.emergencyAlarmCommentsField;
            }
            set {
                this.emergencyAlarmCommentsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(IvdRadioInterconnectCapable.No)]
        public IvdRadioInterconnectCapable interconnectCapable {
            get {
                return this.interconnectCapableField;
            }
            set {
                this.interconnectCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string interconnectsubsystemRefUri {
            get {
                return this.interconnectsubsystemRefUriField;
            }
            set {
                this.interconnectsubsystemRefUriField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string primarycoreapnRefUri {
            get {
                return this.primarycoreapnRefUriField;
            }
            set {
                this.primarycoreapnRefUriField = value;
            }
        }
        
        public RadioType radio {
            get {
                return this.radioField;
            }
            set {
                this.radioField = value;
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
        
        public string radiousersiteaccessprofileRefUri {
            get {
                return this.radiousersiteaccessprofileRefUriField;
            }
            set {
                this.radiousersiteaccessprofileRefUriField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int readyTimer {
            get {
                return this.readyTimerField;
            }
            set {
                this.readyTimerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(IvdRadioSecureCommunicationMode.Both)]
        public IvdRadioSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(IvdRadioSecureLandMobileStartMode.Clear)]
        public IvdRadioSecureLandMobileStartMode secureLandMobileStartMode {
            get {
                return this.secureLandMobileStartModeField;
            }
            set {
                this.secureLandMobileStartModeField = value;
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
        public string talkgroupRefUri {
            get {
                return this.talkgroupRefUriField;
            }
            set {
                this.talkgroupRefUriField = value;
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
        
        public TrunkingSubscriberType trunkingsubscriber {
            get {
                return this.trunkingsubscriberField;
            }
            set {
                this.trunkingsubscriberField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(IvdRadioVoiceEnabled.Yes)]
        public IvdRadioVoiceEnabled voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
    }
}
