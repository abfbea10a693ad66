namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class CcgwHdChannelInterfaceType {

        private int interfaceIdField;

        private string port1Field;

        private string port2Field;

        private string port3Field;

        private CcgwHdChannelInterfaceTypeMuteInterface muteInterfaceField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string digitalconventionalchannelRefUriField;

        private string twoportconventionalchannelRefUriField;

        private string threeportconventionalchannelRefUriField;

        public CcgwHdChannelInterfaceType() {
            this.muteInterfaceField = CcgwHdChannelInterfaceTypeMuteInterface.NoMute;
        }

        public int interfaceId {
            get {
                return this.interfaceIdField;
            }
            set {
                this.interfaceIdField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string digitalconventionalchannelRefUri {
            get {
                return this.digitalconventionalchannelRefUriField;
            }
            set {
                this.digitalconventionalchannelRefUriField = value;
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
