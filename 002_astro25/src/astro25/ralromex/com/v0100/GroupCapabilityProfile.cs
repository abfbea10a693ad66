namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class GroupCapabilityProfile {
        
        private int profileIdField;
        
        private string aliasField;
        
        private GroupCapabilityProfileMessageTransmissionTrunk messageTransmissionTrunkField;
        
        private GroupCapabilityProfileBusyOverride busyOverrideField;
        
        private GroupCapabilityProfileEmergencyCallsAllowed emergencyCallsAllowedField;
        
        private GroupCapabilityProfileEmergencyAtNotValid emergencyAtNotValidField;
        
        private GroupCapabilityProfileEmergencyPreemptOrToQ emergencyPreemptOrToQField;
        
        private int priorityLevelField;
        
        private GroupCapabilityProfilePriorityMonitor priorityMonitorField;
        
        private GroupCapabilityProfileSecureCommModeDefault secureCommModeDefaultField;
        
        private GroupCapabilityProfileSecureCommunicationMode secureCommunicationModeField;
        
        private GroupCapabilityProfileAffiliationTimeoutTimer affiliationTimeoutTimerField;
        
        private GroupCapabilityProfileStatusMessageAckBy statusMessageAckByField;
        
        private GroupCapabilityProfileEmergAlarmAckDevice emergAlarmAckDeviceField;
        
        private GroupCapabilityProfileAudioInterruptMode audioInterruptModeField;
        
        private GroupCapabilityProfileDataPremptFlag dataPremptFlagField;
        
        private GroupCapabilityProfileMultiSysCallStartMode multiSysCallStartModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string commonreferencekeyRefUriField;
        
        private string usergroupRefUriField;
        
        public GroupCapabilityProfile() {
            this.messageTransmissionTrunkField = GroupCapabilityProfileMessageTransmissionTrunk.PTTID;
            this.busyOverrideField = GroupCapabilityProfileBusyOverride.AllStart;
            this.emergencyCallsAllowedField = GroupCapabilityProfileEmergencyCallsAllowed.Yes;
            this.emergencyAtNotValidField = GroupCapabilityProfileEmergencyAtNotValid.Yes;
            this.emergencyPreemptOrToQField = GroupCapabilityProfileEmergencyPreemptOrToQ.TopOfQueue;
            this.priorityLevelField = 10;
            this.priorityMonitorField = GroupCapabilityProfilePriorityMonitor.No;
            this.secureCommModeDefaultField = GroupCapabilityProfileSecureCommModeDefault.Clear;
            this.secureCommunicationModeField = GroupCapabilityProfileSecureCommunicationMode.Both;
            this.affiliationTimeoutTimerField = GroupCapabilityProfileAffiliationTimeoutTimer.Item12;
            this.statusMessageAckByField = GroupCapabilityProfileStatusMessageAckBy.RCM;
            this.emergAlarmAckDeviceField = GroupCapabilityProfileEmergAlarmAckDevice.RCM;
            this.audioInterruptModeField = GroupCapabilityProfileAudioInterruptMode.Never;
            this.dataPremptFlagField = GroupCapabilityProfileDataPremptFlag.Disabled;
            this.multiSysCallStartModeField = GroupCapabilityProfileMultiSysCallStartMode.MultiSystemInclusive;
        }
        
        /// <remarks/>
        public int profileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
            }
        }
        
        /// <remarks/>
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileMessageTransmissionTrunk messageTransmissionTrunk {
            get {
                return this.messageTransmissionTrunkField;
            }
            set {
                this.messageTransmissionTrunkField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileBusyOverride busyOverride {
            get {
                return this.busyOverrideField;
            }
            set {
                this.busyOverrideField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileEmergencyCallsAllowed emergencyCallsAllowed {
            get {
                return this.emergencyCallsAllowedField;
            }
            set {
                this.emergencyCallsAllowedField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileEmergencyAtNotValid emergencyAtNotValid {
            get {
                return this.emergencyAtNotValidField;
            }
            set {
                this.emergencyAtNotValidField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileEmergencyPreemptOrToQ emergencyPreemptOrToQ {
            get {
                return this.emergencyPreemptOrToQField;
            }
            set {
                this.emergencyPreemptOrToQField = value;
            }
        }
        
        /// <remarks/>
        public int priorityLevel {
            get {
                return this.priorityLevelField;
            }
            set {
                this.priorityLevelField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfilePriorityMonitor priorityMonitor {
            get {
                return this.priorityMonitorField;
            }
            set {
                this.priorityMonitorField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileSecureCommModeDefault secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileAffiliationTimeoutTimer affiliationTimeoutTimer {
            get {
                return this.affiliationTimeoutTimerField;
            }
            set {
                this.affiliationTimeoutTimerField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileStatusMessageAckBy statusMessageAckBy {
            get {
                return this.statusMessageAckByField;
            }
            set {
                this.statusMessageAckByField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileEmergAlarmAckDevice emergAlarmAckDevice {
            get {
                return this.emergAlarmAckDeviceField;
            }
            set {
                this.emergAlarmAckDeviceField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileAudioInterruptMode audioInterruptMode {
            get {
                return this.audioInterruptModeField;
            }
            set {
                this.audioInterruptModeField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileDataPremptFlag dataPremptFlag {
            get {
                return this.dataPremptFlagField;
            }
            set {
                this.dataPremptFlagField = value;
            }
        }
        
        /// <remarks/>
        public GroupCapabilityProfileMultiSysCallStartMode multiSysCallStartMode {
            get {
                return this.multiSysCallStartModeField;
            }
            set {
                this.multiSysCallStartModeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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
