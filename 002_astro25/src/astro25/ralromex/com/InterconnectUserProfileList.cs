namespace astro25.ralromex.com {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class InterconnectUserProfileList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private InterconnectUserProfile[] interconnectUserProfileField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("InterconnectUserProfile")]
        public InterconnectUserProfile[] InterconnectUserProfile {
            get {
                return this.interconnectUserProfileField;
            }
            set {
                this.interconnectUserProfileField = value;
            }
        }
    }
}
