namespace astro25.ralromex.com.v0100 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupSiteAccessProfile {
        private int forGrpSitAccProfIdField;
        
        private string forGrpSiteAccProfAliasField;
        
        private ForeignGroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSitesField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string[] validtrunkingsiteListField;
        
        public ForeignGroupSiteAccessProfile() {
            this.includeOrExcludeSitesField = ForeignGroupSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites;
        }
        
        /// <remarks/>
        public int forGrpSitAccProfId {
            get {
                return this.forGrpSitAccProfIdField;
            }
            set {
                this.forGrpSitAccProfIdField = value;
            }
        }
        
        /// <remarks/>
        public string forGrpSiteAccProfAlias {
            get {
                return this.forGrpSiteAccProfAliasField;
            }
            set {
                this.forGrpSiteAccProfAliasField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSites {
            get {
                return this.includeOrExcludeSitesField;
            }
            set {
                this.includeOrExcludeSitesField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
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
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("validtrunkingsiteRefUri", IsNullable=false)]
        public string[] validtrunkingsiteList {
            get {
                return this.validtrunkingsiteListField;
            }
            set {
                this.validtrunkingsiteListField = value;
            }
        }
    }
}
