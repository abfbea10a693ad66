namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class Ccgw_HD {
        private int ccgwHdIdField;

        private string ccgwHdIpAddressField;

        private Ccgw_HDNumberOfChannelInterfaces numberOfChannelInterfacesField;

        private string timestampField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string conventionalsiteRefUriField;

        private string securitygroupRefUriField;

        private string[] digitalethernetconvchannelListField;

        private CcgwHdChannelInterfaceType[] ccgwhdchannelinterfaceListField;

        public Ccgw_HD() {
            this.numberOfChannelInterfacesField = Ccgw_HDNumberOfChannelInterfaces.Item0ChannelInterfaces;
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

        public Ccgw_HDNumberOfChannelInterfaces numberOfChannelInterfaces {
            get {
                return this.numberOfChannelInterfacesField;
            }
            set {
                this.numberOfChannelInterfacesField = value;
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

        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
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

        [System.Xml.Serialization.XmlArrayItemAttribute("digitalethernetconvchannelRefUri", IsNullable=false)]
        public string[] digitalethernetconvchannelList {
            get {
                return this.digitalethernetconvchannelListField;
            }
            set {
                this.digitalethernetconvchannelListField = value;
            }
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
    }
}
