namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class AcimConventionalChannel {
        
        private int channelIdField;
        
        private AcimConventionalChannelNodeType nodeTypeField;
        
        private AcimConventionalChannelBaseType baseTypeField;
        
        private int freqSelectField;
        
        private AcimConventionalChannelInterfaceType interfaceTypeField;
        
        private AcimConventionalChannelV24ClockSource v24ClockSourceField;
        
        private AcimConventionalChannelMethodToKeyTransmitter methodToKeyTransmitterField;
        
        private AcimConventionalChannelTransmitMode transmitModeField;
        
        private AcimConventionalChannelChannelPartition channelPartitionField;
        
        private int tonePreTimeDelayField;
        
        private int preTimeDelayField;
        
        private AcimConventionalChannelPageDeemphasis pageDeemphasisField;
        
        private AcimConventionalChannelMdcSignalingCapability mdcSignalingCapabilityField;
        
        private AcimConventionalChannelImpedance impedanceField;
        
        private AcimConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;
        
        private AcimConventionalChannelTransmitModeDefault transmitModeDefaultField;
        
        private AcimConventionalChannelSecureKeyIn secureKeyInField;
        
        private AcimConventionalChannelOutboundPttId outboundPttIdField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ConventionalChannelType conventionalchannelField;
        
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;
        
        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;
        
        private string conventionalsiteRefUriField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string securitygroupRefUriField;
        
        private string mainaltchannelRefUriField;
        
        private FrequencyType[] frequencyListField;
        
        private string conventionalchanneltalkgroupRefUriField;
        
        private string defaultckrRefUriField;
        
        private string[] ckrlistListField;
        
        private string quickcall1RefUriField;
        
        private string quickcall2bRefUriField;
        
        private string quickcall2cRefUriField;
        
        private string quickcall2dRefUriField;
        
        private string quickcall2eRefUriField;
        
        private string dtmftouchcodeRefUriField;
        
        private string knoxtouchcodeRefUriField;
        
        private string singletone05RefUriField;
        
        private string singletone15RefUriField;
        
        private string motorola56toneRefUriField;
        
        public AcimConventionalChannel() {
            this.nodeTypeField = AcimConventionalChannelNodeType.T1R1;
            this.baseTypeField = AcimConventionalChannelBaseType.T1Standard;
            this.interfaceTypeField = AcimConventionalChannelInterfaceType.V24;
            this.v24ClockSourceField = AcimConventionalChannelV24ClockSource.Internal;
            this.methodToKeyTransmitterField = AcimConventionalChannelMethodToKeyTransmitter.Digital;
            this.transmitModeField = AcimConventionalChannelTransmitMode.Both;
            this.channelPartitionField = AcimConventionalChannelChannelPartition.NonPartitioned;
            this.tonePreTimeDelayField = 0;
            this.preTimeDelayField = 300;
            this.pageDeemphasisField = AcimConventionalChannelPageDeemphasis.Yes;
            this.mdcSignalingCapabilityField = AcimConventionalChannelMdcSignalingCapability.No;
            this.impedanceField = AcimConventionalChannelImpedance.Item600Ohms;
            this.twoWireTxRxorFourWireTxImpedField = AcimConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.transmitModeDefaultField = AcimConventionalChannelTransmitModeDefault.DigitalClear;
            this.secureKeyInField = AcimConventionalChannelSecureKeyIn.No;
            this.outboundPttIdField = AcimConventionalChannelOutboundPttId.Yes;
        }

        /// <remarks/>
        public int channelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelBaseType baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }
        
        /// <remarks/>
        public int freqSelect {
            get {
                return this.freqSelectField;
            }
            set {
                this.freqSelectField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelInterfaceType.V24)]
        public AcimConventionalChannelInterfaceType interfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelV24ClockSource v24ClockSource {
            get {
                return this.v24ClockSourceField;
            }
            set {
                this.v24ClockSourceField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelMethodToKeyTransmitter methodToKeyTransmitter {
            get {
                return this.methodToKeyTransmitterField;
            }
            set {
                this.methodToKeyTransmitterField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelTransmitMode.Both)]
        public AcimConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(AcimConventionalChannelChannelPartition.NonPartitioned)]
        public AcimConventionalChannelChannelPartition channelPartition {
            get {
                return this.channelPartitionField;
            }
            set {
                this.channelPartitionField = value;
            }
        }
        
        /// <remarks/>
        public int tonePreTimeDelay {
            get {
                return this.tonePreTimeDelayField;
            }
            set {
                this.tonePreTimeDelayField = value;
            }
        }
        
        /// <remarks/>
        public int preTimeDelay {
            get {
                return this.preTimeDelayField;
            }
            set {
                this.preTimeDelayField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelPageDeemphasis pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelMdcSignalingCapability mdcSignalingCapability {
            get {
                return this.mdcSignalingCapabilityField;
            }
            set {
                this.mdcSignalingCapabilityField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelImpedance impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelTransmitModeDefault transmitModeDefault {
            get {
                return this.transmitModeDefaultField;
            }
            set {
                this.transmitModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelSecureKeyIn secureKeyIn {
            get {
                return this.secureKeyInField;
            }
            set {
                this.secureKeyInField = value;
            }
        }
        
        /// <remarks/>
        public AcimConventionalChannelOutboundPttId outboundPttId {
            get {
                return this.outboundPttIdField;
            }
            set {
                this.outboundPttIdField = value;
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
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters {
            get {
                return this.commonconvchananaloginterfaceparametersField;
            }
            set {
                this.commonconvchananaloginterfaceparametersField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersType commonconvchansignalingparameters {
            get {
                return this.commonconvchansignalingparametersField;
            }
            set {
                this.commonconvchansignalingparametersField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalchannelgroupRefUri {
            get {
                return this.conventionalchannelgroupRefUriField;
            }
            set {
                this.conventionalchannelgroupRefUriField = value;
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
        public string mainaltchannelRefUri {
            get {
                return this.mainaltchannelRefUriField;
            }
            set {
                this.mainaltchannelRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("frequency", IsNullable=false)]
        public FrequencyType[] frequencyList {
            get {
                return this.frequencyListField;
            }
            set {
                this.frequencyListField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalchanneltalkgroupRefUri {
            get {
                return this.conventionalchanneltalkgroupRefUriField;
            }
            set {
                this.conventionalchanneltalkgroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defaultckrRefUri {
            get {
                return this.defaultckrRefUriField;
            }
            set {
                this.defaultckrRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ckrlistRefUri", IsNullable=false)]
        public string[] ckrlistList {
            get {
                return this.ckrlistListField;
            }
            set {
                this.ckrlistListField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall1RefUri {
            get {
                return this.quickcall1RefUriField;
            }
            set {
                this.quickcall1RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2bRefUri {
            get {
                return this.quickcall2bRefUriField;
            }
            set {
                this.quickcall2bRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2cRefUri {
            get {
                return this.quickcall2cRefUriField;
            }
            set {
                this.quickcall2cRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2dRefUri {
            get {
                return this.quickcall2dRefUriField;
            }
            set {
                this.quickcall2dRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2eRefUri {
            get {
                return this.quickcall2eRefUriField;
            }
            set {
                this.quickcall2eRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string dtmftouchcodeRefUri {
            get {
                return this.dtmftouchcodeRefUriField;
            }
            set {
                this.dtmftouchcodeRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string knoxtouchcodeRefUri {
            get {
                return this.knoxtouchcodeRefUriField;
            }
            set {
                this.knoxtouchcodeRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string singletone05RefUri {
            get {
                return this.singletone05RefUriField;
            }
            set {
                this.singletone05RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string singletone15RefUri {
            get {
                return this.singletone15RefUriField;
            }
            set {
                this.singletone15RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string motorola56toneRefUri {
            get {
                return this.motorola56toneRefUriField;
            }
            set {
                this.motorola56toneRefUriField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class ConventionalChannelType {
        
        private string channelAliasField;
        
        private ConventionalChannelTypeInboundCall inboundCallField;
        
        private int channelPriorityField;
        
        private ConventionalChannelTypeChannelMarker channelMarkerField;
        
        private ConventionalChannelTypeLogging loggingField;
        
        private ConventionalChannelTypePatch patchField;
        
        private ConventionalChannelTypeChannelRole channelRoleField;
        
        private ConventionalChannelTypeSecureCommunicationMode secureCommunicationModeField;
        
        private ConventionalChannelTypeAdvancedSecureNet advancedSecureNetField;
        
        private ConventionalChannelTypeCriticalResourceSelect criticalResourceSelectField;
        
        private ConventionalChannelTypeInstantTransmit instantTransmitField;
        
        private ConventionalChannelTypePttIdStatus pttIdStatusField;
        
        private ConventionalChannelTypeSingleSelect singleSelectField;
        
        private ConventionalChannelTypeVolumeControl volumeControlField;
        
        public ConventionalChannelType() {
            this.inboundCallField = ConventionalChannelTypeInboundCall.Yes;
            this.channelPriorityField = 10;
            this.channelMarkerField = ConventionalChannelTypeChannelMarker.Yes;
            this.loggingField = ConventionalChannelTypeLogging.Yes;
            this.patchField = ConventionalChannelTypePatch.Yes;
            this.channelRoleField = ConventionalChannelTypeChannelRole.Standalone;
            this.secureCommunicationModeField = ConventionalChannelTypeSecureCommunicationMode.Clear;
            this.advancedSecureNetField = ConventionalChannelTypeAdvancedSecureNet.No;
            this.criticalResourceSelectField = ConventionalChannelTypeCriticalResourceSelect.Yes;
            this.instantTransmitField = ConventionalChannelTypeInstantTransmit.Yes;
            this.pttIdStatusField = ConventionalChannelTypePttIdStatus.Yes;
            this.singleSelectField = ConventionalChannelTypeSingleSelect.Yes;
            this.volumeControlField = ConventionalChannelTypeVolumeControl.Yes;
        }
        
        /// <remarks/>
        public string channelAlias {
            get {
                return this.channelAliasField;
            }
            set {
                this.channelAliasField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeInboundCall inboundCall {
            get {
                return this.inboundCallField;
            }
            set {
                this.inboundCallField = value;
            }
        }
        
        /// <remarks/>
        public int channelPriority {
            get {
                return this.channelPriorityField;
            }
            set {
                this.channelPriorityField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeChannelMarker channelMarker {
            get {
                return this.channelMarkerField;
            }
            set {
                this.channelMarkerField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeLogging logging {
            get {
                return this.loggingField;
            }
            set {
                this.loggingField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypePatch patch {
            get {
                return this.patchField;
            }
            set {
                this.patchField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeChannelRole channelRole {
            get {
                return this.channelRoleField;
            }
            set {
                this.channelRoleField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeAdvancedSecureNet advancedSecureNet {
            get {
                return this.advancedSecureNetField;
            }
            set {
                this.advancedSecureNetField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeCriticalResourceSelect criticalResourceSelect {
            get {
                return this.criticalResourceSelectField;
            }
            set {
                this.criticalResourceSelectField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeInstantTransmit instantTransmit {
            get {
                return this.instantTransmitField;
            }
            set {
                this.instantTransmitField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypePttIdStatus pttIdStatus {
            get {
                return this.pttIdStatusField;
            }
            set {
                this.pttIdStatusField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeSingleSelect singleSelect {
            get {
                return this.singleSelectField;
            }
            set {
                this.singleSelectField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelTypeVolumeControl volumeControl {
            get {
                return this.volumeControlField;
            }
            set {
                this.volumeControlField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class CommonConvChanAnalogInterfaceParametersType {
        
        private int avgInboundG728AudioLevelField;
        
        private int avgOutboundG728AudioLevelField;
        
        private int inboundAgcKneeSettingField;
        
        private CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType inboundGainControlTypeField;
        
        private int outboundAlignmentToneLevelField;
        
        public CommonConvChanAnalogInterfaceParametersType() {
            this.avgInboundG728AudioLevelField = -26;
            this.avgOutboundG728AudioLevelField = -26;
            this.inboundAgcKneeSettingField = -25;
            this.inboundGainControlTypeField = CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType.AGCOff;
            this.outboundAlignmentToneLevelField = -10;
        }
        
        /// <remarks/>
        public int avgInboundG728AudioLevel {
            get {
                return this.avgInboundG728AudioLevelField;
            }
            set {
                this.avgInboundG728AudioLevelField = value;
            }
        }
        
        /// <remarks/>
        public int avgOutboundG728AudioLevel {
            get {
                return this.avgOutboundG728AudioLevelField;
            }
            set {
                this.avgOutboundG728AudioLevelField = value;
            }
        }
        
        /// <remarks/>
        public int inboundAgcKneeSetting {
            get {
                return this.inboundAgcKneeSettingField;
            }
            set {
                this.inboundAgcKneeSettingField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType inboundGainControlType {
            get {
                return this.inboundGainControlTypeField;
            }
            set {
                this.inboundGainControlTypeField = value;
            }
        }
        
        /// <remarks/>
        public int outboundAlignmentToneLevel {
            get {
                return this.outboundAlignmentToneLevelField;
            }
            set {
                this.outboundAlignmentToneLevelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class CommonConvChanSignalingParametersType {
        
        private CommonConvChanSignalingParametersTypeStatusUpdate statusUpdateField;
        
        private CommonConvChanSignalingParametersTypeStatusRequest statusRequestField;
        
        private CommonConvChanSignalingParametersTypeMessageUpdate messageUpdateField;
        
        private CommonConvChanSignalingParametersTypeRadioCheck radioCheckField;
        
        private CommonConvChanSignalingParametersTypeRadioEnableDisable radioEnableDisableField;
        
        private CommonConvChanSignalingParametersTypeRemoteMonitor remoteMonitorField;
        
        private CommonConvChanSignalingParametersTypeInboundCallAlert inboundCallAlertField;
        
        private CommonConvChanSignalingParametersTypeOutboundCallAlert outboundCallAlertField;
        
        private CommonConvChanSignalingParametersTypeInboundEmergency inboundEmergencyField;
        
        private CommonConvChanSignalingParametersTypeEmergencyRecognize emergencyRecognizeField;
        
        private CommonConvChanSignalingParametersTypeEndEmergency endEmergencyField;
        
        private CommonConvChanSignalingParametersTypeEmergencyAlarm emergencyAlarmField;
        
        private int ackDelayTimerField;
        
        private int retryDelayTimerField;
        
        public CommonConvChanSignalingParametersType() {
            this.statusUpdateField = CommonConvChanSignalingParametersTypeStatusUpdate.No;
            this.statusRequestField = CommonConvChanSignalingParametersTypeStatusRequest.No;
            this.messageUpdateField = CommonConvChanSignalingParametersTypeMessageUpdate.No;
            this.radioCheckField = CommonConvChanSignalingParametersTypeRadioCheck.No;
            this.radioEnableDisableField = CommonConvChanSignalingParametersTypeRadioEnableDisable.No;
            this.remoteMonitorField = CommonConvChanSignalingParametersTypeRemoteMonitor.No;
            this.inboundCallAlertField = CommonConvChanSignalingParametersTypeInboundCallAlert.Yes;
            this.outboundCallAlertField = CommonConvChanSignalingParametersTypeOutboundCallAlert.Yes;
            this.inboundEmergencyField = CommonConvChanSignalingParametersTypeInboundEmergency.Yes;
            this.emergencyRecognizeField = CommonConvChanSignalingParametersTypeEmergencyRecognize.Yes;
            this.endEmergencyField = CommonConvChanSignalingParametersTypeEndEmergency.Yes;
            this.emergencyAlarmField = CommonConvChanSignalingParametersTypeEmergencyAlarm.Yes;
            this.ackDelayTimerField = 0;
            this.retryDelayTimerField = 2;
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeStatusUpdate statusUpdate {
            get {
                return this.statusUpdateField;
            }
            set {
                this.statusUpdateField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeStatusRequest statusRequest {
            get {
                return this.statusRequestField;
            }
            set {
                this.statusRequestField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeMessageUpdate messageUpdate {
            get {
                return this.messageUpdateField;
            }
            set {
                this.messageUpdateField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeRadioCheck radioCheck {
            get {
                return this.radioCheckField;
            }
            set {
                this.radioCheckField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeRadioEnableDisable radioEnableDisable {
            get {
                return this.radioEnableDisableField;
            }
            set {
                this.radioEnableDisableField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeRemoteMonitor remoteMonitor {
            get {
                return this.remoteMonitorField;
            }
            set {
                this.remoteMonitorField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeInboundCallAlert inboundCallAlert {
            get {
                return this.inboundCallAlertField;
            }
            set {
                this.inboundCallAlertField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeOutboundCallAlert outboundCallAlert {
            get {
                return this.outboundCallAlertField;
            }
            set {
                this.outboundCallAlertField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeInboundEmergency inboundEmergency {
            get {
                return this.inboundEmergencyField;
            }
            set {
                this.inboundEmergencyField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeEmergencyRecognize emergencyRecognize {
            get {
                return this.emergencyRecognizeField;
            }
            set {
                this.emergencyRecognizeField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeEndEmergency endEmergency {
            get {
                return this.endEmergencyField;
            }
            set {
                this.endEmergencyField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersTypeEmergencyAlarm emergencyAlarm {
            get {
                return this.emergencyAlarmField;
            }
            set {
                this.emergencyAlarmField = value;
            }
        }
        
        /// <remarks/>
        public int ackDelayTimer {
            get {
                return this.ackDelayTimerField;
            }
            set {
                this.ackDelayTimerField = value;
            }
        }
        
        /// <remarks/>
        public int retryDelayTimer {
            get {
                return this.retryDelayTimerField;
            }
            set {
                this.retryDelayTimerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class FrequencyType {
        
        private int frequencyIdField;
        
        private bool frequencyIdFieldSpecified;
        
        private string frequencyAliasField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        /// <remarks/>
        public int frequencyId {
            get {
                return this.frequencyIdField;
            }
            set {
                this.frequencyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frequencyIdSpecified {
            get {
                return this.frequencyIdFieldSpecified;
            }
            set {
                this.frequencyIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string frequencyAlias {
            get {
                return this.frequencyAliasField;
            }
            set {
                this.frequencyAliasField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class AcimConventionalChannelList {
        
        private AcimConventionalChannel[] acimConventionalChannelField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AcimConventionalChannel")]
        public AcimConventionalChannel[] AcimConventionalChannel {
            get {
                return this.acimConventionalChannelField;
            }
            set {
                this.acimConventionalChannelField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class deletedAcimConventionalChannelList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class AgencyGroup {
        
        private AgencyGroupInterruptOrWaitMode interruptOrWaitModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private GroupType groupField;
        
        private string securitygroupRefUriField;
        
        private string consolegroupcapabilityprofileRefUriField;
        
        private string groupcapabilityprofileRefUriField;
        
        private string groupsiteaccessprofileRefUriField;
        
        private string[] multigroupListField;
        
        public AgencyGroup() {
            this.interruptOrWaitModeField = AgencyGroupInterruptOrWaitMode.Wait;
        }

        /// <remarks/>
        public AgencyGroupInterruptOrWaitMode interruptOrWaitMode {
            get {
                return this.interruptOrWaitModeField;
            }
            set {
                this.interruptOrWaitModeField = value;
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
        public GroupType group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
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
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string groupcapabilityprofileRefUri {
            get {
                return this.groupcapabilityprofileRefUriField;
            }
            set {
                this.groupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string groupsiteaccessprofileRefUri {
            get {
                return this.groupsiteaccessprofileRefUriField;
            }
            set {
                this.groupsiteaccessprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("multigroupRefUri", IsNullable=false)]
        public string[] multigroupList {
            get {
                return this.multigroupListField;
            }
            set {
                this.multigroupListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class GroupType {
        
        private int groupIdField;
        
        private string groupAliasField;
        
        private GroupTypeGroupEnabled groupEnabledField;
        
        private GroupTypeGroupAccessType groupAccessTypeField;
        
        private GroupTypeSubBandRestrictionChanSelAlgorithm subBandRestrictionChanSelAlgorithmField;
        
        public GroupType() {
            this.groupEnabledField = GroupTypeGroupEnabled.Yes;
            this.groupAccessTypeField = GroupTypeGroupAccessType.FDMAonly;
            this.subBandRestrictionChanSelAlgorithmField = GroupTypeSubBandRestrictionChanSelAlgorithm.Static;
        }
        
        /// <remarks/>
        public int groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public string groupAlias {
            get {
                return this.groupAliasField;
            }
            set {
                this.groupAliasField = value;
            }
        }
        
        /// <remarks/>
        public GroupTypeGroupEnabled groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
        }
        
        /// <remarks/>
        public GroupTypeGroupAccessType groupAccessType {
            get {
                return this.groupAccessTypeField;
            }
            set {
                this.groupAccessTypeField = value;
            }
        }
        
        /// <remarks/>
        public GroupTypeSubBandRestrictionChanSelAlgorithm subBandRestrictionChanSelAlgorithm {
            get {
                return this.subBandRestrictionChanSelAlgorithmField;
            }
            set {
                this.subBandRestrictionChanSelAlgorithmField = value;
            }
        }
    }
}
