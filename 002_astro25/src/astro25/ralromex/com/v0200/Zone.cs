namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class Zone {
        
        private int zoneIdField;
        
        private string zoneAliasField;
        
        private string mgegVocoderTypeField;
        
        private string rngIpAddressField;
        
        private string dsrVoiceMobilityCapabilityField;
        
        private string dsrDataCapabilityField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        public Zone() {
            this.mgegVocoderTypeField = "IMBE";
            this.dsrVoiceMobilityCapabilityField = "Disable";
            this.dsrDataCapabilityField = "Disable";
        }
        
        public int zoneId {
            get {
                return this.zoneIdField;
            }
            set {
                this.zoneIdField = value;
            }
        }
        
        public string zoneAlias {
            get {
                return this.zoneAliasField;
            }
            set {
                this.zoneAliasField = value;
            }
        }
        
        public string mgegVocoderType {
            get {
                return this.mgegVocoderTypeField;
            }
            set {
                this.mgegVocoderTypeField = value;
            }
        }
        
        public string rngIpAddress {
            get {
                return this.rngIpAddressField;
            }
            set {
                this.rngIpAddressField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("Disable")]
        public string dsrVoiceMobilityCapability {
            get {
                return this.dsrVoiceMobilityCapabilityField;
            }
            set {
                this.dsrVoiceMobilityCapabilityField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("Disable")]
        public string dsrDataCapability {
            get {
                return this.dsrDataCapabilityField;
            }
            set {
                this.dsrDataCapabilityField = value;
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
