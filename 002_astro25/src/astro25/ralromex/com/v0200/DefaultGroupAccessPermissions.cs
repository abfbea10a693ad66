namespace astro25.ralromex.com.v0200 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class DefaultGroupAccessPermissions {
        
        private string groupAccessTypeField;
        
        private string subBandRestrictionChanSelAlgorithmField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string groupsiteaccessprofileRefUriField;
        
        private string groupcapabilityprofileRefUriField;
        
        private string consolegroupcapabilityprofileRefUriField;
        
        public DefaultGroupAccessPermissions() {
            this.groupAccessTypeField = "FDMA-only";
            this.subBandRestrictionChanSelAlgorithmField = "Static";
        }

        public string groupAccessType {
            get {
                return this.groupAccessTypeField;
            }
            set {
                this.groupAccessTypeField = value;
            }
        }
        
        public string subBandRestrictionChanSelAlgorithm {
            get {
                return this.subBandRestrictionChanSelAlgorithmField;
            }
            set {
                this.subBandRestrictionChanSelAlgorithmField = value;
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
        
        public string groupsiteaccessprofileRefUri {
            get {
                return this.groupsiteaccessprofileRefUriField;
            }
            set {
                this.groupsiteaccessprofileRefUriField = value;
            }
        }
        
        public string groupcapabilityprofileRefUri {
            get {
                return this.groupcapabilityprofileRefUriField;
            }
            set {
                this.groupcapabilityprofileRefUriField = value;
            }
        }
        
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
    }
}
