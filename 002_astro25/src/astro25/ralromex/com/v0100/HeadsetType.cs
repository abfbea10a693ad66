namespace astro25.ralromex.com.v0100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class HeadsetType {
        
        private string headsetAliasField;
        
        private HeadsetTypeHeadsetType headsetTypeField;
        
        public HeadsetType() {
            this.headsetTypeField = HeadsetTypeHeadsetType.Item6Wire;
        }
        
        /// <remarks/>
        public string headsetAlias {
            get {
                return this.headsetAliasField;
            }
            set {
                this.headsetAliasField = value;
            }
        }
        
        /// <remarks/>
        public HeadsetTypeHeadsetType headsetType {
            get {
                return this.headsetTypeField;
            }
            set {
                this.headsetTypeField = value;
            }
        }
    }
}
