namespace astro25.ralromex.com {
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class DefaultGroupAccessPermissions {
        
        private string consolegroupcapabilityprofileRefUriField;
        
        private DefaultGroupAccessPermissionsGroupAccessType groupAccessTypeField;
        
        private string groupcapabilityprofileRefUriField;
        
        private string groupsiteaccessprofileRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private DefaultGroupAccessPermissionsSubBandRestrictionChanSelAlgorithm subBandRestrictionChanSelAlgorithmField;
        
        private string timestampField;
        
        /// <remarks/>
        public DefaultGroupAccessPermissions() {
            this.groupAccessType = DefaultGroupAccessPermissionsGroupAccessType.FDMAonly;
            this.subBandRestrictionChanSelAlgorithm = DefaultGroupAccessPermissionsSubBandRestrictionChanSelAlgorithm.Static;
        }

        /// <remarks/>
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DefaultGroupAccessPermissionsGroupAccessType.FDMAonly)]
        public DefaultGroupAccessPermissionsGroupAccessType groupAccessType {
            get {
                return this.groupAccessTypeField;
            }
            set {
                this.groupAccessTypeField = value;
            }
        }
        
        /// <remarks/>
        public string groupcapabilityprofileRefUri {
            get {
                return this.groupcapabilityprofileRefUriField;
            }
            set {
                this.groupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string groupsiteaccessprofileRefUri {
            get {
                return this.groupsiteaccessprofileRefUriField;
            }
            set {
                this.groupsiteaccessprofileRefUriField = value;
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
        [System.ComponentModel.DefaultValueAttribute(DefaultGroupAccessPermissionsSubBandRestrictionChanSelAlgorithm.Static)]
        public DefaultGroupAccessPermissionsSubBandRestrictionChanSelAlgorithm subBandRestrictionChanSelAlgorithm {
            get {
                return this.subBandRestrictionChanSelAlgorithmField;
            }
            set {
                this.subBandRestrictionChanSelAlgorithmField = value;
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
