namespace astro25.ralromex.com.v0100 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignSystem {
        private string foreignWacnIdField;
        
        private string foreignSystemIdField;
        
        private string foreignSystemAliasField;
        
        private ForeignSystemVoiceEnabled voiceEnabledField;
        
        private ForeignSystemDispatchEnabled dispatchEnabledField;
        
        private int dispatchPriorityLevelField;
        
        private ForeignSystemAccessType accessTypeField;
        
        private ForeignSystemGroupEnabled groupEnabledField;
        
        private ForeignSystemSbrChanSelection sbrChanSelectionField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string individualsiteaccessprofileRefUriField;
        
        private string foreigngroupcapabilityprofileRefUriField;
        
        private string foreigngroupsiteaccessprofileRefUriField;
        
        public ForeignSystem() {
            this.voiceEnabledField = ForeignSystemVoiceEnabled.Yes;
            this.dispatchEnabledField = ForeignSystemDispatchEnabled.Yes;
            this.dispatchPriorityLevelField = 10;
            this.accessTypeField = ForeignSystemAccessType.FDMAOnly;
            this.groupEnabledField = ForeignSystemGroupEnabled.Yes;
            this.sbrChanSelectionField = ForeignSystemSbrChanSelection.Static;
        }
        
        /// <remarks/>
        public string foreignWacnId {
            get {
                return this.foreignWacnIdField;
            }
            set {
                this.foreignWacnIdField = value;
            }
        }
        
        /// <remarks/>
        public string foreignSystemId {
            get {
                return this.foreignSystemIdField;
            }
            set {
                this.foreignSystemIdField = value;
            }
        }
        
        /// <remarks/>
        public string foreignSystemAlias {
            get {
                return this.foreignSystemAliasField;
            }
            set {
                this.foreignSystemAliasField = value;
            }
        }
        
        /// <remarks/>
        public ForeignSystemVoiceEnabled voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
        
        /// <remarks/>
        public ForeignSystemDispatchEnabled dispatchEnabled {
            get {
                return this.dispatchEnabledField;
            }
            set {
                this.dispatchEnabledField = value;
            }
        }
        
        /// <remarks/>
        public int dispatchPriorityLevel {
            get {
                return this.dispatchPriorityLevelField;
            }
            set {
                this.dispatchPriorityLevelField = value;
            }
        }
        
        /// <remarks/>
        public ForeignSystemAccessType accessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
            }
        }
        
        /// <remarks/>
        public ForeignSystemGroupEnabled groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
        }
        
        /// <remarks/>
        public ForeignSystemSbrChanSelection sbrChanSelection {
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
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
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
    }
}
