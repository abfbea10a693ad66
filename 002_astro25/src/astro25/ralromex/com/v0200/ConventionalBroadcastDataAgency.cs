namespace astro25.ralromex.com.v0200 {
        using System.Xml.Serialization;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
        public partial class ConventionalBroadcastDataAgency {
            private int bcastDataAgencyIdField;

            private string aliasField;

            private string bcastTimeSensitivityField;

            private string bcastOutboundEncryptionModeField;

            private string timestampField;

            private ulong objectIdField;

            private bool objectIdFieldSpecified;

            private string securitygroupRefUriField;

            private string commonreferencekeyRefUriField;
            
            private ConventionalBroadcastDataIpAddressType[] conventionalbroadcastdataipaddressListField;
            
            public ConventionalBroadcastDataAgency() {
                this.bcastTimeSensitivityField = "Disable";
                this.bcastOutboundEncryptionModeField = "Clear";
            }

            public int bcastDataAgencyId {
                get {
                    return this.bcastDataAgencyIdField;
                }
                set {
                    this.bcastDataAgencyIdField = value;
                }
            }
            
            public string alias {
                get {
                    return this.aliasField;
                }
                set {
                    this.aliasField = value;
                }
            }
            
            public string bcastTimeSensitivity {
                get {
                    return this.bcastTimeSensitivityField;
                }
                set {
                    this.bcastTimeSensitivityField = value;
                }
            }
            
            public string bcastOutboundEncryptionMode {
                get {
                    return this.bcastOutboundEncryptionModeField;
                }
                set {
                    this.bcastOutboundEncryptionModeField = value;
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
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string commonreferencekeyRefUri {
                get {
                    return this.commonreferencekeyRefUriField;
                }
                set {
                    this.commonreferencekeyRefUriField = value;
                }
            }
            
            [System.Xml.Serialization.XmlArrayItemAttribute("conventionalbroadcastdataipaddress", IsNullable=false)]
            public ConventionalBroadcastDataIpAddressType[] conventionalbroadcastdataipaddressList {
                get {
                    return this.conventionalbroadcastdataipaddressListField;
                }
                set {
                    this.conventionalbroadcastdataipaddressListField = value;
                }
            }
        }
}
