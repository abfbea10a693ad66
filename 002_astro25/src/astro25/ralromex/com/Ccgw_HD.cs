namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class Ccgw_HD {
        
        private CcgwHdChannelInterfaceType[] ccgwhdchannelinterfaceListField;
        
        private int ccgwHdIdField;
        
        private string ccgwHdIpAddressField;
        
        private string conventionalsiteRefUriField;
        
        private string[] digitalethernetconvchannelListField;
        
        private Ccgw_HDNumberOfChannelInterfaces numberOfChannelInterfacesField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public Ccgw_HD() {
            this.numberOfChannelInterfaces = Ccgw_HDNumberOfChannelInterfaces.Item0ChannelInterfaces;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ccgwhdchannelinterface", IsNullable=false)]
        public CcgwHdChannelInterfaceType[] ccgwhdchannelinterfaceList {
            get {
                return this.ccgwhdchannelinterfaceListField;
            }
            set {
                this.ccgwhdchannelinterfaceListField = value;
            }
        }
        
        public int ccgwHdId {
            get {
                return this.ccgwHdIdField;
            }
            set {
                this.ccgwHdIdField = value;
            }
        }
        
        public string ccgwHdIpAddress {
            get {
                return this.ccgwHdIpAddressField;
            }
            set {
                this.ccgwHdIpAddressField = value;
            }
        }
        
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("digitalethernetconvchannelRefUri", IsNullable=false)]
        public string[] digitalethernetconvchannelList {
            get {
                return this.digitalethernetconvchannelListField;
            }
            set {
                this.digitalethernetconvchannelListField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(Ccgw_HDNumberOfChannelInterfaces.Item0ChannelInterfaces)]
        public Ccgw_HDNumberOfChannelInterfaces numberOfChannelInterfaces {
            get {
                return this.numberOfChannelInterfacesField;
            }
            set {
                this.numberOfChannelInterfacesField = value;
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
