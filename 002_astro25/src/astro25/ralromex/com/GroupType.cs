namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class GroupType {
        
        private GroupTypeGroupAccessType groupAccessTypeField;
        
        private string groupAliasField;
        
        private GroupTypeGroupEnabled groupEnabledField;
        
        private int groupIdField;
        
        private GroupTypeSubBandRestrictionChanSelAlgorithm subBandRestrictionChanSelAlgorithmField;
    
        public GroupType() {
            this.groupAccessType = GroupTypeGroupAccessType.FDMAonly;
            this.groupEnabled = GroupTypeGroupEnabled.Yes;
            this.subBandRestrictionChanSelAlgorithm = GroupTypeSubBandRestrictionChanSelAlgorithm.Static;
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupTypeGroupAccessType.FDMAonly)]
        public GroupTypeGroupAccessType groupAccessType {
            get {
                return this.groupAccessTypeField;
            }
            set {
                this.groupAccessTypeField = value;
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
        [System.ComponentModel.DefaultValueAttribute(GroupTypeGroupEnabled.Yes)]
        public GroupTypeGroupEnabled groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute(GroupTypeSubBandRestrictionChanSelAlgorithm.Static)]
        public GroupTypeSubBandRestrictionChanSelAlgorithm subBandRestrictionChanSelAlgorithm {
            get {
                return this.subBandRestrictionChanSelAlgorithmField;
            }
            set {
                this.subBandRestrictionChanSelAlgorithmField = value;
            }
        }
    }
}
