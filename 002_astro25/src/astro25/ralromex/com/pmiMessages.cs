// Root copies of the common, distribution and fault messages that the PMI client and its fault handler use, taken from v0200 (Reference.cs, forceInitRequest.cs).
namespace astro25.ralromex.com {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    // from v0200/Reference.cs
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

    // from v0200/Reference.cs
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

    // from v0200/Reference.cs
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

    // from v0200/Reference.cs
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

    // from v0200/forceInitRequest.cs
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/pmiDistribution/xsd/0100")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/pmiDistribution/xsd/0100", IsNullable=false)]
    public partial class PmJobList {
        
        private PmJob[] pmJobField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PmJob")]
        public PmJob[] PmJob {
            get {
                return this.pmJobField;
            }
            set {
                this.pmJobField = value;
            }
        }
    }

    // from v0200/forceInitRequest.cs
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/pmiDistribution/xsd/0100")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/pmiDistribution/xsd/0100", IsNullable=false)]
    public partial class PmJob {
        
        private ulong objectIdField;
        
        private PmJobJobStatus jobStatusField;
        
        private bool jobStatusFieldSpecified;
        
        private string jobMilestoneField;
        
        private System.DateTime jobSubmitTimeField;
        
        private bool jobSubmitTimeFieldSpecified;
        
        private System.DateTime jobCompleteTimeField;
        
        private bool jobCompleteTimeFieldSpecified;
        
        private PmJobJobType jobTypeField;
        
        private PmJobTarget targetField;
        
        private bool targetFieldSpecified;
        
        private string jobOwnerField;
        
        private string jobCommentField;
        
        private string timestampField;
        
        /// <remarks/>
        public PmJob() {
            this.jobTypeField = PmJobJobType.DistributeChanges;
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
        public PmJobJobStatus jobStatus {
            get {
                return this.jobStatusField;
            }
            set {
                this.jobStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jobStatusSpecified {
            get {
                return this.jobStatusFieldSpecified;
            }
            set {
                this.jobStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string jobMilestone {
            get {
                return this.jobMilestoneField;
            }
            set {
                this.jobMilestoneField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime jobSubmitTime {
            get {
                return this.jobSubmitTimeField;
            }
            set {
                this.jobSubmitTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jobSubmitTimeSpecified {
            get {
                return this.jobSubmitTimeFieldSpecified;
            }
            set {
                this.jobSubmitTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime jobCompleteTime {
            get {
                return this.jobCompleteTimeField;
            }
            set {
                this.jobCompleteTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jobCompleteTimeSpecified {
            get {
                return this.jobCompleteTimeFieldSpecified;
            }
            set {
                this.jobCompleteTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PmJobJobType.DistributeChanges)]
        public PmJobJobType jobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        /// <remarks/>
        public PmJobTarget target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetSpecified {
            get {
                return this.targetFieldSpecified;
            }
            set {
                this.targetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string jobOwner {
            get {
                return this.jobOwnerField;
            }
            set {
                this.jobOwnerField = value;
            }
        }
        
        /// <remarks/>
        public string jobComment {
            get {
                return this.jobCommentField;
            }
            set {
                this.jobCommentField = value;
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

    // from v0200/Reference.cs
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

    // from v0200/Reference.cs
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

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistNEOutOfSync : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistUnknownNE : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsDistValidationError : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsFailedToDetermineID : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsInternalError : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsJobRecordNotFound : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsLicenseError : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsMismatchedDbVersion : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsMissingDataToVersion : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsNoDefaultValueDefined : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsNoNEInitialized : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsObjectObsolete : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsPageNotFound : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsRecordNotFound : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsServerBusy : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUNCAccountNotAvailable : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnauthorizedUNCUser : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnauthorizedUser : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnknownResourceId : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsUnsupportedVersion : wsFaultMessage {
    }

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
    public class wsWrongDataVersions : wsFaultMessage {
    }

}
