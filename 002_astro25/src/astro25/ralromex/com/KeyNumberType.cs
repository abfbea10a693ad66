namespace astro25.ralromex.com {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class KeyNumberType {
        
        private string keyAliasField;
        
        private int keyRefIdField;
        
        private bool keyRefIdFieldSpecified;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public string keyAlias {
            get {
                return this.keyAliasField;
            }
            set {
                this.keyAliasField = value;
            }
        }
        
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
