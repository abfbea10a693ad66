namespace astro25.ralromex.com {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class InterconnectSubsystem {
        
        private string interconnectSubsystemAliasField;
        
        private System.Nullable<int> numberOfDidDigitsField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private string zoneRefUriField;
        
        public InterconnectSubsystem() {
            this.numberOfDidDigits = ((int)(2));
        }
        
        public string interconnectSubsystemAlias {
            get {
                return this.interconnectSubsystemAliasField;
            }
            set {
                this.interconnectSubsystemAliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(2)]
        public System.Nullable<int> numberOfDidDigits {
            get {
                return this.numberOfDidDigitsField;
            }
            set {
                this.numberOfDidDigitsField = value;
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
        
        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
            }
        }
    }
}
