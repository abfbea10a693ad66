namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class BroadcastDataAgency {
        
        private string aliasField;
        
        private string userDataTypeField;
        
        private string timestampField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private TrunkingSubscriberType trunkingsubscriberField;
        
        private string securitygroupRefUriField;
        
        private BroadcastDataAgencyIpAddressType[] broadcastdataagencyipaddressListField;
        
        public BroadcastDataAgency() {
            this.userDataTypeField = "IVD";
        }
        
        /// <remarks/>
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public string userDataType {
            get {
                return this.userDataTypeField;
            }
            set {
                this.userDataTypeField = value;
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
        public TrunkingSubscriberType trunkingsubscriber {
            get {
                return this.trunkingsubscriberField;
            }
            set {
                this.trunkingsubscriberField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("broadcastdataagencyipaddress", IsNullable=false)]
        public BroadcastDataAgencyIpAddressType[] broadcastdataagencyipaddressList {
            get {
                return this.broadcastdataagencyipaddressListField;
            }
            set {
                this.broadcastdataagencyipaddressListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class TrunkingSubscriberType {
        
        private int subscriberUnitIdField;
        
        private string trunkSubscriberTypeField;
        
        public TrunkingSubscriberType() {
            this.trunkSubscriberTypeField = "IVD Radio";
        }
        
        /// <remarks/>
        public int subscriberUnitId {
            get {
                return this.subscriberUnitIdField;
            }
            set {
                this.subscriberUnitIdField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("IVD Radio")]
        public string trunkSubscriberType {
            get {
                return this.trunkSubscriberTypeField;
            }
            set {
                this.trunkSubscriberTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class BroadcastDataAgencyIpAddressType {
        
        private string coreIdField;
        
        private string ipAddressField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;
        
        private string accesspointnameRefUriField;
        
        public BroadcastDataAgencyIpAddressType() {
            this.coreIdField = "Primary";
        }
        
        /// <remarks/>
        public string coreId {
            get {
                return this.coreIdField;
            }
            set {
                this.coreIdField = value;
            }
        }
        
        /// <remarks/>
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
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
        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string accesspointnameRefUri {
            get {
                return this.accesspointnameRefUriField;
            }
            set {
                this.accesspointnameRefUriField = value;
            }
        }
    }
}
