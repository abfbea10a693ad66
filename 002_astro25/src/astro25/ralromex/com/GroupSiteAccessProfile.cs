namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class GroupSiteAccessProfile {
        
        private string[] criticaltrunkingsiteListField;
        
        private GroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSitesField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string[] requestedtrunkingsiteListField;
        
        private string securitygroupRefUriField;
        
        private string siteAccessProfileAliasField;
        
        private int siteAccessProfileIdField;
        
        private string timestampField;
        
        private string[] validtrunkingsiteListField;

        public GroupSiteAccessProfile() {
            this.includeOrExcludeSites = GroupSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("criticaltrunkingsiteRefUri", IsNullable=false)]
        public string[] criticaltrunkingsiteList {
            get {
                return this.criticaltrunkingsiteListField;
            }
            set {
                this.criticaltrunkingsiteListField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites)]
        public GroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSites {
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
        [System.Xml.Serialization.XmlArrayItemAttribute("requestedtrunkingsiteRefUri", IsNullable=false)]
        public string[] requestedtrunkingsiteList {
            get {
                return this.requestedtrunkingsiteListField;
            }
            set {
                this.requestedtrunkingsiteListField = value;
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
