namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class HeadsetType {
        
        private string headsetAliasField;
        
        private string headsetTypeField;
        
        public HeadsetType() {
            this.headsetTypeField = "6-Wire";
        }
        
        public string headsetAlias {
            get {
                return this.headsetAliasField;
            }
            set {
                this.headsetAliasField = value;
            }
        }
        
        public string headsetType {
            get {
                return this.headsetTypeField;
            }
            set {
                this.headsetTypeField = value;
            }
        }
    }
}
