namespace astro25.ralromex.com.v0200 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConventionalSite {
        
        private int conventionalSiteIdField;
        
        private string siteAliasField;
        
        private string siteTypeField;
        
        private string colocatedSiteTypeField;
        
        private int jitterBufferingAgeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;
        
        private string securitygroupRefUriField;
        
        private string consolesiteRefUriField;
        
        private string repeatersiteRefUriField;
        
        private string remotesiteRefUriField;
        
        private string c_sublocationRefUriField;
        
        public ConventionalSite() {
            this.siteTypeField = "Combination-HD (GGM 8000)";
            this.colocatedSiteTypeField = "Console Site";
            this.jitterBufferingAgeField = 40;
        }

        public int conventionalSiteId {
            get {
                return this.conventionalSiteIdField;
            }
            set {
                this.conventionalSiteIdField = value;
            }
        }
        
        public string siteAlias {
            get {
                return this.siteAliasField;
            }
            set {
                this.siteAliasField = value;
            }
        }
        
        public string siteType {
            get {
                return this.siteTypeField;
            }
            set {
                this.siteTypeField = value;
            }
        }
        
        public string colocatedSiteType {
            get {
                return this.colocatedSiteTypeField;
            }
            set {
                this.colocatedSiteTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(40)]
        public int jitterBufferingAge {
            get {
                return this.jitterBufferingAgeField;
            }
            set {
                this.jitterBufferingAgeField = value;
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
        
        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consolesiteRefUri {
            get {
                return this.consolesiteRefUriField;
            }
            set {
                this.consolesiteRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string repeatersiteRefUri {
            get {
                return this.repeatersiteRefUriField;
            }
            set {
                this.repeatersiteRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string remotesiteRefUri {
            get {
                return this.remotesiteRefUriField;
            }
            set {
                this.remotesiteRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string c_sublocationRefUri {
            get {
                return this.c_sublocationRefUriField;
            }
            set {
                this.c_sublocationRefUriField = value;
            }
        }
    }
}
