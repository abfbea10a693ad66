namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class Ccgw {
        
        private string ccgwconventionalsiteRefUriField;
        
        private int ccgwIdField;
        
        private string ccgwIpAddressField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public string ccgwconventionalsiteRefUri {
            get {
                return this.ccgwconventionalsiteRefUriField;
            }
            set {
                this.ccgwconventionalsiteRefUriField = value;
            }
        }
        
        public int ccgwId {
            get {
                return this.ccgwIdField;
            }
            set {
                this.ccgwIdField = value;
            }
        }
        
        public string ccgwIpAddress {
            get {
                return this.ccgwIpAddressField;
            }
            set {
                this.ccgwIpAddressField = value;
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
}
