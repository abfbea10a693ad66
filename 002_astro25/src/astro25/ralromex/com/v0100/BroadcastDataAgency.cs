namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class BroadcastDataAgency {
        
        private string aliasField;

        private BroadcastDataAgencyUserDataType userDataTypeField;
        
        private string timestampField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private TrunkingSubscriberType trunkingsubscriberField;

        private string securitygroupRefUriField;

        private BroadcastDataAgencyIpAddressType[] broadcastdataagencyipaddressListField;
        
        public BroadcastDataAgency() {
            this.userDataTypeField = BroadcastDataAgencyUserDataType.IVD;
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public BroadcastDataAgencyUserDataType userDataType {
            get {
                return this.userDataTypeField;
            }
            set {
                this.userDataTypeField = value;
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
        
        public TrunkingSubscriberType trunkingsubscriber {
            get {
                return this.trunkingsubscriberField;
            }
            set {
                this.trunkingsubscriberField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class TrunkingSubscriberType {
        
        private int subscriberUnitIdField;
        
        private TrunkingSubscriberTypeTrunkSubscriberType trunkSubscriberTypeField;
        
        public TrunkingSubscriberType() {
            this.trunkSubscriberTypeField = TrunkingSubscriberTypeTrunkSubscriberType.IVDRadio;
        }
        
        public int subscriberUnitId {
            get {
                return this.subscriberUnitIdField;
            }
            set {
                this.subscriberUnitIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(TrunkingSubscriberTypeTrunkSubscriberType.IVDRadio)]
        public TrunkingSubscriberTypeTrunkSubscriberType trunkSubscriberType {
            get {
                return this.trunkSubscriberTypeField;
            }
            set {
                this.trunkSubscriberTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class BroadcastDataAgencyIpAddressType {
        
        private BroadcastDataAgencyIpAddressTypeCoreId coreIdField;
        
        private string ipAddressField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;

        private string accesspointnameRefUriField;
        
        public BroadcastDataAgencyIpAddressType() {
            this.coreIdField = BroadcastDataAgencyIpAddressTypeCoreId.Primary;
        }
        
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
