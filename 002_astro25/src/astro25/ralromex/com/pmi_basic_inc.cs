namespace astro25.ralromex.com
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class Zone {
        
        private string timestampField;
        
        private string rngIpAddressField;
        
        private int zoneIdField;
        
        private string zoneAliasField;
        
        private string securitygroupRefUriField;
        
        private ZoneDsrDataCapability dsrDataCapabilityField;
        
        private ZoneDsrVoiceMobilityCapability dsrVoiceMobilityCapabilityField;
        
        private ZoneMgegVocoderType mgegVocoderTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public Zone() {
            this.dsrDataCapabilityField = ZoneDsrDataCapability.Disable;
            this.dsrVoiceMobilityCapabilityField = ZoneDsrVoiceMobilityCapability.Disable;
            this.mgegVocoderTypeField = ZoneMgegVocoderType.IMBE;
        }
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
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
        
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ZoneDsrDataCapability.Disable)]
        public ZoneDsrDataCapability dsrDataCapability {
            get {
                return this.dsrDataCapabilityField;
            }
            set {
                this.dsrDataCapabilityField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ZoneDsrVoiceMobilityCapability.Disable)]
        public ZoneDsrVoiceMobilityCapability dsrVoiceMobilityCapability {
            get {
                return this.dsrVoiceMobilityCapabilityField;
            }
            set {
                this.dsrVoiceMobilityCapabilityField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ZoneMgegVocoderType.IMBE)]
        public ZoneMgegVocoderType mgegVocoderType {
            get {
                return this.mgegVocoderTypeField;
            }
            set {
                this.mgegVocoderTypeField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ZoneList {
        
        private Zone[] zoneField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Zone")]
        public Zone[] Zone {
            get {
                return this.zoneField;
            }
            set {
                this.zoneField = value;
            }
        }
        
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
    }
}
