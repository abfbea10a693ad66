namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/pmiDistribution/xsd/0100")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/pmiDistribution/xsd/0100", IsNullable=false)]
    public partial class forceInitRequest {
        
        private pmiNetworkElementType pmiNetworkElementField;
        
        /// <remarks/>
        public pmiNetworkElementType pmiNetworkElement {
            get {
                return this.pmiNetworkElementField;
            }
            set {
                this.pmiNetworkElementField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/pmiDistribution/xsd/0100")]
    public partial class pmiNetworkElementType {
        
        private uncAccountType uncAccountField;
        
        private string[] fqdnField;
        
        /// <remarks/>
        public uncAccountType uncAccount {
            get {
                return this.uncAccountField;
            }
            set {
                this.uncAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fqdn")]
        public string[] fqdn {
            get {
                return this.fqdnField;
            }
            set {
                this.fqdnField = value;
            }
        }
    }
    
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
}
