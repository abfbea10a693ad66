namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute("success", Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public partial class success1 {
        
        private string messageField;
        
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public partial class wsBusinessRuleViolation {
        
        private wsBusinessRuleViolationViolation[] violationField;
        
        [System.Xml.Serialization.XmlElementAttribute("violation")]
        public wsBusinessRuleViolationViolation[] violation {
            get {
                return this.violationField;
            }
            set {
                this.violationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    public partial class wsBusinessRuleViolationViolation {
        
        private string objectField;
        
        private string idField;
        
        private string attributeField;
        
        private string messageField;
        
        public string @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string attribute {
            get {
                return this.attributeField;
            }
            set {
                this.attributeField = value;
            }
        }
        
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class wsFaultMessage {
        
        private string titleField;
        
        private string locationField;
        
        private string messageField;
        
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public partial class wsBadRequest : wsFaultMessage {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public partial class wsAuthenticationServerError : wsFaultMessage {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public partial class wsSchemaViolation {
        
        private wsSchemaViolationViolation[] violationField;
        
        [System.Xml.Serialization.XmlElementAttribute("violation")]
        public wsSchemaViolationViolation[] violation {
            get {
                return this.violationField;
            }
            set {
                this.violationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    public partial class wsSchemaViolationViolation {
        
        private string locationField;
        
        private string messageField;
        
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
