namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class CcgwList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private Ccgw[] ccgwField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Ccgw")]
        public Ccgw[] Ccgw {
            get {
                return this.ccgwField;
            }
            set {
                this.ccgwField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class CommonConvChanAnalogInterfaceParametersType {
        
        private int avgInboundG728AudioLevelField;
        
        private int avgOutboundG728AudioLevelField;
        
        private int inboundAgcKneeSettingField;
        
        private CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType inboundGainControlTypeField;
        
        private int outboundAlignmentToneLevelField;
        
        public CommonConvChanAnalogInterfaceParametersType() {
            this.avgInboundG728AudioLevel = -26;
            this.avgOutboundG728AudioLevel = -26;
            this.inboundAgcKneeSetting = -25;
            this.inboundGainControlType = CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType.AGCOff;
            this.outboundAlignmentToneLevel = -10;
        }
        
        [System.ComponentModel.DefaultValueAttribute(-26)]
        public int avgInboundG728AudioLevel {
            get {
                return this.avgInboundG728AudioLevelField;
            }
            set {
                this.avgInboundG728AudioLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-26)]
        public int avgOutboundG728AudioLevel {
            get {
                return this.avgOutboundG728AudioLevelField;
            }
            set {
                this.avgOutboundG728AudioLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-25)]
        public int inboundAgcKneeSetting {
            get {
                return this.inboundAgcKneeSettingField;
            }
            set {
                this.inboundAgcKneeSettingField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType.AGCOff)]
        public CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType inboundGainControlType {
            get {
                return this.inboundGainControlTypeField;
            }
            set {
                this.inboundGainControlTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-10)]
        public int outboundAlignmentToneLevel {
            get {
                return this.outboundAlignmentToneLevelField;
            }
            set {
                this.outboundAlignmentToneLevelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class CommonConvChanSignalingParametersType {
        
        private int ackDelayTimerField;
        
        private CommonConvChanSignalingParametersTypeEmergencyAlarm emergencyAlarmField;
        
        private CommonConvChanSignalingParametersTypeEmergencyRecognize emergencyRecognizeField;
        
        private CommonConvChanSignalingParametersTypeEndEmergency endEmergencyField;
        
        private CommonConvChanSignalingParametersTypeInboundCallAlert inboundCallAlertField;
        
        private CommonConvChanSignalingParametersTypeInboundEmergency inboundEmergencyField;
        
        private CommonConvChanSignalingParametersTypeMessageUpdate messageUpdateField;
        
        private CommonConvChanSignalingParametersTypeOutboundCallAlert outboundCallAlertField;
        
        private CommonConvChanSignalingParametersTypeRadioCheck radioCheckField;
        
        private CommonConvChanSignalingParametersTypeRadioEnableDisable radioEnableDisableField;
        
        private CommonConvChanSignalingParametersTypeRemoteMonitor remoteMonitorField;
        
        private int retryDelayTimerField;
        
        private CommonConvChanSignalingParametersTypeStatusRequest statusRequestField;
        
        private CommonConvChanSignalingParametersTypeStatusUpdate statusUpdateField;
        
        public CommonConvChanSignalingParametersType() {
            this.ackDelayTimer = 0;
            this.emergencyAlarm = CommonConvChanSignalingParametersTypeEmergencyAlarm.Yes;
            this.emergencyRecognize = CommonConvChanSignalingParametersTypeEmergencyRecognize.Yes;
            this.endEmergency = CommonConvChanSignalingParametersTypeEndEmergency.Yes;
            this.inboundCallAlert = CommonConvChanSignalingParametersTypeInboundCallAlert.Yes;
            this.inboundEmergency = CommonConvChanSignalingParametersTypeInboundEmergency.Yes;
            this.messageUpdate = CommonConvChanSignalingParametersTypeMessageUpdate.No;
            this.outboundCallAlert = CommonConvChanSignalingParametersTypeOutboundCallAlert.Yes;
            this.radioCheck = CommonConvChanSignalingParametersTypeRadioCheck.No;
            this.radioEnableDisable = CommonConvChanSignalingParametersTypeRadioEnableDisable.No;
            this.remoteMonitor = CommonConvChanSignalingParametersTypeRemoteMonitor.No;
            this.retryDelayTimer = 2;
            this.statusRequest = CommonConvChanSignalingParametersTypeStatusRequest.No;
            this.statusUpdate = CommonConvChanSignalingParametersTypeStatusUpdate.No;
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ackDelayTimer {
            get {
                return this.ackDelayTimerField;
            }
            set {
                this.ackDelayTimerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeEmergencyAlarm.Yes)]
        public CommonConvChanSignalingParametersTypeEmergencyAlarm emergencyAlarm {
            get {
                return this.emergencyAlarmField;
            }
            set {
                this.emergencyAlarmField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeEmergencyRecognize.Yes)]
        public CommonConvChanSignalingParametersTypeEmergencyRecognize emergencyRecognize {
            get {
                return this.emergencyRecognizeField;
            }
            set {
                this.emergencyRecognizeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeEndEmergency.Yes)]
        public CommonConvChanSignalingParametersTypeEndEmergency endEmergency {
            get {
                return this.endEmergencyField;
            }
            set {
                this.endEmergencyField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeInboundCallAlert.Yes)]
        public CommonConvChanSignalingParametersTypeInboundCallAlert inboundCallAlert {
            get {
                return this.inboundCallAlertField;
            }
            set {
                this.inboundCallAlertField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeInboundEmergency.Yes)]
        public CommonConvChanSignalingParametersTypeInboundEmergency inboundEmergency {
            get {
                return this.inboundEmergencyField;
            }
            set {
                this.inboundEmergencyField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeMessageUpdate.No)]
        public CommonConvChanSignalingParametersTypeMessageUpdate messageUpdate {
            get {
                return this.messageUpdateField;
            }
            set {
                this.messageUpdateField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeOutboundCallAlert.Yes)]
        public CommonConvChanSignalingParametersTypeOutboundCallAlert outboundCallAlert {
            get {
                return this.outboundCallAlertField;
            }
            set {
                this.outboundCallAlertField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeRadioCheck.No)]
        public CommonConvChanSignalingParametersTypeRadioCheck radioCheck {
            get {
                return this.radioCheckField;
            }
            set {
                this.radioCheckField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeRadioEnableDisable.No)]
        public CommonConvChanSignalingParametersTypeRadioEnableDisable radioEnableDisable {
            get {
                return this.radioEnableDisableField;
            }
            set {
                this.radioEnableDisableField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeRemoteMonitor.No)]
        public CommonConvChanSignalingParametersTypeRemoteMonitor remoteMonitor {
            get {
                return this.remoteMonitorField;
            }
            set {
                this.remoteMonitorField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(2)]
        public int retryDelayTimer {
            get {
                return this.retryDelayTimerField;
            }
            set {
                this.retryDelayTimerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeStatusRequest.No)]
        public CommonConvChanSignalingParametersTypeStatusRequest statusRequest {
            get {
                return this.statusRequestField;
            }
            set {
                this.statusRequestField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CommonConvChanSignalingParametersTypeStatusUpdate.No)]
        public CommonConvChanSignalingParametersTypeStatusUpdate statusUpdate {
            get {
                return this.statusUpdateField;
            }
            set {
                this.statusUpdateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class CommonReferenceKey {
        
        private string ckrAliasField;
        
        private int ckrIndexField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ckrAlias {
            get {
                return this.ckrAliasField;
            }
            set {
                this.ckrAliasField = value;
            }
        }
        
        public int ckrIndex {
            get {
                return this.ckrIndexField;
            }
            set {
                this.ckrIndexField = value;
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
        
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class CommonReferenceKeyList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private CommonReferenceKey[] commonReferenceKeyField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CommonReferenceKey")]
        public CommonReferenceKey[] CommonReferenceKey {
            get {
                return this.commonReferenceKeyField;
            }
            set {
                this.commonReferenceKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConsoleCapabilityProfileType {
        
        private ConsoleCapabilityProfileTypeCanModifyAudioDestination canModifyAudioDestinationField;
        
        private ConsoleCapabilityProfileTypeCanSetCriticalResource canSetCriticalResourceField;
        
        private ConsoleCapabilityProfileTypeDisplayInboundPtt displayInboundPttField;
        
        private ConsoleCapabilityProfileTypeEnableInstantTransmit enableInstantTransmitField;
        
        private ConsoleCapabilityProfileTypeEnableSingleSelect enableSingleSelectField;
        
        private ConsoleCapabilityProfileTypeEnableVolumeControl enableVolumeControlField;
        
        private ConsoleCapabilityProfileTypeIndicateInboundCall indicateInboundCallField;
        
        public ConsoleCapabilityProfileType() {
            this.canModifyAudioDestination = ConsoleCapabilityProfileTypeCanModifyAudioDestination.Yes;
            this.canSetCriticalResource = ConsoleCapabilityProfileTypeCanSetCriticalResource.Yes;
            this.displayInboundPtt = ConsoleCapabilityProfileTypeDisplayInboundPtt.Yes;
            this.enableInstantTransmit = ConsoleCapabilityProfileTypeEnableInstantTransmit.Yes;
            this.enableSingleSelect = ConsoleCapabilityProfileTypeEnableSingleSelect.Yes;
            this.enableVolumeControl = ConsoleCapabilityProfileTypeEnableVolumeControl.Yes;
            this.indicateInboundCall = ConsoleCapabilityProfileTypeIndicateInboundCall.Yes;
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleCapabilityProfileTypeCanModifyAudioDestination.Yes)]
        public ConsoleCapabilityProfileTypeCanModifyAudioDestination canModifyAudioDestination {
            get {
                return this.canModifyAudioDestinationField;
            }
            set {
                this.canModifyAudioDestinationField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleCapabilityProfileTypeCanSetCriticalResource.Yes)]
        public ConsoleCapabilityProfileTypeCanSetCriticalResource canSetCriticalResource {
            get {
                return this.canSetCriticalResourceField;
            }
            set {
                this.canSetCriticalResourceField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleCapabilityProfileTypeDisplayInboundPtt.Yes)]
        public ConsoleCapabilityProfileTypeDisplayInboundPtt displayInboundPtt {
            get {
                return this.displayInboundPttField;
            }
            set {
                this.displayInboundPttField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleCapabilityProfileTypeEnableInstantTransmit.Yes)]
        public ConsoleCapabilityProfileTypeEnableInstantTransmit enableInstantTransmit {
            get {
                return this.enableInstantTransmitField;
            }
            set {
                this.enableInstantTransmitField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleCapabilityProfileTypeEnableSingleSelect.Yes)]
        public ConsoleCapabilityProfileTypeEnableSingleSelect enableSingleSelect {
            get {
                return this.enableSingleSelectField;
            }
            set {
                this.enableSingleSelectField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleCapabilityProfileTypeEnableVolumeControl.Yes)]
        public ConsoleCapabilityProfileTypeEnableVolumeControl enableVolumeControl {
            get {
                return this.enableVolumeControlField;
            }
            set {
                this.enableVolumeControlField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleCapabilityProfileTypeIndicateInboundCall.Yes)]
        public ConsoleCapabilityProfileTypeIndicateInboundCall indicateInboundCall {
            get {
                return this.indicateInboundCallField;
            }
            set {
                this.indicateInboundCallField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ConsoleGroupCapabilityProfile {
        
        private ConsoleGroupCapabilityProfileChannelMarker channelMarkerField;
        
        private ConsoleCapabilityProfileType consolecapabilityprofileField;
        
        private ConsoleGroupCapabilityProfileEmergAck emergAckField;
        
        private ConsoleGroupCapabilityProfileEmergAlarm emergAlarmField;
        
        private ConsoleGroupCapabilityProfileEmergeSetup emergeSetupField;
        
        private ConsoleGroupCapabilityProfileEndEmerg endEmergField;
        
        private ConsoleGroupCapabilityProfileInboundEmerg inboundEmergField;
        
        private ConsoleGroupCapabilityProfileLoggingGroupCall loggingGroupCallField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ConsoleGroupCapabilityProfilePatch patchField;
        
        private ConsoleGroupCapabilityProfilePrioritySelect prioritySelectField;
        
        private string profileAliasField;
        
        private int profileIdField;
        
        private ConsoleGroupCapabilityProfileRadioStatus radioStatusField;
        
        private ConsoleGroupCapabilityProfileRemoteMonitor remoteMonitorField;
        
        private ConsoleGroupCapabilityProfileRepeaterOn repeaterOnField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public ConsoleGroupCapabilityProfile() {
            this.channelMarker = ConsoleGroupCapabilityProfileChannelMarker.Yes;
            this.emergAck = ConsoleGroupCapabilityProfileEmergAck.Yes;
            this.emergAlarm = ConsoleGroupCapabilityProfileEmergAlarm.Yes;
            this.emergeSetup = ConsoleGroupCapabilityProfileEmergeSetup.No;
            this.endEmerg = ConsoleGroupCapabilityProfileEndEmerg.Yes;
            this.inboundEmerg = ConsoleGroupCapabilityProfileInboundEmerg.Yes;
            this.loggingGroupCall = ConsoleGroupCapabilityProfileLoggingGroupCall.Yes;
            this.patch = ConsoleGroupCapabilityProfilePatch.Yes;
            this.prioritySelect = ConsoleGroupCapabilityProfilePrioritySelect.No;
            this.radioStatus = ConsoleGroupCapabilityProfileRadioStatus.Yes;
            this.remoteMonitor = ConsoleGroupCapabilityProfileRemoteMonitor.No;
            this.repeaterOn = ConsoleGroupCapabilityProfileRepeaterOn.No;
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileChannelMarker.Yes)]
        public ConsoleGroupCapabilityProfileChannelMarker channelMarker {
            get {
                return this.channelMarkerField;
            }
            set {
                this.channelMarkerField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileEmergAck.Yes)]
        public ConsoleGroupCapabilityProfileEmergAck emergAck {
            get {
                return this.emergAckField;
            }
            set {
                this.emergAckField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileEmergAlarm.Yes)]
        public ConsoleGroupCapabilityProfileEmergAlarm emergAlarm {
            get {
                return this.emergAlarmField;
            }
            set {
                this.emergAlarmField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileEmergeSetup.No)]
        public ConsoleGroupCapabilityProfileEmergeSetup emergeSetup {
            get {
                return this.emergeSetupField;
            }
            set {
                this.emergeSetupField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileEndEmerg.Yes)]
        public ConsoleGroupCapabilityProfileEndEmerg endEmerg {
            get {
                return this.endEmergField;
            }
            set {
                this.endEmergField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileInboundEmerg.Yes)]
        public ConsoleGroupCapabilityProfileInboundEmerg inboundEmerg {
            get {
                return this.inboundEmergField;
            }
            set {
                this.inboundEmergField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileLoggingGroupCall.Yes)]
        public ConsoleGroupCapabilityProfileLoggingGroupCall loggingGroupCall {
            get {
                return this.loggingGroupCallField;
            }
            set {
                this.loggingGroupCallField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfilePatch.Yes)]
        public ConsoleGroupCapabilityProfilePatch patch {
            get {
                return this.patchField;
            }
            set {
                this.patchField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfilePrioritySelect.No)]
        public ConsoleGroupCapabilityProfilePrioritySelect prioritySelect {
            get {
                return this.prioritySelectField;
            }
            set {
                this.prioritySelectField = value;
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
        
        public int profileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileRadioStatus.Yes)]
        public ConsoleGroupCapabilityProfileRadioStatus radioStatus {
            get {
                return this.radioStatusField;
            }
            set {
                this.radioStatusField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileRemoteMonitor.No)]
        public ConsoleGroupCapabilityProfileRemoteMonitor remoteMonitor {
            get {
                return this.remoteMonitorField;
            }
            set {
                this.remoteMonitorField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleGroupCapabilityProfileRepeaterOn.No)]
        public ConsoleGroupCapabilityProfileRepeaterOn repeaterOn {
            get {
                return this.repeaterOnField;
            }
            set {
                this.repeaterOnField = value;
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
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ConsoleGroupCapabilityProfileList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ConsoleGroupCapabilityProfile[] consoleGroupCapabilityProfileField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConsoleGroupCapabilityProfile")]
        public ConsoleGroupCapabilityProfile[] ConsoleGroupCapabilityProfile {
            get {
                return this.consoleGroupCapabilityProfileField;
            }
            set {
                this.consoleGroupCapabilityProfileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConsolePlatformType {
        
        private string aliasField;
        
        private ConsolePlatformTypeAmbeNoiseSupprAlg ambeNoiseSupprAlgField;
        
        private string hostnameField;
        
        private ConsolePlatformTypeInboundEventDisplay inboundEventDisplayField;
        
        private ConsolePlatformTypeOtekCapable otekCapableField;
        
        private int otekInactivityTimeField;
        
        private ConsolePlatformTypeOtekRxSecurityLevel otekRxSecurityLevelField;
        
        private ConsolePlatformTypeOtekTxSecurityLevel otekTxSecurityLevelField;
        
        private int platformIdField;
        
        public ConsolePlatformType() {
            this.ambeNoiseSupprAlg = ConsolePlatformTypeAmbeNoiseSupprAlg.Enable;
            this.inboundEventDisplay = ConsolePlatformTypeInboundEventDisplay.No;
            this.otekCapable = ConsolePlatformTypeOtekCapable.No;
            this.otekInactivityTime = 8;
            this.otekRxSecurityLevel = ConsolePlatformTypeOtekRxSecurityLevel.Enhanced;
            this.otekTxSecurityLevel = ConsolePlatformTypeOtekTxSecurityLevel.Enhanced;
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsolePlatformTypeAmbeNoiseSupprAlg.Enable)]
        public ConsolePlatformTypeAmbeNoiseSupprAlg ambeNoiseSupprAlg {
            get {
                return this.ambeNoiseSupprAlgField;
            }
            set {
                this.ambeNoiseSupprAlgField = value;
            }
        }
        
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsolePlatformTypeInboundEventDisplay.No)]
        public ConsolePlatformTypeInboundEventDisplay inboundEventDisplay {
            get {
                return this.inboundEventDisplayField;
            }
            set {
                this.inboundEventDisplayField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsolePlatformTypeOtekCapable.No)]
        public ConsolePlatformTypeOtekCapable otekCapable {
            get {
                return this.otekCapableField;
            }
            set {
                this.otekCapableField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(8)]
        public int otekInactivityTime {
            get {
                return this.otekInactivityTimeField;
            }
            set {
                this.otekInactivityTimeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsolePlatformTypeOtekRxSecurityLevel.Enhanced)]
        public ConsolePlatformTypeOtekRxSecurityLevel otekRxSecurityLevel {
            get {
                return this.otekRxSecurityLevelField;
            }
            set {
                this.otekRxSecurityLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsolePlatformTypeOtekTxSecurityLevel.Enhanced)]
        public ConsolePlatformTypeOtekTxSecurityLevel otekTxSecurityLevel {
            get {
                return this.otekTxSecurityLevelField;
            }
            set {
                this.otekTxSecurityLevelField = value;
            }
        }
        
        public int platformId {
            get {
                return this.platformIdField;
            }
            set {
                this.platformIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class ConsoleSecureCardType {
        
        private int secureCardIdField;
        
        public int secureCardId {
            get {
                return this.secureCardIdField;
            }
            set {
                this.secureCardIdField = value;
            }
        }
    }
}
