namespace astro25.ralromex.com {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class KeyManagementFacility {
        
        private int kmfIdField;
        
        private string kmfNetworkAddressField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private int otekTcpPortField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public KeyManagementFacility() {
            this.otekTcpPort = 64416;
        }
        
        public int kmfId {
            get {
                return this.kmfIdField;
            }
            set {
                this.kmfIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string kmfNetworkAddress {
            get {
                return this.kmfNetworkAddressField;
            }
            set {
                this.kmfNetworkAddressField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(64416)]
        public int otekTcpPort {
            get {
                return this.otekTcpPortField;
            }
            set {
                this.otekTcpPortField = value;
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
