namespace astro25.ralromex.com.v0100 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GpiomAIS {
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private AisApplicationType aisapplicationField;
        
        private ConsolePlatformType consoleplatformField;
        
        private string securitygroupRefUriField;
        
        private string consolesiteRefUriField;
        
        private string keymanagementfacilityRefUriField;
        
        private GpiomAISConsolevoicecardList consolevoicecardListField;
        
        private GpiomAISConsolesecurecardList consolesecurecardListField;
        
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
        
        /// <remarks/>
        public GpiomAISConsolevoicecardList consolevoicecardList {
            get {
                return this.consolevoicecardListField;
            }
            set {
                this.consolevoicecardListField = value;
            }
        }
        
        /// <remarks/>
        public GpiomAISConsolesecurecardList consolesecurecardList {
            get {
                return this.consolesecurecardListField;
            }
            set {
                this.consolesecurecardListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class AisApplicationType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConsolePlatformType {
        private int platformIdField;
        
        private string hostnameField;
        
        private string aliasField;
        
        private ConsolePlatformTypeInboundEventDisplay inboundEventDisplayField;
        
        private ConsolePlatformTypeAmbeNoiseSupprAlg ambeNoiseSupprAlgField;
        
        private ConsolePlatformTypeOtekCapable otekCapableField;
        
        private ConsolePlatformTypeOtekTxSecurityLevel otekTxSecurityLevelField;
        
        private ConsolePlatformTypeOtekRxSecurityLevel otekRxSecurityLevelField;
        
        private int otekInactivityTimeField;
        
        public ConsolePlatformType() {
            this.inboundEventDisplayField = ConsolePlatformTypeInboundEventDisplay.No;
            this.ambeNoiseSupprAlgField = ConsolePlatformTypeAmbeNoiseSupprAlg.Enable;
            this.otekCapableField = ConsolePlatformTypeOtekCapable.No;
            this.otekTxSecurityLevelField = ConsolePlatformTypeOtekTxSecurityLevel.Enhanced;
            this.otekRxSecurityLevelField = ConsolePlatformTypeOtekRxSecurityLevel.Enhanced;
            this.otekInactivityTimeField = 8;
        }
        
        /// <remarks/>
        public int platformId {
            get {
                return this.platformIdField;
            }
            set {
                this.platformIdField = value;
            }
        }
        
        /// <remarks/>
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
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
        public ConsolePlatformTypeInboundEventDisplay inboundEventDisplay {
            get {
                return this.inboundEventDisplayField;
            }
            set {
                this.inboundEventDisplayField = value;
            }
        }
        
        /// <remarks/>
        public ConsolePlatformTypeAmbeNoiseSupprAlg ambeNoiseSupprAlg {
            get {
                return this.ambeNoiseSupprAlgField;
            }
            set {
                this.ambeNoiseSupprAlgField = value;
            }
        }
        
        /// <remarks/>
        public ConsolePlatformTypeOtekCapable otekCapable {
            get {
                return this.otekCapableField;
            }
            set {
                this.otekCapableField = value;
            }
        }
        
        /// <remarks/>
        public ConsolePlatformTypeOtekTxSecurityLevel otekTxSecurityLevel {
            get {
                return this.otekTxSecurityLevelField;
            }
            set {
                this.otekTxSecurityLevelField = value;
            }
        }
        
        /// <remarks/>
        public ConsolePlatformTypeOtekRxSecurityLevel otekRxSecurityLevel {
            get {
                return this.otekRxSecurityLevelField;
            }
            set {
                this.otekRxSecurityLevelField = value;
            }
        }
        
        /// <remarks/>
        public int otekInactivityTime {
            get {
                return this.otekInactivityTimeField;
            }
            set {
                this.otekInactivityTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public partial class GpiomAISConsolevoicecardList {
        private ConsoleVoiceCardType consolevoicecardField;
        
        /// <remarks/>
        public ConsoleVoiceCardType consolevoicecard {
            get {
                return this.consolevoicecardField;
            }
            set {
                this.consolevoicecardField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConsoleVoiceCardType {
        private int voiceCardIdField;
        
        private ConsoleVoiceCardTypeVocoderType vocoderTypeField;
        
        public ConsoleVoiceCardType() {
            this.vocoderTypeField = ConsoleVoiceCardTypeVocoderType.AMBE;
        }
        
        /// <remarks/>
        public int voiceCardId {
            get {
                return this.voiceCardIdField;
            }
            set {
                this.voiceCardIdField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ConsoleVoiceCardTypeVocoderType.AMBE)]
        public ConsoleVoiceCardTypeVocoderType vocoderType {
            get {
                return this.vocoderTypeField;
            }
            set {
                this.vocoderTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public partial class GpiomAISConsolesecurecardList {
        private ConsoleSecureCardType consolesecurecardField;
        
        /// <remarks/>
        public ConsoleSecureCardType consolesecurecard {
            get {
                return this.consolesecurecardField;
            }
            set {
                this.consolesecurecardField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConsoleSecureCardType {
        private int secureCardIdField;
        
        /// <remarks/>
        public int secureCardId {
            get {
                return this.secureCardIdField;
            }
            set {
                this.secureCardIdField = value;
            }
        }
    }
}
