namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class KeyNumberType {
        
        private int keyRefIdField;

        private bool keyRefIdFieldSpecified;
        
        private string keyAliasField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        public int keyRefId {
            get {
                return this.keyRefIdField;
            }
            set {
                this.keyRefIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool keyRefIdSpecified {
            get {
                return this.keyRefIdFieldSpecified;
            }
            set {
                this.keyRefIdFieldSpecified = value;
            }
        }
        
        public string keyAlias {
            get {
                return this.keyAliasField;
            }
            set {
                this.keyAliasField = value;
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
    }
}
