namespace astro25.ralromex.com {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class InterconnectUserProfile {
        
        private InterconnectUserProfileCallRoutingMode callRoutingModeField;
        
        private InterconnectUserProfileExclusionClassNumber exclusionClassNumberField;
        
        private int inteconnectPriorityLevelField;
        
        private string interconnectsubsystemRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string profileAliasField;
        
        private int profileIdField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public InterconnectUserProfile() {
            this.callRoutingMode = InterconnectUserProfileCallRoutingMode.LocalInterconnectOnly;
            this.exclusionClassNumber = InterconnectUserProfileExclusionClassNumber.None;
            this.inteconnectPriorityLevel = 10;
        }
        
        [System.ComponentModel.DefaultValueAttribute(InterconnectUserProfileCallRoutingMode.LocalInterconnectOnly)]
        public InterconnectUserProfileCallRoutingMode callRoutingMode {
            get {
                return this.callRoutingModeField;
            }
            set {
                this.callRoutingModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(InterconnectUserProfileExclusionClassNumber.None)]
        public InterconnectUserProfileExclusionClassNumber exclusionClassNumber {
            get {
                return this.exclusionClassNumberField;
            }
            set {
                this.exclusionClassNumberField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int inteconnectPriorityLevel {
            get {
                return this.inteconnectPriorityLevelField;
            }
            set {
                this.inteconnectPriorityLevelField = value;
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
        
        public string profileAlias {
            get {
                return this.profileAliasField;
            }
            set {
                this.profileAliasField = value;
            }
        }
        
        public int profileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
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
}
