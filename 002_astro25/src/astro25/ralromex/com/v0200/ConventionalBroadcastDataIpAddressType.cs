namespace astro25.ralromex.com.v0200 {
        using System.Xml.Serialization;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
        public partial class ConventionalBroadcastDataIpAddressType {
            
            private string ipAddressField;
            
            private ulong objectIdField;
            
            private bool objectIdFieldSpecified;
            
            private string zoneRefUriField;
            
            private string accesspointnameRefUriField;
            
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
