namespace astro25.ralromex.com.v0200 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConventionalChannelGroup {
        
        private int conventionalChannelGroupIdField;
        
        private string conventionalChannelGroupAliasField;
        
        private string mdcSignalingChannelGroupField;
        
        private string mdcIdRangeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        public ConventionalChannelGroup() {
            this.mdcSignalingChannelGroupField = "No";
            this.mdcIdRangeField = "Standard";
        }

        public int conventionalChannelGroupId {
            get {
                return this.conventionalChannelGroupIdField;
            }
            set {
                this.conventionalChannelGroupIdField = value;
            }
        }
        
        public string conventionalChannelGroupAlias {
            get {
                return this.conventionalChannelGroupAliasField;
            }
            set {
                this.conventionalChannelGroupAliasField = value;
            }
        }
        
        public string mdcSignalingChannelGroup {
            get {
                return this.mdcSignalingChannelGroupField;
            }
            set {
                this.mdcSignalingChannelGroupField = value;
            }
        }
        
        public string mdcIdRange {
            get {
                return this.mdcIdRangeField;
            }
            set {
                this.mdcIdRangeField = value;
            }
        }
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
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
        
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
    }
}
