namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class HpdRadio {
        
        private string backupcoreapnRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string primarycoreapnRefUriField;
        
        private RadioType radioField;
        
        private string radiousersiteaccessprofileRefUriField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private TrunkingSubscriberType trunkingsubscriberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backupcoreapnRefUri {
            get {
                return this.backupcoreapnRefUriField;
            }
            set {
                this.backupcoreapnRefUriField = value;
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
        public string primarycoreapnRefUri {
            get {
                return this.primarycoreapnRefUriField;
            }
            set {
                this.primarycoreapnRefUriField = value;
            }
        }
        
        /// <remarks/>
        public RadioType radio {
            get {
                return this.radioField;
            }
            set {
                this.radioField = value;
            }
        }
        
        /// <remarks/>
        public string radiousersiteaccessprofileRefUri {
            get {
                return this.radiousersiteaccessprofileRefUriField;
            }
            set {
                this.radiousersiteaccessprofileRefUriField = value;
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
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public TrunkingSubscriberType trunkingsubscriber {
            get {
                return this.trunkingsubscriberField;
            }
            set {
                this.trunkingsubscriberField = value;
            }
        }
    }
}
