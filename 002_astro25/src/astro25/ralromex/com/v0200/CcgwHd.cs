namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class Ccgw_HD {
        
        private int ccgwHdIdField;
        
        private string ccgwHdIpAddressField;
        
        private string numberOfChannelInterfacesField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string conventionalsiteRefUriField;
        
        private string securitygroupRefUriField;
        
        private string[] digitalethernetconvchannelListField;
        
        private CcgwHdChannelInterfaceType[] ccgwhdchannelinterfaceListField;
        
        /// <remarks/>
        public Ccgw_HD() {
            this.numberOfChannelInterfacesField = "0 Channel Interfaces";
        }
        
        /// <remarks/>
        public int ccgwHdId {
            get {
                return this.ccgwHdIdField;
            }
            set {
                this.ccgwHdIdField = value;
            }
        }
        
        /// <remarks/>
        public string ccgwHdIpAddress {
            get {
                return this.ccgwHdIpAddressField;
            }
            set {
                this.ccgwHdIpAddressField = value;
            }
        }
        
        /// <remarks/>
        public string numberOfChannelInterfaces {
            get {
                return this.numberOfChannelInterfacesField;
            }
            set {
                this.numberOfChannelInterfacesField = value;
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
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("digitalethernetconvchannelRefUri", IsNullable=false)]
        public string[] digitalethernetconvchannelList {
            get {
                return this.digitalethernetconvchannelListField;
            }
            set {
                this.digitalethernetconvchannelListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ccgwhdchannelinterface", IsNullable=false)]
        public CcgwHdChannelInterfaceType[] ccgwhdchannelinterfaceList {
            get {
                return this.ccgwhdchannelinterfaceListField;
            }
            set {
                this.ccgwhdchannelinterfaceListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class CcgwHdChannelInterfaceType {
        
        private int interfaceIdField;
        
        private string port1Field;
        
        private string port2Field;
        
        private string port3Field;
        
        private string muteInterfaceField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string digitalconventionalchannelRefUriField;
        
        private string twoportconventionalchannelRefUriField;
        
        private string threeportconventionalchannelRefUriField;
        
        /// <remarks/>
        public CcgwHdChannelInterfaceType() {
            this.muteInterfaceField = "No Mute";
        }
        
        /// <remarks/>
        public int interfaceId {
            get {
                return this.interfaceIdField;
            }
            set {
                this.interfaceIdField = value;
            }
        }
        
        /// <remarks/>
        public string port1 {
            get {
                return this.port1Field;
            }
            set {
                this.port1Field = value;
            }
        }
        
        /// <remarks/>
        public string port2 {
            get {
                return this.port2Field;
            }
            set {
                this.port2Field = value;
            }
        }
        
        /// <remarks/>
        public string port3 {
            get {
                return this.port3Field;
            }
            set {
                this.port3Field = value;
            }
        }
        
        /// <remarks/>
        public string muteInterface {
            get {
                return this.muteInterfaceField;
            }
            set {
                this.muteInterfaceField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string digitalconventionalchannelRefUri {
            get {
                return this.digitalconventionalchannelRefUriField;
            }
            set {
                this.digitalconventionalchannelRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string twoportconventionalchannelRefUri {
            get {
                return this.twoportconventionalchannelRefUriField;
            }
            set {
                this.twoportconventionalchannelRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string threeportconventionalchannelRefUri {
            get {
                return this.threeportconventionalchannelRefUriField;
            }
            set {
                this.threeportconventionalchannelRefUriField = value;
            }
        }
    }
}
