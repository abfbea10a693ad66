namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ConsoleGroupCapabilityProfile {
        
        private int profileIdField;
        
        private string profileAliasField;
        
        private string channelMarkerField;
        
        private string emergAckField;
        
        private string emergAlarmField;
        
        private string emergeSetupField;
        
        private string endEmergField;
        
        private string inboundEmergField;
        
        private string loggingGroupCallField;
        
        private string patchField;
        
        private string prioritySelectField;
        
        private string repeaterOnField;
        
        private string remoteMonitorField;
        
        private string radioStatusField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ConsoleCapabilityProfileType consolecapabilityprofileField;
        
        private string securitygroupRefUriField;
        
        /// <remarks/>
        public ConsoleGroupCapabilityProfile() {
            this.channelMarkerField = "Yes";
            this.emergAckField = "Yes";
            this.emergAlarmField = "Yes";
            this.emergeSetupField = "No";
            this.endEmergField = "Yes";
            this.inboundEmergField = "Yes";
            this.loggingGroupCallField = "Yes";
            this.patchField = "Yes";
            this.prioritySelectField = "No";
            this.repeaterOnField = "No";
            this.remoteMonitorField = "No";
            this.radioStatusField = "Yes";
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
        public string profileAlias {
            get {
                return this.profileAliasField;
            }
            set {
                this.profileAliasField = value;
            }
        }
        
        /// <remarks/>
        public string channelMarker {
            get {
                return this.channelMarkerField;
            }
            set {
                this.channelMarkerField = value;
            }
        }
        
        /// <remarks/>
        public string emergAck {
            get {
                return this.emergAckField;
            }
            set {
                this.emergAckField = value;
            }
        }
        
        /// <remarks/>
        public string emergAlarm {
            get {
                return this.emergAlarmField;
            }
            set {
                this.emergAlarmField = value;
            }
        }
        
        /// <remarks/>
        public string emergeSetup {
            get {
                return this.emergeSetupField;
            }
            set {
                this.emergeSetupField = value;
            }
        }
        
        /// <remarks/>
        public string endEmerg {
            get {
                return this.endEmergField;
            }
            set {
                this.endEmergField = value;
            }
        }
        
        /// <remarks/>
        public string inboundEmerg {
            get {
                return this.inboundEmergField;
            }
            set {
                this.inboundEmergField = value;
            }
        }
        
        /// <remarks/>
        public string loggingGroupCall {
            get {
                return this.loggingGroupCallField;
            }
            set {
                this.loggingGroupCallField = value;
            }
        }
        
        /// <remarks/>
        public string patch {
            get {
                return this.patchField;
            }
            set {
                this.patchField = value;
            }
        }
        
        /// <remarks/>
        public string prioritySelect {
            get {
                return this.prioritySelectField;
            }
            set {
                this.prioritySelectField = value;
            }
        }
        
        /// <remarks/>
        public string repeaterOn {
            get {
                return this.repeaterOnField;
            }
            set {
                this.repeaterOnField = value;
            }
        }
        
        /// <remarks/>
        public string remoteMonitor {
            get {
                return this.remoteMonitorField;
            }
            set {
                this.remoteMonitorField = value;
            }
        }
        
        /// <remarks/>
        public string radioStatus {
            get {
                return this.radioStatusField;
            }
            set {
                this.radioStatusField = value;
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
        public ConsoleCapabilityProfileType consolecapabilityprofile {
            get {
                return this.consolecapabilityprofileField;
            }
            set {
                this.consolecapabilityprofileField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConsoleCapabilityProfileType {
        
        private string canModifyAudioDestinationField;
        
        private string canSetCriticalResourceField;
        
        private string indicateInboundCallField;
        
        private string displayInboundPttField;
        
        private string enableInstantTransmitField;
        
        private string enableSingleSelectField;
        
        private string enableVolumeControlField;
        
        /// <remarks/>
        public ConsoleCapabilityProfileType() {
            this.canModifyAudioDestinationField = "Yes";
            this.canSetCriticalResourceField = "Yes";
            this.indicateInboundCallField = "Yes";
            this.displayInboundPttField = "Yes";
            this.enableInstantTransmitField = "Yes";
            this.enableSingleSelectField = "Yes";
            this.enableVolumeControlField = "Yes";
        }
        
        /// <remarks/>
        public string canModifyAudioDestination {
            get {
                return this.canModifyAudioDestinationField;
            }
            set {
                this.canModifyAudioDestinationField = value;
            }
        }
        
        /// <remarks/>
        public string canSetCriticalResource {
            get {
                return this.canSetCriticalResourceField;
            }
            set {
                this.canSetCriticalResourceField = value;
            }
        }
        
        /// <remarks/>
        public string indicateInboundCall {
            get {
                return this.indicateInboundCallField;
            }
            set {
                this.indicateInboundCallField = value;
            }
        }
        
        /// <remarks/>
        public string displayInboundPtt {
            get {
                return this.displayInboundPttField;
            }
            set {
                this.displayInboundPttField = value;
            }
        }
        
        /// <remarks/>
        public string enableInstantTransmit {
            get {
                return this.enableInstantTransmitField;
            }
            set {
                this.enableInstantTransmitField = value;
            }
        }
        
        /// <remarks/>
        public string enableSingleSelect {
            get {
                return this.enableSingleSelectField;
            }
            set {
                this.enableSingleSelectField = value;
            }
        }
        
        /// <remarks/>
        public string enableVolumeControl {
            get {
                return this.enableVolumeControlField;
            }
            set {
                this.enableVolumeControlField = value;
            }
        }
    }
}
