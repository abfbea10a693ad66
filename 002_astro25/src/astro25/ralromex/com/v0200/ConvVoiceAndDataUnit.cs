namespace astro25.ralromex.com.v0200 {
        using System.Xml.Serialization;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
        public partial class ConvVoiceAndDataUnit {
            private int conventionalUnitIdField;

            private string conventionalUnitAliasField;

            private string registrationTypeField;

            private string scanField;

            private string icmpNotificationsField;

            private string ipTypeField;

            private string staticIpAddressField;

            private string inboundEncryptionModeField;

            private string outboundEncryptionModeField;

            private string otarField;

            private string timestampField;

            private ulong objectIdField;

            private bool objectIdFieldSpecified;

            private string conventionalchannelgroupRefUriField;

            private string securitygroupRefUriField;

            private string statussetRefUriField;

            private string messagesetRefUriField;

            private string conventionalchannelRefUriField;

            private string accesspointnameRefUriField;

            private string commonreferencekeyRefUriField;

            private string keymanagementfacilityRefUriField;

            public ConvVoiceAndDataUnit() {
                this.registrationTypeField = "Dynamic";
                this.scanField = "Disable";
                this.icmpNotificationsField = "Disable";
                this.ipTypeField = "Dynamic";
                this.staticIpAddressField = "0.0.0.0";
                this.inboundEncryptionModeField = "Clear";
                this.outboundEncryptionModeField = "Clear";
                this.otarField = "Enable";
            }

            public int conventionalUnitId {
                get {
                    return this.conventionalUnitIdField;
                }
                set {
                    this.conventionalUnitIdField = value;
                }
            }

            public string conventionalUnitAlias {
                get {
                    return this.conventionalUnitAliasField;
                }
                set {
                    this.conventionalUnitAliasField = value;
                }
            }

            public string registrationType {
                get {
                    return this.registrationTypeField;
                }
                set {
                    this.registrationTypeField = value;
                }
            }

            public string scan {
                get {
                    return this.scanField;
                }
                set {
                    this.scanField = value;
                }
            }

            public string icmpNotifications {
                get {
                    return this.icmpNotificationsField;
                }
                set {
                    this.icmpNotificationsField = value;
                }
            }

            public string ipType {
                get {
                    return this.ipTypeField;
                }
                set {
                    this.ipTypeField = value;
                }
            }

            public string staticIpAddress {
                get {
                    return this.staticIpAddressField;
                }
                set {
                    this.staticIpAddressField = value;
                }
            }

            public string inboundEncryptionMode {
                get {
                    return this.inboundEncryptionModeField;
                }
                set {
                    this.inboundEncryptionModeField = value;
                }
            }

            public string outboundEncryptionMode {
                get {
                    return this.outboundEncryptionModeField;
                }
                set {
                    this.outboundEncryptionModeField = value;
                }
            }

            public string otar {
                get {
                    return this.otarField;
                }
                set {
                    this.otarField = value;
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

            public string conventionalchannelgroupRefUri {
                get {
                    return this.conventionalchannelgroupRefUriField;
                }
                set {
                    this.conventionalchannelgroupRefUriField = value;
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

            public string statussetRefUri {
                get {
                    return this.statussetRefUriField;
                }
                set {
                    this.statussetRefUriField = value;
                }
            }

            public string messagesetRefUri {
                get {
                    return this.messagesetRefUriField;
                }
                set {
                    this.messagesetRefUriField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string conventionalchannelRefUri {
                get {
                    return this.conventionalchannelRefUriField;
                }
                set {
                    this.conventionalchannelRefUriField = value;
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

            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string commonreferencekeyRefUri {
                get {
                    return this.commonreferencekeyRefUriField;
                }
                set {
                    this.commonreferencekeyRefUriField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
            public string keymanagementfacilityRefUri {
                get {
                    return this.keymanagementfacilityRefUriField;
                }
                set {
                    this.keymanagementfacilityRefUriField = value;
                }
            }
        }
}
