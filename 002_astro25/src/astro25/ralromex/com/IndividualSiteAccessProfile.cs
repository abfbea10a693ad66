namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class IndividualSiteAccessProfile {
        
        private IndividualSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSitesField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string[] rftrunkingsiteListField;
        
        private string securitygroupRefUriField;
        
        private string siteAccessProfileAliasField;
        
        private int siteAccessProfileIdField;
        
        private string timestampField;

        public IndividualSiteAccessProfile() {
            this.includeOrExcludeSites = IndividualSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(IndividualSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites)]
        public IndividualSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSites {
            get {
                return this.includeOrExcludeSitesField;
            }
            set {
                this.includeOrExcludeSitesField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("rftrunkingsiteRefUri", IsNullable=false)]
        public string[] rftrunkingsiteList {
            get {
                return this.rftrunkingsiteListField;
            }
            set {
                this.rftrunkingsiteListField = value;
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
        public string siteAccessProfileAlias {
            get {
                return this.siteAccessProfileAliasField;
            }
            set {
                this.siteAccessProfileAliasField = value;
            }
        }
        
        /// <remarks/>
        public int siteAccessProfileId {
            get {
                return this.siteAccessProfileIdField;
            }
            set {
                this.siteAccessProfileIdField = value;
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
    }
}
