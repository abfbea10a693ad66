namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RemoteSiteType {
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string rsiteAliasField;
        
        private int rsiteIdField;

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
        public string rsiteAlias {
            get {
                return this.rsiteAliasField;
            }
            set {
                this.rsiteAliasField = value;
            }
        }

        public int rsiteId {
            get {
                return this.rsiteIdField;
            }
            set {
                this.rsiteIdField = value;
            }
        }
    }
}
