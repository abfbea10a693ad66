namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConsoleGroupCapabilityProfile {
        private int profileIdField;

        private string profileAliasField;

        private ConsoleGroupCapabilityProfileChannelMarker channelMarkerField;

        private ConsoleGroupCapabilityProfileEmergAck emergAckField;

        private ConsoleGroupCapabilityProfileEmergAlarm emergAlarmField;

        private ConsoleGroupCapabilityProfileEmergeSetup emergeSetupField;

        private ConsoleGroupCapabilityProfileEndEmerg endEmergField;

        private ConsoleGroupCapabilityProfileInboundEmerg inboundEmergField;

        private ConsoleGroupCapabilityProfileLoggingGroupCall loggingGroupCallField;

        private ConsoleGroupCapabilityProfilePatch patchField;

        private ConsoleGroupCapabilityProfilePrioritySelect prioritySelectField;

        private ConsoleGroupCapabilityProfileRepeaterOn repeaterOnField;

        private ConsoleGroupCapabilityProfileRemoteMonitor remoteMonitorField;

        private ConsoleGroupCapabilityProfileRadioStatus radioStatusField;

        private string timestampField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private ConsoleCapabilityProfileType consolecapabilityprofileField;

        private string securitygroupRefUriField;

        public ConsoleGroupCapabilityProfile() {
            this.channelMarkerField = ConsoleGroupCapabilityProfileChannelMarker.Yes;
            this.emergAckField = ConsoleGroupCapabilityProfileEmergAck.Yes;
            this.emergAlarmField = ConsoleGroupCapabilityProfileEmergAlarm.Yes;
            this.emergeSetupField = ConsoleGroupCapabilityProfileEmergeSetup.No;
            this.endEmergField = ConsoleGroupCapabilityProfileEndEmerg.Yes;
            this.inboundEmergField = ConsoleGroupCapabilityProfileInboundEmerg.Yes;
            this.loggingGroupCallField = ConsoleGroupCapabilityProfileLoggingGroupCall.Yes;
            this.patchField = ConsoleGroupCapabilityProfilePatch.Yes;
            this.prioritySelectField = ConsoleGroupCapabilityProfilePrioritySelect.No;
            this.repeaterOnField = ConsoleGroupCapabilityProfileRepeaterOn.No;
            this.remoteMonitorField = ConsoleGroupCapabilityProfileRemoteMonitor.No;
            this.radioStatusField = ConsoleGroupCapabilityProfileRadioStatus.Yes;
        }

        public int profileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
            }
        }

        public string profileAlias {
            get {
                return this.profileAliasField;
            }
            set {
                this.profileAliasField = value;
            }
        }

        public ConsoleGroupCapabilityProfileChannelMarker channelMarker {
            get {
                return this.channelMarkerField;
            }
            set {
                this.channelMarkerField = value;
            }
        }

        public ConsoleGroupCapabilityProfileEmergAck emergAck {
            get {
                return this.emergAckField;
            }
            set {
                this.emergAckField = value;
            }
        }

        public ConsoleGroupCapabilityProfileEmergAlarm emergAlarm {
            get {
                return this.emergAlarmField;
            }
            set {
                this.emergAlarmField = value;
            }
        }

        public ConsoleGroupCapabilityProfileEmergeSetup emergeSetup {
            get {
                return this.emergeSetupField;
            }
            set {
                this.emergeSetupField = value;
            }
        }

        public ConsoleGroupCapabilityProfileEndEmerg endEmerg {
            get {
                return this.endEmergField;
            }
            set {
                this.endEmergField = value;
            }
        }

        public ConsoleGroupCapabilityProfileInboundEmerg inboundEmerg {
            get {
                return this.inboundEmergField;
            }
            set {
                this.inboundEmergField = value;
            }
        }

        public ConsoleGroupCapabilityProfileLoggingGroupCall loggingGroupCall {
            get {
                return this.loggingGroupCallField;
            }
            set {
                this.loggingGroupCallField = value;
            }
        }

        public ConsoleGroupCapabilityProfilePatch patch {
            get {
                return this.patchField;
            }
            set {
                this.patchField = value;
            }
        }

        public ConsoleGroupCapabilityProfilePrioritySelect prioritySelect {
            get {
                return this.prioritySelectField;
            }
            set {
                this.prioritySelectField = value;
            }
        }

        public ConsoleGroupCapabilityProfileRepeaterOn repeaterOn {
            get {
                return this.repeaterOnField;
            }
            set {
                this.repeaterOnField = value;
            }
        }

        public ConsoleGroupCapabilityProfileRemoteMonitor remoteMonitor {
            get {
                return this.remoteMonitorField;
            }
            set {
                this.remoteMonitorField = value;
            }
        }

        public ConsoleGroupCapabilityProfileRadioStatus radioStatus {
            get {
                return this.radioStatusField;
            }
            set {
                this.radioStatusField = value;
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

        public ConsoleCapabilityProfileType consolecapabilityprofile {
            get {
                return this.consolecapabilityprofileField;
            }
            set {
                this.consolecapabilityprofileField = value;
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
    }
}
