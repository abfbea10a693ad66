namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class GroupType {
        
        private int groupIdField;
        
        private string groupAliasField;
        
        private string groupEnabledField;
        
        private string groupAccessTypeField;
        
        private string subBandRestrictionChanSelAlgorithmField;
        
        public GroupType() {
            this.groupEnabledField = "Yes";
            this.groupAccessTypeField = "FDMA-only";
            this.subBandRestrictionChanSelAlgorithmField = "Static";
        }
        
        /// <remarks/>
        public int groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public string groupAlias {
            get {
                return this.groupAliasField;
            }
            set {
                this.groupAliasField = value;
            }
        }
        
        /// <remarks/>
        public string groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
        }
        
        /// <remarks/>
        public string groupAccessType {
            get {
                return this.groupAccessTypeField;
            }
            set {
                this.groupAccessTypeField = value;
            }
        }
        
        /// <remarks/>
        public string subBandRestrictionChanSelAlgorithm {
            get {
                return this.subBandRestrictionChanSelAlgorithmField;
            }
            set {
                this.subBandRestrictionChanSelAlgorithmField = value;
            }
        }
    }
}
