namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class VpmInstantRecallRecorderType {
        
        private string aliasField;
        
        private int irrModConnIdField;
        
        private bool irrModConnIdFieldSpecified;
        
        private double audioOutputGainField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public VpmInstantRecallRecorderType() {
            this.audioOutputGainField = 12D;
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public int irrModConnId {
            get {
                return this.irrModConnIdField;
            }
            set {
                this.irrModConnIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool irrModConnIdSpecified {
            get {
                return this.irrModConnIdFieldSpecified;
            }
            set {
                this.irrModConnIdFieldSpecified = value;
            }
        }
        
        public double audioOutputGain {
            get {
                return this.audioOutputGainField;
            }
            set {
                this.audioOutputGainField = value;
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
