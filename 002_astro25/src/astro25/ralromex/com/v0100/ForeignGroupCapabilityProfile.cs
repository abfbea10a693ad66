namespace astro25.ralromex.com.v0100 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupCapabilityProfile {
        private int forGrpCapProfileIdField;
        
        private string foreignGroupCapAliasField;
        
        private double forGrpCallServiceTimeoutField;
        
        private int mulSysEmergCallHangtimeField;
        
        private ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout useHomeGrpCallServiceTimeoutField;
        
        private ForeignGroupCapabilityProfileCallStartResources callStartResourcesField;
        
        private ForeignGroupCapabilityProfileEmergencyEnabled emergencyEnabledField;
        
        private ForeignGroupCapabilityProfileEmergencyQueueMode emergencyQueueModeField;
        
        private ForeignGroupCapabilityProfileEmergAtNotValidSite emergAtNotValidSiteField;
        
        private int affInactivityTimeoutField;
        
        private ForeignGroupCapabilityProfileDataChanPreemption dataChanPreemptionField;
        
        private int groupPriorityLevelField;
        
        private ForeignGroupCapabilityProfilePriorityMonitor priorityMonitorField;
        
        private double resProtectionTimerField;
        
        private ForeignGroupCapabilityProfileAllowForConEmergHangtime allowForConEmergHangtimeField;
        
        private ForeignGroupCapabilityProfileSecCommModeDefault secCommModeDefaultField;
        
        private ForeignGroupCapabilityProfileSecCommMode secCommModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string commonreferencekeyRefUriField;
        
        private string usergroupRefUriField;
        
        public ForeignGroupCapabilityProfile() {
            this.forGrpCallServiceTimeoutField = ((double)(1));
            this.mulSysEmergCallHangtimeField = 30;
            this.useHomeGrpCallServiceTimeoutField = ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout.Yes;
            this.callStartResourcesField = ForeignGroupCapabilityProfileCallStartResources.AllStart;
            this.emergencyEnabledField = ForeignGroupCapabilityProfileEmergencyEnabled.Yes;
            this.emergencyQueueModeField = ForeignGroupCapabilityProfileEmergencyQueueMode.TopOfQueue;
            this.emergAtNotValidSiteField = ForeignGroupCapabilityProfileEmergAtNotValidSite.Yes;
            this.affInactivityTimeoutField = 12;
            this.dataChanPreemptionField = ForeignGroupCapabilityProfileDataChanPreemption.No;
            this.groupPriorityLevelField = 10;
            this.priorityMonitorField = ForeignGroupCapabilityProfilePriorityMonitor.No;
            this.resProtectionTimerField = ((double)(1));
            this.allowForConEmergHangtimeField = ForeignGroupCapabilityProfileAllowForConEmergHangtime.Yes;
            this.secCommModeDefaultField = ForeignGroupCapabilityProfileSecCommModeDefault.Clear;
            this.secCommModeField = ForeignGroupCapabilityProfileSecCommMode.Both;
        }
        
        /// <remarks/>
        public int forGrpCapProfileId {
            get {
                return this.forGrpCapProfileIdField;
            }
            set {
                this.forGrpCapProfileIdField = value;
            }
        }
        
        /// <remarks/>
        public string foreignGroupCapAlias {
            get {
                return this.foreignGroupCapAliasField;
            }
            set {
                this.foreignGroupCapAliasField = value;
            }
        }
        
        /// <remarks/>
        public double forGrpCallServiceTimeout {
            get {
                return this.forGrpCallServiceTimeoutField;
            }
            set {
                this.forGrpCallServiceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int mulSysEmergCallHangtime {
            get {
                return this.mulSysEmergCallHangtimeField;
            }
            set {
                this.mulSysEmergCallHangtimeField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileUseHomeGrpCallServiceTimeout useHomeGrpCallServiceTimeout {
            get {
                return this.useHomeGrpCallServiceTimeoutField;
            }
            set {
                this.useHomeGrpCallServiceTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileCallStartResources callStartResources {
            get {
                return this.callStartResourcesField;
            }
            set {
                this.callStartResourcesField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileEmergencyEnabled emergencyEnabled {
            get {
                return this.emergencyEnabledField;
            }
            set {
                this.emergencyEnabledField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileEmergencyQueueMode emergencyQueueMode {
            get {
                return this.emergencyQueueModeField;
            }
            set {
                this.emergencyQueueModeField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileEmergAtNotValidSite emergAtNotValidSite {
            get {
                return this.emergAtNotValidSiteField;
            }
            set {
                this.emergAtNotValidSiteField = value;
            }
        }
        
        /// <remarks/>
        public int affInactivityTimeout {
            get {
                return this.affInactivityTimeoutField;
            }
            set {
                this.affInactivityTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileDataChanPreemption dataChanPreemption {
            get {
                return this.dataChanPreemptionField;
            }
            set {
                this.dataChanPreemptionField = value;
            }
        }
        
        /// <remarks/>
        public int groupPriorityLevel {
            get {
                return this.groupPriorityLevelField;
            }
            set {
                this.groupPriorityLevelField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfilePriorityMonitor priorityMonitor {
            get {
                return this.priorityMonitorField;
            }
            set {
                this.priorityMonitorField = value;
            }
        }
        
        /// <remarks/>
        public double resProtectionTimer {
            get {
                return this.resProtectionTimerField;
            }
            set {
                this.resProtectionTimerField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileAllowForConEmergHangtime allowForConEmergHangtime {
            get {
                return this.allowForConEmergHangtimeField;
            }
            set {
                this.allowForConEmergHangtimeField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileSecCommModeDefault secCommModeDefault {
            get {
                return this.secCommModeDefaultField;
            }
            set {
                this.secCommModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public ForeignGroupCapabilityProfileSecCommMode secCommMode {
            get {
                return this.secCommModeField;
            }
            set {
                this.secCommModeField = value;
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
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string commonreferencekeyRefUri {
            get {
                return this.commonreferencekeyRefUriField;
            }
            set {
                this.commonreferencekeyRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string usergroupRefUri {
            get {
                return this.usergroupRefUriField;
            }
            set {
                this.usergroupRefUriField = value;
            }
        }
    }
}
