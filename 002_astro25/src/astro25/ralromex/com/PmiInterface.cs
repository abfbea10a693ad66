namespace astro25.ralromex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConsoleUser {
        
        private string aliasField;
        
        private string consoleusercapabilityprofileRefUriField;
        
        private string[] cusecurityaccessListField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private ConsoleUserSecCommMode secCommModeField;
        
        private ConsoleUserSecCommModeDef secCommModeDefField;
        
        private string securitygroupRefUriField;
        
        private ConsoleUserSupervisorStatus supervisorStatusField;
        
        private SystemUserType systemuserField;
        
        private string timestampField;
        
        public ConsoleUser() {
            this.secCommMode = ConsoleUserSecCommMode.Both;
            this.secCommModeDef = ConsoleUserSecCommModeDef.Clear;
            this.supervisorStatus = ConsoleUserSupervisorStatus.None;
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }

        public string consoleusercapabilityprofileRefUri {
            get {
                return this.consoleusercapabilityprofileRefUriField;
            }
            set {
                this.consoleusercapabilityprofileRefUriField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("cusecurityaccessRefUri", IsNullable=false)]
        public string[] cusecurityaccessList {
            get {
                return this.cusecurityaccessListField;
            }
            set {
                this.cusecurityaccessListField = value;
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

        [System.ComponentModel.DefaultValueAttribute(ConsoleUserSecCommMode.Both)]
        public ConsoleUserSecCommMode secCommMode {
            get {
                return this.secCommModeField;
            }
            set {
                this.secCommModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserSecCommModeDef.Clear)]
        public ConsoleUserSecCommModeDef secCommModeDef {
            get {
                return this.secCommModeDefField;
            }
            set {
                this.secCommModeDefField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserSupervisorStatus.None)]
        public ConsoleUserSupervisorStatus supervisorStatus {
            get {
                return this.supervisorStatusField;
            }
            set {
                this.supervisorStatusField = value;
            }
        }

        public SystemUserType systemuser {
            get {
                return this.systemuserField;
            }
            set {
                this.systemuserField = value;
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
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsoleUserCapabilityProfile {
        
        private double alertToneTalkExtendTimeField;
        
        private ConsoleUserCapabilityProfileAliasSource aliasSourceField;
        
        private ConsoleUserCapabilityProfileAllMuteCapability allMuteCapabilityField;
        
        private int allMuteLevelField;
        
        private int allMuteTimeoutField;
        
        private ConsoleUserCapabilityProfileAllowTxCallAlert allowTxCallAlertField;
        
        private string camServerFqdnField;
        
        private int channelMarkerRepeatIntervalField;
        
        private string[] ckrlistListField;
        
        private string[] consolealerttoneListField;
        
        private ConsoleCapabilityProfileType consolecapabilityprofileField;
        
        private ConsoleUserCapabilityProfileConsoleTelephonyCapable consoleTelephonyCapableField;
        
        private ConsoleUserCapabilityProfileDisplayRxCallAlert displayRxCallAlertField;
        
        private int duplexPatchDropoutDelayField;
        
        private ConsoleUserCapabilityProfileEnablePrivatePatch enablePrivatePatchField;
        
        private ConsoleUserCapabilityProfileExternalPagingCapability externalPagingCapabilityField;
        
        private ConsoleUserCapabilityProfileMomentaryOverride momentaryOverrideField;
        
        private ConsoleUserCapabilityProfileMomentaryOverrideAutoKey momentaryOverrideAutoKeyField;
        
        private ConsoleUserCapabilityProfileMonitorOn monitorOnField;
        
        private int numberAPBTransmitsField;
        
        private int numberMultiSelectGroupsField;
        
        private int numberPatchGroupsField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private ConsoleUserCapabilityProfilePagingCapability pagingCapabilityField;
        
        private double pagingTalkExtendTimeField;
        
        private int patchIdleDelayField;
        
        private string profileAliasField;
        
        private int profileIdField;
        
        private ConsoleUserCapabilityProfileRouteTonesToHeadset routeTonesToHeadsetField;
        
        private string securitygroupRefUriField;
        
        private ConsoleUserCapabilityProfileSidetoneEnabled sidetoneEnabledField;
        
        private string timestampField;
        
        public ConsoleUserCapabilityProfile() {
            this.alertToneTalkExtendTime = 1.2D;
            this.aliasSource = ConsoleUserCapabilityProfileAliasSource.UserConfigurationManager;
            this.allMuteCapability = ConsoleUserCapabilityProfileAllMuteCapability.Yes;
            this.allMuteLevel = 42;
            this.allMuteTimeout = 30;
            this.allowTxCallAlert = ConsoleUserCapabilityProfileAllowTxCallAlert.Yes;
            this.channelMarkerRepeatInterval = 10;
            this.consoleTelephonyCapable = ConsoleUserCapabilityProfileConsoleTelephonyCapable.No;
            this.displayRxCallAlert = ConsoleUserCapabilityProfileDisplayRxCallAlert.Yes;
            this.duplexPatchDropoutDelay = 5;
            this.enablePrivatePatch = ConsoleUserCapabilityProfileEnablePrivatePatch.Yes;
            this.externalPagingCapability = ConsoleUserCapabilityProfileExternalPagingCapability.No;
            this.momentaryOverride = ConsoleUserCapabilityProfileMomentaryOverride.No;
            this.momentaryOverrideAutoKey = ConsoleUserCapabilityProfileMomentaryOverrideAutoKey.No;
            this.monitorOn = ConsoleUserCapabilityProfileMonitorOn.Yes;
            this.numberAPBTransmits = 0;
            this.numberMultiSelectGroups = 0;
            this.numberPatchGroups = 0;
            this.pagingCapability = ConsoleUserCapabilityProfilePagingCapability.Simultaneous;
            this.pagingTalkExtendTime = 1.2D;
            this.patchIdleDelay = 30;
            this.routeTonesToHeadset = ConsoleUserCapabilityProfileRouteTonesToHeadset.No;
            this.sidetoneEnabled = ConsoleUserCapabilityProfileSidetoneEnabled.No;
        }
        
        [System.ComponentModel.DefaultValueAttribute(1.2D)]
        public double alertToneTalkExtendTime {
            get {
                return this.alertToneTalkExtendTimeField;
            }
            set {
                this.alertToneTalkExtendTimeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileAliasSource.UserConfigurationManager)]
        public ConsoleUserCapabilityProfileAliasSource aliasSource {
            get {
                return this.aliasSourceField;
            }
            set {
                this.aliasSourceField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileAllMuteCapability.Yes)]
        public ConsoleUserCapabilityProfileAllMuteCapability allMuteCapability {
            get {
                return this.allMuteCapabilityField;
            }
            set {
                this.allMuteCapabilityField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(42)]
        public int allMuteLevel {
            get {
                return this.allMuteLevelField;
            }
            set {
                this.allMuteLevelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(30)]
        public int allMuteTimeout {
            get {
                return this.allMuteTimeoutField;
            }
            set {
                this.allMuteTimeoutField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileAllowTxCallAlert.Yes)]
        public ConsoleUserCapabilityProfileAllowTxCallAlert allowTxCallAlert {
            get {
                return this.allowTxCallAlertField;
            }
            set {
                this.allowTxCallAlertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string camServerFqdn {
            get {
                return this.camServerFqdnField;
            }
            set {
                this.camServerFqdnField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int channelMarkerRepeatInterval {
            get {
                return this.channelMarkerRepeatIntervalField;
            }
            set {
                this.channelMarkerRepeatIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ckrlistRefUri", IsNullable=false)]
        public string[] ckrlistList {
            get {
                return this.ckrlistListField;
            }
            set {
                this.ckrlistListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("consolealerttoneRefUri", IsNullable=false)]
        public string[] consolealerttoneList {
            get {
                return this.consolealerttoneListField;
            }
            set {
                this.consolealerttoneListField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileConsoleTelephonyCapable.No)]
        public ConsoleUserCapabilityProfileConsoleTelephonyCapable consoleTelephonyCapable {
            get {
                return this.consoleTelephonyCapableField;
            }
            set {
                this.consoleTelephonyCapableField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileDisplayRxCallAlert.Yes)]
        public ConsoleUserCapabilityProfileDisplayRxCallAlert displayRxCallAlert {
            get {
                return this.displayRxCallAlertField;
            }
            set {
                this.displayRxCallAlertField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(5)]
        public int duplexPatchDropoutDelay {
            get {
                return this.duplexPatchDropoutDelayField;
            }
            set {
                this.duplexPatchDropoutDelayField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileEnablePrivatePatch.Yes)]
        public ConsoleUserCapabilityProfileEnablePrivatePatch enablePrivatePatch {
            get {
                return this.enablePrivatePatchField;
            }
            set {
                this.enablePrivatePatchField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileExternalPagingCapability.No)]
        public ConsoleUserCapabilityProfileExternalPagingCapability externalPagingCapability {
            get {
                return this.externalPagingCapabilityField;
            }
            set {
                this.externalPagingCapabilityField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileMomentaryOverride.No)]
        public ConsoleUserCapabilityProfileMomentaryOverride momentaryOverride {
            get {
                return this.momentaryOverrideField;
            }
            set {
                this.momentaryOverrideField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileMomentaryOverrideAutoKey.No)]
        public ConsoleUserCapabilityProfileMomentaryOverrideAutoKey momentaryOverrideAutoKey {
            get {
                return this.momentaryOverrideAutoKeyField;
            }
            set {
                this.momentaryOverrideAutoKeyField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileMonitorOn.Yes)]
        public ConsoleUserCapabilityProfileMonitorOn monitorOn {
            get {
                return this.monitorOnField;
            }
            set {
                this.monitorOnField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int numberAPBTransmits {
            get {
                return this.numberAPBTransmitsField;
            }
            set {
                this.numberAPBTransmitsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int numberMultiSelectGroups {
            get {
                return this.numberMultiSelectGroupsField;
            }
            set {
                this.numberMultiSelectGroupsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int numberPatchGroups {
            get {
                return this.numberPatchGroupsField;
            }
            set {
                this.numberPatchGroupsField = value;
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

        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfilePagingCapability.Simultaneous)]
        public ConsoleUserCapabilityProfilePagingCapability pagingCapability {
            get {
                return this.pagingCapabilityField;
            }
            set {
                this.pagingCapabilityField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1.2D)]
        public double pagingTalkExtendTime {
            get {
                return this.pagingTalkExtendTimeField;
            }
            set {
                this.pagingTalkExtendTimeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(30)]
        public int patchIdleDelay {
            get {
                return this.patchIdleDelayField;
            }
            set {
                this.patchIdleDelayField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileRouteTonesToHeadset.No)]
        public ConsoleUserCapabilityProfileRouteTonesToHeadset routeTonesToHeadset {
            get {
                return this.routeTonesToHeadsetField;
            }
            set {
                this.routeTonesToHeadsetField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleUserCapabilityProfileSidetoneEnabled.No)]
        public ConsoleUserCapabilityProfileSidetoneEnabled sidetoneEnabled {
            get {
                return this.sidetoneEnabledField;
            }
            set {
                this.sidetoneEnabledField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsoleUserCapabilityProfileList {
        
        private ulong nextOidField;

        private bool nextOidFieldSpecified;
        
        private ConsoleUserCapabilityProfile[] consoleUserCapabilityProfileField;
        
        public ConsoleUserCapabilityProfileList() {
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConsoleUserCapabilityProfile")]
        public ConsoleUserCapabilityProfile[] ConsoleUserCapabilityProfile {
            get {
                return this.consoleUserCapabilityProfileField;
            }
            set {
                this.consoleUserCapabilityProfileField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsoleUserList {
        
        private ulong nextOidField;

        private bool nextOidFieldSpecified;
        
        private ConsoleUser[] consoleUserField;
        
        public ConsoleUserList() {
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConsoleUser")]
        public ConsoleUser[] ConsoleUser {
            get {
                return this.consoleUserField;
            }
            set {
                this.consoleUserField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsoleVoiceCardType {
        
        private ConsoleVoiceCardTypeVocoderType vocoderTypeField;
        
        private int voiceCardIdField;
        
        public ConsoleVoiceCardType() {
            this.vocoderType = ConsoleVoiceCardTypeVocoderType.AMBE;
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConsoleVoiceCardTypeVocoderType.AMBE)]
        public ConsoleVoiceCardTypeVocoderType vocoderType {
            get {
                return this.vocoderTypeField;
            }
            set {
                this.vocoderTypeField = value;
            }
        }
        
        public int voiceCardId {
            get {
                return this.voiceCardIdField;
            }
            set {
                this.voiceCardIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConvConsoleUnit {
        
        private string consoleplatformRefUriField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string conventionalUnitAliasField;
        
        private System.Nullable<int> conventionalUnitIdField;
        
        private ConvConsoleUnitConventionalUnitIdSpaceSelection conventionalUnitIdSpaceSelectionField;
        
        private System.Nullable<int> internalUnitIdField;
        
        private string internalUnitIdAsHexField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private string unlimitedMdcUnitIdField;
        
        public ConvConsoleUnit() {
            this.conventionalUnitIdSpaceSelection = ConvConsoleUnitConventionalUnitIdSpaceSelection.NonMDCUnitIDRange;
        }
        
        public string consoleplatformRefUri {
            get {
                return this.consoleplatformRefUriField;
            }
            set {
                this.consoleplatformRefUriField = value;
            }
        }

        public string conventionalchannelgroupRefUri {
            get {
                return this.conventionalchannelgroupRefUriField;
            }
            set {
                this.conventionalchannelgroupRefUriField = value;
            }
        }
        
        public string conventionalUnitAlias {
            get {
                return this.conventionalUnitAliasField;
            }
            set {
                this.conventionalUnitAliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> conventionalUnitId {
            get {
                return this.conventionalUnitIdField;
            }
            set {
                this.conventionalUnitIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConvConsoleUnitConventionalUnitIdSpaceSelection.NonMDCUnitIDRange)]
        public ConvConsoleUnitConventionalUnitIdSpaceSelection conventionalUnitIdSpaceSelection {
            get {
                return this.conventionalUnitIdSpaceSelectionField;
            }
            set {
                this.conventionalUnitIdSpaceSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> internalUnitId {
            get {
                return this.internalUnitIdField;
            }
            set {
                this.internalUnitIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string internalUnitIdAsHex {
            get {
                return this.internalUnitIdAsHexField;
            }
            set {
                this.internalUnitIdAsHexField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string unlimitedMdcUnitId {
            get {
                return this.unlimitedMdcUnitIdField;
            }
            set {
                this.unlimitedMdcUnitIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConvConsoleUnitList {
        
        private ulong nextOidField;

        private bool nextOidFieldSpecified;
        
        private ConvConsoleUnit[] convConsoleUnitField;
        
        public ConvConsoleUnitList() {
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConvConsoleUnit")]
        public ConvConsoleUnit[] ConvConsoleUnit {
            get {
                return this.convConsoleUnitField;
            }
            set {
                this.convConsoleUnitField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConventionalBroadcastDataAgency {
        
        private string aliasField;
        
        private int bcastDataAgencyIdField;
        
        private ConventionalBroadcastDataAgencyBcastOutboundEncryptionMode bcastOutboundEncryptionModeField;
        
        private ConventionalBroadcastDataAgencyBcastTimeSensitivity bcastTimeSensitivityField;
        
        private string commonreferencekeyRefUriField;
        
        private ConventionalBroadcastDataIpAddressType[] conventionalbroadcastdataipaddressListField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public ConventionalBroadcastDataAgency() {
            this.bcastOutboundEncryptionMode = ConventionalBroadcastDataAgencyBcastOutboundEncryptionMode.Clear;
            this.bcastTimeSensitivity = ConventionalBroadcastDataAgencyBcastTimeSensitivity.Disable;
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public int bcastDataAgencyId {
            get {
                return this.bcastDataAgencyIdField;
            }
            set {
                this.bcastDataAgencyIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalBroadcastDataAgencyBcastOutboundEncryptionMode.Clear)]
        public ConventionalBroadcastDataAgencyBcastOutboundEncryptionMode bcastOutboundEncryptionMode {
            get {
                return this.bcastOutboundEncryptionModeField;
            }
            set {
                this.bcastOutboundEncryptionModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalBroadcastDataAgencyBcastTimeSensitivity.Disable)]
        public ConventionalBroadcastDataAgencyBcastTimeSensitivity bcastTimeSensitivity {
            get {
                return this.bcastTimeSensitivityField;
            }
            set {
                this.bcastTimeSensitivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string commonreferencekeyRefUri {
            get {
                return this.commonreferencekeyRefUriField;
            }
            set {
                this.commonreferencekeyRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("conventionalbroadcastdataipaddress")]
        public ConventionalBroadcastDataIpAddressType[] conventionalbroadcastdataipaddressList {
            get {
                return this.conventionalbroadcastdataipaddressListField;
            }
            set {
                this.conventionalbroadcastdataipaddressListField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConventionalBroadcastDataAgencyList {
        
        private ulong nextOidField;

        private bool nextOidFieldSpecified;
        
        private ConventionalBroadcastDataAgency[] conventionalBroadcastDataAgencyField;
        
        public ConventionalBroadcastDataAgencyList() {
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConventionalBroadcastDataAgency")]
        public ConventionalBroadcastDataAgency[] ConventionalBroadcastDataAgency {
            get {
                return this.conventionalBroadcastDataAgencyField;
            }
            set {
                this.conventionalBroadcastDataAgencyField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConventionalBroadcastDataIpAddressType {
        
        private string accesspointnameRefUriField;
        
        private string ipAddressField;
        
        private ulong objectIdField;

        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;
        
        public string accesspointnameRefUri {
            get {
                return this.accesspointnameRefUriField;
            }
            set {
                this.accesspointnameRefUriField = value;
            }
        }
        
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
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

        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
            }
        }
    }
}
