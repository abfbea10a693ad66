namespace astro25.ralromex.com {
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DefaultRadioAccessPermissions {
        
        private string commonreferencekeyRefUriField;
        
        private string individualsiteaccessprofileRefUriField;
        
        private DefaultRadioAccessPermissionsInterconnectCapable interconnectCapableField;
        
        private string interconnectuserprofileRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string radiousercapabilityprofileRefUriField;
        
        private DefaultRadioAccessPermissionsSecureCommunicationMode secureCommunicationModeField;
        
        private DefaultRadioAccessPermissionsSecureLandMobileStartMode secureLandMobileStartModeField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private DefaultRadioAccessPermissionsVoiceEnabled voiceEnabledField;
        
        /// <remarks/>
        public DefaultRadioAccessPermissions() {
            this.interconnectCapable = DefaultRadioAccessPermissionsInterconnectCapable.No;
            this.secureCommunicationMode = DefaultRadioAccessPermissionsSecureCommunicationMode.Both;
            this.secureLandMobileStartMode = DefaultRadioAccessPermissionsSecureLandMobileStartMode.Clear;
            this.voiceEnabled = DefaultRadioAccessPermissionsVoiceEnabled.Yes;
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
        public string individualsiteaccessprofileRefUri {
            get {
                return this.individualsiteaccessprofileRefUriField;
            }
            set {
                this.individualsiteaccessprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DefaultRadioAccessPermissionsInterconnectCapable.No)]
        public DefaultRadioAccessPermissionsInterconnectCapable interconnectCapable {
            get {
                return this.interconnectCapableField;
            }
            set {
                this.interconnectCapableField = value;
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
        public string radiousercapabilityprofileRefUri {
            get {
                return this.radiousercapabilityprofileRefUriField;
            }
            set {
                this.radiousercapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DefaultRadioAccessPermissionsSecureCommunicationMode.Both)]
        public DefaultRadioAccessPermissionsSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DefaultRadioAccessPermissionsSecureLandMobileStartMode.Clear)]
        public DefaultRadioAccessPermissionsSecureLandMobileStartMode secureLandMobileStartMode {
            get {
                return this.secureLandMobileStartModeField;
            }
            set {
                this.secureLandMobileStartModeField = value;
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
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DefaultRadioAccessPermissionsVoiceEnabled.Yes)]
        public DefaultRadioAccessPermissionsVoiceEnabled voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
    }
}
