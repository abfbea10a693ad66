namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class HeadsetType {
        
        private string headsetAliasField;
        
        private HeadsetTypeHeadsetType headsetTypeField;

        public HeadsetType() {
            this.headsetType = HeadsetTypeHeadsetType.Item6Wire;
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
        [System.ComponentModel.DefaultValueAttribute(HeadsetTypeHeadsetType.Item6Wire)]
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
