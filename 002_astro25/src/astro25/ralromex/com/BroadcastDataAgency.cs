namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class BroadcastDataAgency {
        
        private string aliasField;
        
        private BroadcastDataAgencyIpAddressType[] broadcastdataagencyipaddressListField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private TrunkingSubscriberType trunkingsubscriberField;
        
        private BroadcastDataAgencyUserDataType userDataTypeField;
        
        public BroadcastDataAgency() {
            this.userDataType = BroadcastDataAgencyUserDataType.IVD;
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("broadcastdataagencyipaddress")]
        public BroadcastDataAgencyIpAddressType[] broadcastdataagencyipaddressList {
            get {
                return this.broadcastdataagencyipaddressListField;
            }
            set {
                this.broadcastdataagencyipaddressListField = value;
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
        
        public TrunkingSubscriberType trunkingsubscriber {
            get {
                return this.trunkingsubscriberField;
            }
            set {
                this.trunkingsubscriberField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(BroadcastDataAgencyUserDataType.IVD)]
        public BroadcastDataAgencyUserDataType userDataType {
            get {
                return this.userDataTypeField;
            }
            set {
                this.userDataTypeField = value;
            }
        }
    }
}
