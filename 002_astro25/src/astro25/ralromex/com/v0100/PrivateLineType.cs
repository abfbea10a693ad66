namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class PrivateLineType {
        
        private int privateLineIdField;

        private bool privateLineIdFieldSpecified;
        
        private string privateLineAliasField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        public int privateLineId {
            get {
                return this.privateLineIdField;
            }
            set {
                this.privateLineIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateLineIdSpecified {
            get {
                return this.privateLineIdFieldSpecified;
            }
            set {
                this.privateLineIdFieldSpecified = value;
            }
        }
        
        public string privateLineAlias {
            get {
                return this.privateLineAliasField;
            }
            set {
                this.privateLineAliasField = value;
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
