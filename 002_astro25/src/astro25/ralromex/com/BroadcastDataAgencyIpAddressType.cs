namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class BroadcastDataAgencyIpAddressType {
        
        private string accesspointnameRefUriField;
        
        private BroadcastDataAgencyIpAddressTypeCoreId coreIdField;
        
        private string ipAddressField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;
        
        public BroadcastDataAgencyIpAddressType() {
            this.coreId = BroadcastDataAgencyIpAddressTypeCoreId.Primary;
        }
        
        public string accesspointnameRefUri {
            get {
                return this.accesspointnameRefUriField;
            }
            set {
                this.accesspointnameRefUriField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(BroadcastDataAgencyIpAddressTypeCoreId.Primary)]
        public BroadcastDataAgencyIpAddressTypeCoreId coreId {
            get {
                return this.coreIdField;
            }
            set {
                this.coreIdField = value;
            }
        }
        
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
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
