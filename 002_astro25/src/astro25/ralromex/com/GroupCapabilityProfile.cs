namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class GroupCapabilityProfile {
        
        private GroupCapabilityProfileAffiliationTimeoutTimer affiliationTimeoutTimerField;
        
        private string aliasField;
        
        private GroupCapabilityProfileAudioInterruptMode audioInterruptModeField;
        
        private GroupCapabilityProfileBusyOverride busyOverrideField;
        
        private string commonreferencekeyRefUriField;
        
        private GroupCapabilityProfileDataPremptFlag dataPremptFlagField;
        
        private GroupCapabilityProfileEmergAlarmAckDevice emergAlarmAckDeviceField;
        
        private GroupCapabilityProfileEmergencyAtNotValid emergencyAtNotValidField;
        
        private GroupCapabilityProfileEmergencyCallsAllowed emergencyCallsAllowedField;
        
        private GroupCapabilityProfileEmergencyPreemptOrToQ emergencyPreemptOrToQField;
        
        private GroupCapabilityProfileMessageTransmissionTrunk messageTransmissionTrunkField;
        
        private GroupCapabilityProfileMultiSysCallStartMode multiSysCallStartModeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private int priorityLevelField;
        
        private GroupCapabilityProfilePriorityMonitor priorityMonitorField;
        
        private int profileIdField;
        
        private GroupCapabilityProfileSecureCommModeDefault secureCommModeDefaultField;
        
        private GroupCapabilityProfileSecureCommunicationMode secureCommunicationModeField;
        
        private string securitygroupRefUriField;
        
        private GroupCapabilityProfileStatusMessageAckBy statusMessageAckByField;
        
        private string timestampField;
        
        private string usergroupRefUriField;

        public GroupCapabilityProfile() {
            this.affiliationTimeoutTimer = GroupCapabilityProfileAffiliationTimeoutTimer.Item12;
            this.audioInterruptMode = GroupCapabilityProfileAudioInterruptMode.Never;
            this.busyOverride = GroupCapabilityProfileBusyOverride.AllStart;
            this.dataPremptFlag = GroupCapabilityProfileDataPremptFlag.Disabled;
            this.emergAlarmAckDevice = GroupCapabilityProfileEmergAlarmAckDevice.RCM;
            this.emergencyAtNotValid = GroupCapabilityProfileEmergencyAtNotValid.Yes;
            this.emergencyCallsAllowed = GroupCapabilityProfileEmergencyCallsAllowed.Yes;
            this.emergencyPreemptOrToQ = GroupCapabilityProfileEmergencyPreemptOrToQ.TopOfQueue;
            this.messageTransmissionTrunk = GroupCapabilityProfileMessageTransmissionTrunk.PTTID;
            this.multiSysCallStartMode = GroupCapabilityProfileMultiSysCallStartMode.MultiSystemInclusive;
            this.priorityLevel = 10;
            this.priorityMonitor = GroupCapabilityProfilePriorityMonitor.No;
            this.secureCommModeDefault = GroupCapabilityProfileSecureCommModeDefault.Clear;
            this.secureCommunicationMode = GroupCapabilityProfileSecureCommunicationMode.Both;
            this.statusMessageAckBy = GroupCapabilityProfileStatusMessageAckBy.RCM;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileAffiliationTimeoutTimer.Item12)]
        public GroupCapabilityProfileAffiliationTimeoutTimer affiliationTimeoutTimer {
            get {
                return this.affiliationTimeoutTimerField;
            }
            set {
                this.affiliationTimeoutTimerField = value;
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
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileAudioInterruptMode.Never)]
        public GroupCapabilityProfileAudioInterruptMode audioInterruptMode {
            get {
                return this.audioInterruptModeField;
            }
            set {
                this.audioInterruptModeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileBusyOverride.AllStart)]
        public GroupCapabilityProfileBusyOverride busyOverride {
            get {
                return this.busyOverrideField;
            }
            set {
                this.busyOverrideField = value;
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
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileDataPremptFlag.Disabled)]
        public GroupCapabilityProfileDataPremptFlag dataPremptFlag {
            get {
                return this.dataPremptFlagField;
            }
            set {
                this.dataPremptFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileEmergAlarmAckDevice.RCM)]
        public GroupCapabilityProfileEmergAlarmAckDevice emergAlarmAckDevice {
            get {
                return this.emergAlarmAckDeviceField;
            }
            set {
                this.emergAlarmAckDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileEmergencyAtNotValid.Yes)]
        public GroupCapabilityProfileEmergencyAtNotValid emergencyAtNotValid {
            get {
                return this.emergencyAtNotValidField;
            }
            set {
                this.emergencyAtNotValidField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileEmergencyCallsAllowed.Yes)]
        public GroupCapabilityProfileEmergencyCallsAllowed emergencyCallsAllowed {
            get {
                return this.emergencyCallsAllowedField;
            }
            set {
                this.emergencyCallsAllowedField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileEmergencyPreemptOrToQ.TopOfQueue)]
        public GroupCapabilityProfileEmergencyPreemptOrToQ emergencyPreemptOrToQ {
            get {
                return this.emergencyPreemptOrToQField;
            }
            set {
                this.emergencyPreemptOrToQField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileMessageTransmissionTrunk.PTTID)]
        public GroupCapabilityProfileMessageTransmissionTrunk messageTransmissionTrunk {
            get {
                return this.messageTransmissionTrunkField;
            }
            set {
                this.messageTransmissionTrunkField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileMultiSysCallStartMode.MultiSystemInclusive)]
        public GroupCapabilityProfileMultiSysCallStartMode multiSysCallStartMode {
            get {
                return this.multiSysCallStartModeField;
            }
            set {
                this.multiSysCallStartModeField = value;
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
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int priorityLevel {
            get {
                return this.priorityLevelField;
            }
            set {
                this.priorityLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfilePriorityMonitor.No)]
        public GroupCapabilityProfilePriorityMonitor priorityMonitor {
            get {
                return this.priorityMonitorField;
            }
            set {
                this.priorityMonitorField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileSecureCommModeDefault.Clear)]
        public GroupCapabilityProfileSecureCommModeDefault secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileSecureCommunicationMode.Both)]
        public GroupCapabilityProfileSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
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
        [System.ComponentModel.DefaultValueAttribute(GroupCapabilityProfileStatusMessageAckBy.RCM)]
        public GroupCapabilityProfileStatusMessageAckBy statusMessageAckBy {
            get {
                return this.statusMessageAckByField;
            }
            set {
                this.statusMessageAckByField = value;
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
