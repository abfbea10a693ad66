namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class Ccgw {
        
        private int ccgwIdField;
        
        private string ccgwIpAddressField;
        
        private string timestampField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private string ccgwconventionalsiteRefUriField;
        
        private string securitygroupRefUriField;
        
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
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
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
        
        public string ccgwconventionalsiteRefUri {
            get {
                return this.ccgwconventionalsiteRefUriField;
            }
            set {
                this.ccgwconventionalsiteRefUriField = value;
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
    }
}
