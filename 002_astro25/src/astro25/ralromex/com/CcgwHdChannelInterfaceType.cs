namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class CcgwHdChannelInterfaceType {
        
        private string digitalconventionalchannelRefUriField;
        
        private int interfaceIdField;
        
        private CcgwHdChannelInterfaceTypeMuteInterface muteInterfaceField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string port1Field;
        
        private string port2Field;
        
        private string port3Field;
        
        private string threeportconventionalchannelRefUriField;
        
        private string twoportconventionalchannelRefUriField;
        
        public CcgwHdChannelInterfaceType() {
            this.muteInterface = CcgwHdChannelInterfaceTypeMuteInterface.NoMute;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string digitalconventionalchannelRefUri {
            get {
                return this.digitalconventionalchannelRefUriField;
            }
            set {
                this.digitalconventionalchannelRefUriField = value;
            }
        }
        
        public int interfaceId {
            get {
                return this.interfaceIdField;
            }
            set {
                this.interfaceIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CcgwHdChannelInterfaceTypeMuteInterface.NoMute)]
        public CcgwHdChannelInterfaceTypeMuteInterface muteInterface {
            get {
                return this.muteInterfaceField;
            }
            set {
                this.muteInterfaceField = value;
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
        
        public string port1 {
            get {
                return this.port1Field;
            }
            set {
                this.port1Field = value;
            }
        }
        
        public string port2 {
            get {
                return this.port2Field;
            }
            set {
                this.port2Field = value;
            }
        }
        
        public string port3 {
            get {
                return this.port3Field;
            }
            set {
                this.port3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string threeportconventionalchannelRefUri {
            get {
                return this.threeportconventionalchannelRefUriField;
            }
            set {
                this.threeportconventionalchannelRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string twoportconventionalchannelRefUri {
            get {
                return this.twoportconventionalchannelRefUriField;
            }
            set {
                this.twoportconventionalchannelRefUriField = value;
            }
        }
    }
}
