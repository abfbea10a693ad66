namespace astro25.ralromex.com.v0200 {
        using System.Xml.Serialization;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
        public partial class ConvConsoleUnit {
            private System.Nullable<int> internalUnitIdField;

            private bool internalUnitIdFieldSpecified;

            private string internalUnitIdAsHexField;

            private string conventionalUnitAliasField;

            private string timestampField;

            private ulong objectIdField;

            private bool objectIdFieldSpecified;

            private string conventionalchannelgroupRefUriField;

            private string securitygroupRefUriField;

            private string consoleplatformRefUriField;

            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> internalUnitId {
                get {
                    return this.internalUnitIdField;
                }
                set {
                    this.internalUnitIdField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool internalUnitIdSpecified {
                get {
                    return this.internalUnitIdFieldSpecified;
                }
                set {
                    this.internalUnitIdFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string internalUnitIdAsHex {
                get {
                    return this.internalUnitIdAsHexField;
                }
                set {
                    this.internalUnitIdAsHexField = value;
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
            
            public string consoleplatformRefUri {
                get {
                    return this.consoleplatformRefUriField;
                }
                set {
                    this.consoleplatformRefUriField = value;
                }
            }
        }
}
