namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConventionalChannelGroup {
        private string conventionalChannelGroupAliasField;
        
        private int conventionalChannelGroupIdField;
        
        private ConventionalChannelGroupLimitedIdSpace limitedIdSpaceField;
        
        private ConventionalChannelGroupMdcIdRange mdcIdRangeField;
        
        private ConventionalChannelGroupMdcSignalingChannelGroup mdcSignalingChannelGroupField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public ConventionalChannelGroup() {
            this.limitedIdSpace = ConventionalChannelGroupLimitedIdSpace.No;
            this.mdcIdRange = ConventionalChannelGroupMdcIdRange.Standard;
            this.mdcSignalingChannelGroup = ConventionalChannelGroupMdcSignalingChannelGroup.No;
        }
        
        public string conventionalChannelGroupAlias {
            get {
                return this.conventionalChannelGroupAliasField;
            }
            set {
                this.conventionalChannelGroupAliasField = value;
            }
        }
        
        public int conventionalChannelGroupId {
            get {
                return this.conventionalChannelGroupIdField;
            }
            set {
                this.conventionalChannelGroupIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelGroupLimitedIdSpace.No)]
        public ConventionalChannelGroupLimitedIdSpace limitedIdSpace {
            get {
                return this.limitedIdSpaceField;
            }
            set {
                this.limitedIdSpaceField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelGroupMdcIdRange.Standard)]
        public ConventionalChannelGroupMdcIdRange mdcIdRange {
            get {
                return this.mdcIdRangeField;
            }
            set {
                this.mdcIdRangeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelGroupMdcSignalingChannelGroup.No)]
        public ConventionalChannelGroupMdcSignalingChannelGroup mdcSignalingChannelGroup {
            get {
                return this.mdcSignalingChannelGroupField;
            }
            set {
                this.mdcSignalingChannelGroupField = value;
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
    public class ConventionalChannelGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ConventionalChannelGroup[] conventionalChannelGroupField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConventionalChannelGroup")]
        public ConventionalChannelGroup[] ConventionalChannelGroup {
            get {
                return this.conventionalChannelGroupField;
            }
            set {
                this.conventionalChannelGroupField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class ConventionalChannelType {
        
        private ConventionalChannelTypeAdvancedSecureNet advancedSecureNetField;
        
        private string channelAliasField;
        
        private ConventionalChannelTypeChannelMarker channelMarkerField;
        
        private int channelPriorityField;
        
        private ConventionalChannelTypeChannelRole channelRoleField;
        
        private ConventionalChannelTypeCriticalResourceSelect criticalResourceSelectField;
        
        private ConventionalChannelTypeInboundCall inboundCallField;
        
        private ConventionalChannelTypeInstantTransmit instantTransmitField;
        
        private ConventionalChannelTypeLogging loggingField;
        
        private ConventionalChannelTypePatch patchField;
        
        private ConventionalChannelTypePttIdStatus pttIdStatusField;
        
        private ConventionalChannelTypeSecureCommunicationMode secureCommunicationModeField;
        
        private ConventionalChannelTypeSingleSelect singleSelectField;
        
        private ConventionalChannelTypeVolumeControl volumeControlField;
        
        public ConventionalChannelType() {
            this.advancedSecureNet = ConventionalChannelTypeAdvancedSecureNet.No;
            this.channelMarker = ConventionalChannelTypeChannelMarker.Yes;
            this.channelPriority = 10;
            this.channelRole = ConventionalChannelTypeChannelRole.Standalone;
            this.criticalResourceSelect = ConventionalChannelTypeCriticalResourceSelect.Yes;
            this.inboundCall = ConventionalChannelTypeInboundCall.Yes;
            this.instantTransmit = ConventionalChannelTypeInstantTransmit.Yes;
            this.logging = ConventionalChannelTypeLogging.Yes;
            this.patch = ConventionalChannelTypePatch.Yes;
            this.pttIdStatus = ConventionalChannelTypePttIdStatus.Yes;
            this.secureCommunicationMode = ConventionalChannelTypeSecureCommunicationMode.Clear;
            this.singleSelect = ConventionalChannelTypeSingleSelect.Yes;
            this.volumeControl = ConventionalChannelTypeVolumeControl.Yes;
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeAdvancedSecureNet.No)]
        public ConventionalChannelTypeAdvancedSecureNet advancedSecureNet {
            get {
                return this.advancedSecureNetField;
            }
            set {
                this.advancedSecureNetField = value;
            }
        }
        
        public string channelAlias {
            get {
                return this.channelAliasField;
            }
            set {
                this.channelAliasField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeChannelMarker.Yes)]
        public ConventionalChannelTypeChannelMarker channelMarker {
            get {
                return this.channelMarkerField;
            }
            set {
                this.channelMarkerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int channelPriority {
            get {
                return this.channelPriorityField;
            }
            set {
                this.channelPriorityField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeChannelRole.Standalone)]
        public ConventionalChannelTypeChannelRole channelRole {
            get {
                return this.channelRoleField;
            }
            set {
                this.channelRoleField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeCriticalResourceSelect.Yes)]
        public ConventionalChannelTypeCriticalResourceSelect criticalResourceSelect {
            get {
                return this.criticalResourceSelectField;
            }
            set {
                this.criticalResourceSelectField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeInboundCall.Yes)]
        public ConventionalChannelTypeInboundCall inboundCall {
            get {
                return this.inboundCallField;
            }
            set {
                this.inboundCallField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeInstantTransmit.Yes)]
        public ConventionalChannelTypeInstantTransmit instantTransmit {
            get {
                return this.instantTransmitField;
            }
            set {
                this.instantTransmitField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeLogging.Yes)]
        public ConventionalChannelTypeLogging logging {
            get {
                return this.loggingField;
            }
            set {
                this.loggingField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypePatch.Yes)]
        public ConventionalChannelTypePatch patch {
            get {
                return this.patchField;
            }
            set {
                this.patchField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypePttIdStatus.Yes)]
        public ConventionalChannelTypePttIdStatus pttIdStatus {
            get {
                return this.pttIdStatusField;
            }
            set {
                this.pttIdStatusField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeSecureCommunicationMode.Clear)]
        public ConventionalChannelTypeSecureCommunicationMode secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeSingleSelect.Yes)]
        public ConventionalChannelTypeSingleSelect singleSelect {
            get {
                return this.singleSelectField;
            }
            set {
                this.singleSelectField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalChannelTypeVolumeControl.Yes)]
        public ConventionalChannelTypeVolumeControl volumeControl {
            get {
                return this.volumeControlField;
            }
            set {
                this.volumeControlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConventionalHomeZoneMap {
        
        private ConventionalIndividualHomeZoneIdRangeType[] conventionalindividualhomezoneidrangeListField;
        
        private string mapAliasField;
        
        private int mapIdField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("conventionalindividualhomezoneidrange")]
        public ConventionalIndividualHomeZoneIdRangeType[] conventionalindividualhomezoneidrangeList {
            get {
                return this.conventionalindividualhomezoneidrangeListField;
            }
            set {
                this.conventionalindividualhomezoneidrangeListField = value;
            }
        }
        
        public string mapAlias {
            get {
                return this.mapAliasField;
            }
            set {
                this.mapAliasField = value;
            }
        }
        
        public int mapId {
            get {
                return this.mapIdField;
            }
            set {
                this.mapIdField = value;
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
    public class ConventionalHomeZoneMapList {
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ConventionalHomeZoneMap[] conventionalHomeZoneMapField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConventionalHomeZoneMap")]
        public ConventionalHomeZoneMap[] ConventionalHomeZoneMap {
            get {
                return this.conventionalHomeZoneMapField;
            }
            set {
                this.conventionalHomeZoneMapField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class ConventionalIndividualHomeZoneIdRangeType {
        private int endIdField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private int startIdField;
        
        private string zoneRefUriField;
        
        public int endId {
            get {
                return this.endIdField;
            }
            set {
                this.endIdField = value;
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
        
        public int startId {
            get {
                return this.startIdField;
            }
            set {
                this.startIdField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConventionalSite {
        private string c_sublocationRefUriField;
        
        private ConventionalSiteColocatedSiteType colocatedSiteTypeField;
        
        private string consolesiteRefUriField;
        
        private int conventionalSiteIdField;
        
        private int jitterBufferingAgeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string remotesiteRefUriField;
        
        private string repeatersiteRefUriField;
        
        private string securitygroupRefUriField;
        
        private string siteAliasField;
        
        private ConventionalSiteSiteType siteTypeField;
        
        private string timestampField;
        
        private string zoneRefUriField;
        
        private bool zoneRefUriFieldSpecified;
        
        public ConventionalSite() {
            this.colocatedSiteType = ConventionalSiteColocatedSiteType.ConsoleSite;
            this.jitterBufferingAge = 40;
            this.siteType = ConventionalSiteSiteType.CombinationHDGGM8000;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string c_sublocationRefUri {
            get {
                return this.c_sublocationRefUriField;
            }
            set {
                this.c_sublocationRefUriField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalSiteColocatedSiteType.ConsoleSite)]
        public ConventionalSiteColocatedSiteType colocatedSiteType {
            get {
                return this.colocatedSiteTypeField;
            }
            set {
                this.colocatedSiteTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consolesiteRefUri {
            get {
                return this.consolesiteRefUriField;
            }
            set {
                this.consolesiteRefUriField = value;
            }
        }
        
        public int conventionalSiteId {
            get {
                return this.conventionalSiteIdField;
            }
            set {
                this.conventionalSiteIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(40)]
        public int jitterBufferingAge {
            get {
                return this.jitterBufferingAgeField;
            }
            set {
                this.jitterBufferingAgeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string remotesiteRefUri {
            get {
                return this.remotesiteRefUriField;
            }
            set {
                this.remotesiteRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string repeatersiteRefUri {
            get {
                return this.repeatersiteRefUriField;
            }
            set {
                this.repeatersiteRefUriField = value;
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
        
        public string siteAlias {
            get {
                return this.siteAliasField;
            }
            set {
                this.siteAliasField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConventionalSiteSiteType.CombinationHDGGM8000)]
        public ConventionalSiteSiteType siteType {
            get {
                return this.siteTypeField;
            }
            set {
                this.siteTypeField = value;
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
        
        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoneRefUriSpecified {
            get {
                return this.zoneRefUriFieldSpecified;
            }
            set {
                this.zoneRefUriFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConventionalSiteList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ConventionalSite[] conventionalSiteField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConventionalSite")]
        public ConventionalSite[] ConventionalSite {
            get {
                return this.conventionalSiteField;
            }
            set {
                this.conventionalSiteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConvVoiceAndDataUnit {
        private string accesspointnameRefUriField;
        
        private string commonreferencekeyRefUriField;
        
        private string conventionalchannelgroupRefUriField;
        
        private bool conventionalchannelgroupRefUriFieldSpecified;
        
        private string conventionalchannelRefUriField;
        
        private string conventionalUnitAliasField;
        
        private int conventionalUnitIdField;
        
        private ConvVoiceAndDataUnitIcmpNotifications icmpNotificationsField;
        
        private ConvVoiceAndDataUnitInboundEncryptionMode inboundEncryptionModeField;
        
        private ConvVoiceAndDataUnitIpType ipTypeField;
        
        private string keymanagementfacilityRefUriField;
        
        private string messagesetRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ConvVoiceAndDataUnitOtar otarField;
        
        private ConvVoiceAndDataUnitOutboundEncryptionMode outboundEncryptionModeField;
        
        private ConvVoiceAndDataUnitRegistrationType registrationTypeField;
        
        private ConvVoiceAndDataUnitScan scanField;
        
        private string securitygroupRefUriField;
        
        private string staticIpAddressField;
        
        private string statussetRefUriField;
        
        private string timestampField;
        
        public ConvVoiceAndDataUnit() {
            this.icmpNotifications = ConvVoiceAndDataUnitIcmpNotifications.Disable;
            this.inboundEncryptionMode = ConvVoiceAndDataUnitInboundEncryptionMode.Clear;
            this.ipType = ConvVoiceAndDataUnitIpType.Dynamic;
            this.otar = ConvVoiceAndDataUnitOtar.Enable;
            this.outboundEncryptionMode = ConvVoiceAndDataUnitOutboundEncryptionMode.Clear;
            this.registrationType = ConvVoiceAndDataUnitRegistrationType.Dynamic;
            this.scan = ConvVoiceAndDataUnitScan.Disable;
            this.staticIpAddress = "0.0.0.0";
        }
        
        public string accesspointnameRefUri {
            get {
                return this.accesspointnameRefUriField;
            }
            set {
                this.accesspointnameRefUriField = value;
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
        
        public string conventionalchannelgroupRefUri {
            get {
                return this.conventionalchannelgroupRefUriField;
            }
            set {
                this.conventionalchannelgroupRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conventionalchannelgroupRefUriSpecified {
            get {
                return this.conventionalchannelgroupRefUriFieldSpecified;
            }
            set {
                this.conventionalchannelgroupRefUriFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string conventionalchannelRefUri {
            get {
                return this.conventionalchannelRefUriField;
            }
            set {
                this.conventionalchannelRefUriField = value;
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
        
        public int conventionalUnitId {
            get {
                return this.conventionalUnitIdField;
            }
            set {
                this.conventionalUnitIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceAndDataUnitIcmpNotifications.Disable)]
        public ConvVoiceAndDataUnitIcmpNotifications icmpNotifications {
            get {
                return this.icmpNotificationsField;
            }
            set {
                this.icmpNotificationsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceAndDataUnitInboundEncryptionMode.Clear)]
        public ConvVoiceAndDataUnitInboundEncryptionMode inboundEncryptionMode {
            get {
                return this.inboundEncryptionModeField;
            }
            set {
                this.inboundEncryptionModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceAndDataUnitIpType.Dynamic)]
        public ConvVoiceAndDataUnitIpType ipType {
            get {
                return this.ipTypeField;
            }
            set {
                this.ipTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keymanagementfacilityRefUri {
            get {
                return this.keymanagementfacilityRefUriField;
            }
            set {
                this.keymanagementfacilityRefUriField = value;
            }
        }
        
        public string messagesetRefUri {
            get {
                return this.messagesetRefUriField;
            }
            set {
                this.messagesetRefUriField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceAndDataUnitOtar.Enable)]
        public ConvVoiceAndDataUnitOtar otar {
            get {
                return this.otarField;
            }
            set {
                this.otarField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceAndDataUnitOutboundEncryptionMode.Clear)]
        public ConvVoiceAndDataUnitOutboundEncryptionMode outboundEncryptionMode {
            get {
                return this.outboundEncryptionModeField;
            }
            set {
                this.outboundEncryptionModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceAndDataUnitRegistrationType.Dynamic)]
        public ConvVoiceAndDataUnitRegistrationType registrationType {
            get {
                return this.registrationTypeField;
            }
            set {
                this.registrationTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceAndDataUnitScan.Disable)]
        public ConvVoiceAndDataUnitScan scan {
            get {
                return this.scanField;
            }
            set {
                this.scanField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute("0.0.0.0")]
        public string staticIpAddress {
            get {
                return this.staticIpAddressField;
            }
            set {
                this.staticIpAddressField = value;
            }
        }
        
        public string statussetRefUri {
            get {
                return this.statussetRefUriField;
            }
            set {
                this.statussetRefUriField = value;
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
    public class ConvVoiceAndDataUnitList {
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private ConvVoiceAndDataUnit[] convVoiceAndDataUnitField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("ConvVoiceAndDataUnit")]
        public ConvVoiceAndDataUnit[] ConvVoiceAndDataUnit {
            get {
                return this.convVoiceAndDataUnitField;
            }
            set {
                this.convVoiceAndDataUnitField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConvVoiceUnit {
        private string conventionalchannelgroupRefUriField;
        
        private string conventionalUnitAliasField;
        
        private System.Nullable<int> conventionalUnitIdField;
        
        private ConvVoiceUnitConventionalUnitIdSpaceSelection conventionalUnitIdSpaceSelectionField;
        
        private System.Nullable<int> internalUnitIdField;
        
        private string internalUnitIdAsHexField;
        
        private string messagesetRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string statussetRefUriField;
        
        private string timestampField;
        
        private string unlimitedMdcUnitIdField;
        
        public ConvVoiceUnit() {
            this.conventionalUnitIdSpaceSelection = ConvVoiceUnitConventionalUnitIdSpaceSelection.NonMDCUnitIDRange;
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
        
        [System.ComponentModel.DefaultValueAttribute(ConvVoiceUnitConventionalUnitIdSpaceSelection.NonMDCUnitIDRange)]
        public ConvVoiceUnitConventionalUnitIdSpaceSelection conventionalUnitIdSpaceSelection {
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
        
        public string messagesetRefUri {
            get {
                return this.messagesetRefUriField;
            }
            set {
                this.messagesetRefUriField = value;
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
        
        public string statussetRefUri {
            get {
                return this.statussetRefUriField;
            }
            set {
                this.statussetRefUriField = value;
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
}
