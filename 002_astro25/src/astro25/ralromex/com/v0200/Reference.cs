namespace astro25.ralromex.com.v0200 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Xml;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/doc/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/doc/xsd", IsNullable=false)]
    public class revisions {
        
        private revisionsRevision[] revisionField;
        
        [System.Xml.Serialization.XmlElementAttribute("revision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public revisionsRevision[] revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
    }
    
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/doc/xsd")]
    public class revisionsRevision {
        
        private string authorField;
        
        private System.DateTime dateField;
        
        private string versionField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/doc/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/doc/xsd", IsNullable=false)]
    public class predefinedPubBeh {
        
        private bool resetField;
        
        private bool initField;
        
        private bool insertField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool reset {
            get {
                return this.resetField;
            }
            set {
                this.resetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool init {
            get {
                return this.initField;
            }
            set {
                this.initField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool insert {
            get {
                return this.insertField;
            }
            set {
                this.insertField = value;
            }
        }
    }
    
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd", IsNullable=false)]
    public class success {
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

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd", IsNullable=false)]
    public class recordQuery {
        
        private uint dbVersionField;

        private uint dataFromVersionField;

        private bool dataFromVersionFieldSpecified;
        
        private uint dataToVersionField;

        private ulong oidField;

        private bool oidFieldSpecified;

        public uint dbVersion {
            get {
                return this.dbVersionField;
            }
            set {
                this.dbVersionField = value;
            }
        }
        
        public uint dataFromVersion {
            get {
                return this.dataFromVersionField;
            }
            set {
                this.dataFromVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataFromVersionSpecified {
            get {
                return this.dataFromVersionFieldSpecified;
            }
            set {
                this.dataFromVersionFieldSpecified = value;
            }
        }
        
        public uint dataToVersion {
            get {
                return this.dataToVersionField;
            }
            set {
                this.dataToVersionField = value;
            }
        }
        
        public ulong oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oidSpecified {
            get {
                return this.oidFieldSpecified;
            }
            set {
                this.oidFieldSpecified = value;
            }
        }
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd", IsNullable=false)]
    public class versions {
        
        private System.DateTime databaseField;
        
        private string dataField;
        
        public System.DateTime database {
            get {
                return this.databaseField;
            }
            set {
                this.databaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute("success", Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class success1 {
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

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsBusinessRuleViolation {
        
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

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    public class wsBusinessRuleViolationViolation {
        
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

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    public class wsFaultMessage {
        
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

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsBadRequest : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsAuthenticationServerError : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsSchemaViolation {
        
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

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    public class wsSchemaViolationViolation {
        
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

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsRecordNotFound : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsInternalError : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsServerBusy : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistInProgress : wsFaultMessage {
    }
    
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistValidationError : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsAuthenticationError : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnauthorizedUser : wsFaultMessage {
    }
   
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnauthorizedUNCUser : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUNCAccountNotAvailable : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsNoNEInitialized : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsMissingDataToVersion : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsWrongDataVersions : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsMismatchedDbVersion : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsPageNotFound : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnknownResourceId : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsLicenseError : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnsupportedVersion : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsJobRecordNotFound : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsFailedToDetermineID : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsNoDefaultValueDefined : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsCompetingUpdateStorageError : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistCfgChangesExist : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistNEOutOfSync : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistUnknownNE : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDataRemoved : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsObjectObsolete : wsFaultMessage {
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/pmiCommon/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/pmiCommon/xsd", IsNullable=false)]
    public class baseline {
        
        private ulong databaseVersionField;
        
        private uint dataVersionField;
        
        public ulong databaseVersion {
            get {
                return this.databaseVersionField;
            }
            set {
                this.databaseVersionField = value;
            }
        }
        
        public uint dataVersion {
            get {
                return this.dataVersionField;
            }
            set {
                this.dataVersionField = value;
            }
        }
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/pmiDistribution/xsd/0100")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/pmiDistribution/xsd/0100", IsNullable=false)]
    public class distributionRequest {
        
        private uncAccountType uncAccountField;
        
        public uncAccountType uncAccount {
            get {
                return this.uncAccountField;
            }
            set {
                this.uncAccountField = value;
            }
        }
    }

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/pmiDistribution/xsd/0100")]
    public class uncAccountType {
        
        private string userNameField;
        
        private string passwordField;
        
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
}
