namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PrivateLineType {
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string privateLineAliasField;
        
        private int privateLineIdField;
        
        private bool privateLineIdFieldSpecified;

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

        public string privateLineAlias {
            get {
                return this.privateLineAliasField;
            }
            set {
                this.privateLineAliasField = value;
            }
        }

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
    }
}
