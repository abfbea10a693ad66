namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConsoleUser {
        private string aliasField;

        private ConsoleUserSupervisorStatus supervisorStatusField;

        private ConsoleUserSecCommMode secCommModeField;

        private ConsoleUserSecCommModeDef secCommModeDefField;

        private string timestampField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private SystemUserType systemuserField;

        private string securitygroupRefUriField;

        private string consoleusercapabilityprofileRefUriField;

        private string[] cusecurityaccessListField;

        public ConsoleUser() {
            this.supervisorStatusField = ConsoleUserSupervisorStatus.None;
            this.secCommModeField = ConsoleUserSecCommMode.Both;
            this.secCommModeDefField = ConsoleUserSecCommModeDef.Clear;
        }

        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }

        public ConsoleUserSupervisorStatus supervisorStatus {
            get {
                return this.supervisorStatusField;
            }
            set {
                this.supervisorStatusField = value;
            }
        }

        public ConsoleUserSecCommMode secCommMode {
            get {
                return this.secCommModeField;
            }
            set {
                this.secCommModeField = value;
            }
        }

        public ConsoleUserSecCommModeDef secCommModeDef {
            get {
                return this.secCommModeDefField;
            }
            set {
                this.secCommModeDefField = value;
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

        public SystemUserType systemuser {
            get {
                return this.systemuserField;
            }
            set {
                this.systemuserField = value;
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

        public string consoleusercapabilityprofileRefUri {
            get {
                return this.consoleusercapabilityprofileRefUriField;
            }
            set {
                this.consoleusercapabilityprofileRefUriField = value;
            }
        }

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
}
