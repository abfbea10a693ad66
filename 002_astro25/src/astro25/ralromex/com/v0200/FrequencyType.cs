namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class FrequencyType {
        
        private int frequencyIdField;
        
        private bool frequencyIdFieldSpecified;
        
        private string frequencyAliasField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        /// <remarks/>
        public int frequencyId {
            get {
                return this.frequencyIdField;
            }
            set {
                this.frequencyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frequencyIdSpecified {
            get {
                return this.frequencyIdFieldSpecified;
            }
            set {
                this.frequencyIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string frequencyAlias {
            get {
                return this.frequencyAliasField;
            }
            set {
                this.frequencyAliasField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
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
