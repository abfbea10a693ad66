namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ConsoleUser {
        
        private string aliasField;
        
        private string supervisorStatusField;
        
        private string secCommModeField;

        private string secCommModeDefField;

        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private SystemUserType systemuserField;
        
        private string securitygroupRefUriField;
        
        private string consoleusercapabilityprofileRefUriField;
        
        private string[] cusecurityaccessListField;
        
        /// <remarks/>
        public ConsoleUser() {
            this.supervisorStatusField = "None";
            this.secCommModeField = "Both";
            this.secCommModeDefField = "Clear";
        }
        
        /// <remarks/>
        public string @alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public string supervisorStatus {
            get {
                return this.supervisorStatusField;
            }
            set {
                this.supervisorStatusField = value;
            }
        }
        
        /// <remarks/>
        public string secCommMode {
            get {
                return this.secCommModeField;
            }
            set {
                this.secCommModeField = value;
            }
        }

        /// <remarks/>
        public string secCommModeDef {
            get {
                return this.secCommModeDefField;
            }
            set {
                this.secCommModeDefField = value;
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
        public SystemUserType systemuser {
            get {
                return this.systemuserField;
            }
            set {
                this.systemuserField = value;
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
        public string consoleusercapabilityprofileRefUri {
            get {
                return this.consoleusercapabilityprofileRefUriField;
            }
            set {
                this.consoleusercapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("cusecurityaccessRefUri", IsNullable=false)]
        public string[] cusecurityaccessList {
            get {
                return this.cusecurityaccessListField;
            }
            set {
                this.cusecurityaccessListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class SystemUserType {
        
        private string domainNameField;
        
        private string userLoginNameField;
        
        private string userNameField;
        
        /// <remarks/>
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        /// <remarks/>
        public string userLoginName {
            get {
                return this.userLoginNameField;
            }
            set {
                this.userLoginNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
}
