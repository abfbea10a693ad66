namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConventionalChannelType {
        
        private string channelAliasField;
        
        private string inboundCallField;
        
        private int channelPriorityField;
        
        private string channelMarkerField;
        
        private string loggingField;
        
        private string patchField;
        
        private string channelRoleField;
        
        private string secureCommunicationModeField;
        
        private string advancedSecureNetField;
        
        private string criticalResourceSelectField;
        
        private string instantTransmitField;
        
        private string pttIdStatusField;
        
        private string singleSelectField;
        
        private string volumeControlField;
        
        /// <remarks/>
        public ConventionalChannelType() {
            this.inboundCallField = "Yes";
            this.channelPriorityField = ((int)(10));
            this.channelMarkerField = "Yes";
            this.loggingField = "Yes";
            this.patchField = "Yes";
            this.channelRoleField = "Standalone";
            this.secureCommunicationModeField = "Clear";
            this.advancedSecureNetField = "No";
            this.criticalResourceSelectField = "Yes";
            this.instantTransmitField = "Yes";
            this.pttIdStatusField = "Yes";
            this.singleSelectField = "Yes";
            this.volumeControlField = "Yes";
        }
        
        /// <remarks/>
        public string channelAlias {
            get {
                return this.channelAliasField;
            }
            set {
                this.channelAliasField = value;
            }
        }
        
        /// <remarks/>
        public string inboundCall {
            get {
                return this.inboundCallField;
            }
            set {
                this.inboundCallField = value;
            }
        }
        
        /// <remarks/>
        public int channelPriority {
            get {
                return this.channelPriorityField;
            }
            set {
                this.channelPriorityField = value;
            }
        }
        
        /// <remarks/>
        public string channelMarker {
            get {
                return this.channelMarkerField;
            }
            set {
                this.channelMarkerField = value;
            }
        }
        
        /// <remarks/>
        public string logging {
            get {
                return this.loggingField;
            }
            set {
                this.loggingField = value;
            }
        }
        
        /// <remarks/>
        public string patch {
            get {
                return this.patchField;
            }
            set {
                this.patchField = value;
            }
        }
        
        /// <remarks/>
        public string channelRole {
            get {
                return this.channelRoleField;
            }
            set {
                this.channelRoleField = value;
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
        public string advancedSecureNet {
            get {
                return this.advancedSecureNetField;
            }
            set {
                this.advancedSecureNetField = value;
            }
        }
        
        /// <remarks/>
        public string criticalResourceSelect {
            get {
                return this.criticalResourceSelectField;
            }
            set {
                this.criticalResourceSelectField = value;
            }
        }
        
        /// <remarks/>
        public string instantTransmit {
            get {
                return this.instantTransmitField;
            }
            set {
                this.instantTransmitField = value;
            }
        }
        
        /// <remarks/>
        public string pttIdStatus {
            get {
                return this.pttIdStatusField;
            }
            set {
                this.pttIdStatusField = value;
            }
        }
        
        /// <remarks/>
        public string singleSelect {
            get {
                return this.singleSelectField;
            }
            set {
                this.singleSelectField = value;
            }
        }
        
        /// <remarks/>
        public string volumeControl {
            get {
                return this.volumeControlField;
            }
            set {
                this.volumeControlField = value;
            }
        }
    }
}
