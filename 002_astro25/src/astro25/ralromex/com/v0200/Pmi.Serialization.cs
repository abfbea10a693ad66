using System.Xml.Serialization;

#pragma warning disable 1591

namespace astro25.ralromex.com.v0200 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupSiteAccessProfile {
        private int forGrpSitAccProfIdField;
        private string forGrpSiteAccProfAliasField;
        private string includeOrExcludeSitesField;
        private string timestampField;
        private ulong objectIdField;
        private bool objectIdFieldSpecified;
        private string securitygroupRefUriField;
        private string[] validtrunkingsiteListField;
        public ForeignGroupSiteAccessProfile() {
            this.includeOrExcludeSitesField = "Include Sites in List as Valid Sites";
        }
        
        public int forGrpSitAccProfId {
            get {
                return this.forGrpSitAccProfIdField;
            }
            set {
                this.forGrpSitAccProfIdField = value;
            }
        }

        public string forGrpSiteAccProfAlias {
            get {
                return this.forGrpSiteAccProfAliasField;
            }
            set {
                this.forGrpSiteAccProfAliasField = value;
            }
        }
        
        public string includeOrExcludeSites {
            get {
                return this.includeOrExcludeSitesField;
            }
            set {
                this.includeOrExcludeSitesField = value;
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

        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("validtrunkingsiteRefUri", IsNullable=false)]
        public string[] validtrunkingsiteList {
            get {
                return this.validtrunkingsiteListField;
            }
            set {
                this.validtrunkingsiteListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignGroupSiteAccessProfileList {
        
        private ForeignGroupSiteAccessProfile[] foreignGroupSiteAccessProfileField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("ForeignGroupSiteAccessProfile")]
        public ForeignGroupSiteAccessProfile[] ForeignGroupSiteAccessProfile {
            get {
                return this.foreignGroupSiteAccessProfileField;
            }
            set {
                this.foreignGroupSiteAccessProfileField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedForeignGroupSiteAccessProfileList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignSystem {
        private string foreignWacnIdField;
        private string foreignSystemIdField;
        private string foreignSystemAliasField;
        private string voiceEnabledField;
        private string dispatchEnabledField;
        private int dispatchPriorityLevelField;
        private string accessTypeField;
        private string groupEnabledField;
        private string sbrChanSelectionField;
        private string timestampField;
        private ulong objectIdField;
        private bool objectIdFieldSpecified;
        private string securitygroupRefUriField;
        private string individualsiteaccessprofileRefUriField;
        private string foreigngroupcapabilityprofileRefUriField;
        private string foreigngroupsiteaccessprofileRefUriField;
        public ForeignSystem() {
            this.voiceEnabledField = "Yes";
            this.dispatchEnabledField = "Yes";
            this.dispatchPriorityLevelField = 10;
            this.accessTypeField = "FDMA Only";
            this.groupEnabledField = "Yes";
            this.sbrChanSelectionField = "Static";
        }
        
        public string foreignWacnId {
            get {
                return this.foreignWacnIdField;
            }
            set {
                this.foreignWacnIdField = value;
            }
        }
        
        public string foreignSystemId {
            get {
                return this.foreignSystemIdField;
            }
            set {
                this.foreignSystemIdField = value;
            }
        }
        
        public string foreignSystemAlias {
            get {
                return this.foreignSystemAliasField;
            }
            set {
                this.foreignSystemAliasField = value;
            }
        }
        
        public string voiceEnabled {
            get {
                return this.voiceEnabledField;
            }
            set {
                this.voiceEnabledField = value;
            }
        }
        
        public string dispatchEnabled {
            get {
                return this.dispatchEnabledField;
            }
            set {
                this.dispatchEnabledField = value;
            }
        }
        
        public int dispatchPriorityLevel {
            get {
                return this.dispatchPriorityLevelField;
            }
            set {
                this.dispatchPriorityLevelField = value;
            }
        }
        
        public string accessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
            }
        }
        
        public string groupEnabled {
            get {
                return this.groupEnabledField;
            }
            set {
                this.groupEnabledField = value;
            }
        }
        
        public string sbrChanSelection {
            get {
                return this.sbrChanSelectionField;
            }
            set {
                this.sbrChanSelectionField = value;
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

        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        public string individualsiteaccessprofileRefUri {
            get {
                return this.individualsiteaccessprofileRefUriField;
            }
            set {
                this.individualsiteaccessprofileRefUriField = value;
            }
        }
        
        public string foreigngroupcapabilityprofileRefUri {
            get {
                return this.foreigngroupcapabilityprofileRefUriField;
            }
            set {
                this.foreigngroupcapabilityprofileRefUriField = value;
            }
        }
        
        public string foreigngroupsiteaccessprofileRefUri {
            get {
                return this.foreigngroupsiteaccessprofileRefUriField;
            }
            set {
                this.foreigngroupsiteaccessprofileRefUriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class ForeignSystemList {
        
        private ForeignSystem[] foreignSystemField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("ForeignSystem")]
        public ForeignSystem[] ForeignSystem {
            get {
                return this.foreignSystemField;
            }
            set {
                this.foreignSystemField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedForeignSystemList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GroupCapabilityProfile {
        private int profileIdField;
        private string aliasField;
        private string messageTransmissionTrunkField;
        private string busyOverrideField;
        private string emergencyCallsAllowedField;
        private string emergencyAtNotValidField;
        private string emergencyPreemptOrToQField;
        private int priorityLevelField;
        private string priorityMonitorField;
        private string secureCommModeDefaultField;
        private string secureCommunicationModeField;
        private string affiliationTimeoutTimerField;
        private string statusMessageAckByField;
        private string emergAlarmAckDeviceField;
        private string audioInterruptModeField;
        private string multiSysCallStartModeField;
        private string timestampField;
        private ulong objectIdField;
        private bool objectIdFieldSpecified;
        private string securitygroupRefUriField;
        private string commonreferencekeyRefUriField;
        private string usergroupRefUriField;
        public GroupCapabilityProfile() {
            this.messageTransmissionTrunkField = "PTT-ID";
            this.busyOverrideField = "AllStart";
            this.emergencyCallsAllowedField = "Yes";
            this.emergencyAtNotValidField = "Yes";
            this.emergencyPreemptOrToQField = "Top Of Queue";
            this.priorityLevelField = 10;
            this.priorityMonitorField = "No";
            this.secureCommModeDefaultField = "Clear";
            this.secureCommunicationModeField = "Both";
            this.affiliationTimeoutTimerField = "12";
            this.statusMessageAckByField = "RCM";
            this.emergAlarmAckDeviceField = "RCM";
            this.audioInterruptModeField = "Never";
            this.multiSysCallStartModeField = "Multi-System Inclusive";
        }
        
        public int profileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
            }
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public string messageTransmissionTrunk {
            get {
                return this.messageTransmissionTrunkField;
            }
            set {
                this.messageTransmissionTrunkField = value;
            }
        }
        
        public string busyOverride {
            get {
                return this.busyOverrideField;
            }
            set {
                this.busyOverrideField = value;
            }
        }
        
        public string emergencyCallsAllowed {
            get {
                return this.emergencyCallsAllowedField;
            }
            set {
                this.emergencyCallsAllowedField = value;
            }
        }
        
        public string emergencyAtNotValid {
            get {
                return this.emergencyAtNotValidField;
            }
            set {
                this.emergencyAtNotValidField = value;
            }
        }
        
        public string emergencyPreemptOrToQ {
            get {
                return this.emergencyPreemptOrToQField;
            }
            set {
                this.emergencyPreemptOrToQField = value;
            }
        }
        
        public int priorityLevel {
            get {
                return this.priorityLevelField;
            }
            set {
                this.priorityLevelField = value;
            }
        }
        
        public string priorityMonitor {
            get {
                return this.priorityMonitorField;
            }
            set {
                this.priorityMonitorField = value;
            }
        }
        
        public string secureCommModeDefault {
            get {
                return this.secureCommModeDefaultField;
            }
            set {
                this.secureCommModeDefaultField = value;
            }
        }
        
        public string secureCommunicationMode {
            get {
                return this.secureCommunicationModeField;
            }
            set {
                this.secureCommunicationModeField = value;
            }
        }
        
        public string affiliationTimeoutTimer {
            get {
                return this.affiliationTimeoutTimerField;
            }
            set {
                this.affiliationTimeoutTimerField = value;
            }
        }
        
        public string statusMessageAckBy {
            get {
                return this.statusMessageAckByField;
            }
            set {
                this.statusMessageAckByField = value;
            }
        }
        
        public string emergAlarmAckDevice {
            get {
                return this.emergAlarmAckDeviceField;
            }
            set {
                this.emergAlarmAckDeviceField = value;
            }
        }
        
        public string audioInterruptMode {
            get {
                return this.audioInterruptModeField;
            }
            set {
                this.audioInterruptModeField = value;
            }
        }
        
        public string multiSysCallStartMode {
            get {
                return this.multiSysCallStartModeField;
            }
            set {
                this.multiSysCallStartModeField = value;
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

        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GroupCapabilityProfileList {
        
        private GroupCapabilityProfile[] groupCapabilityProfileField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("GroupCapabilityProfile")]
        public GroupCapabilityProfile[] GroupCapabilityProfile {
            get {
                return this.groupCapabilityProfileField;
            }
            set {
                this.groupCapabilityProfileField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedGroupCapabilityProfileList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GroupSiteAccessProfile {
        private int siteAccessProfileIdField;
        private string siteAccessProfileAliasField;
        private string includeOrExcludeSitesField;
        private string timestampField;
        private ulong objectIdField;
        private bool objectIdFieldSpecified;
        private string securitygroupRefUriField;
        private string[] validtrunkingsiteListField;
        private string[] requestedtrunkingsiteListField;
        private string[] criticaltrunkingsiteListField;
        public GroupSiteAccessProfile() {
            this.includeOrExcludeSitesField = "Include Sites in List as Valid Sites";
        }
        
        public int siteAccessProfileId {
            get {
                return this.siteAccessProfileIdField;
            }
            set {
                this.siteAccessProfileIdField = value;
            }
        }
        
        public string siteAccessProfileAlias {
            get {
                return this.siteAccessProfileAliasField;
            }
            set {
                this.siteAccessProfileAliasField = value;
            }
        }
        
        public string includeOrExcludeSites {
            get {
                return this.includeOrExcludeSitesField;
            }
            set {
                this.includeOrExcludeSitesField = value;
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

        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("validtrunkingsiteRefUri", IsNullable=false)]
        public string[] validtrunkingsiteList {
            get {
                return this.validtrunkingsiteListField;
            }
            set {
                this.validtrunkingsiteListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("requestedtrunkingsiteRefUri", IsNullable=false)]
        public string[] requestedtrunkingsiteList {
            get {
                return this.requestedtrunkingsiteListField;
            }
            set {
                this.requestedtrunkingsiteListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("criticaltrunkingsiteRefUri", IsNullable=false)]
        public string[] criticaltrunkingsiteList {
            get {
                return this.criticaltrunkingsiteListField;
            }
            set {
                this.criticaltrunkingsiteListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class GroupSiteAccessProfileList {
        
        private GroupSiteAccessProfile[] groupSiteAccessProfileField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("GroupSiteAccessProfile")]
        public GroupSiteAccessProfile[] GroupSiteAccessProfile {
            get {
                return this.groupSiteAccessProfileField;
            }
            set {
                this.groupSiteAccessProfileField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedGroupSiteAccessProfileList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class HomeZoneMap {
        private int mapIdField;
        private string mapAliasField;
        private string timestampField;
        private ulong objectIdField;
        private bool objectIdFieldSpecified;
        private string securitygroupRefUriField;
        private IndividualHomeZoneIDRangeType[] individualhomezoneidrangeListField;
        private GroupHomeZoneIDRangeType[] grouphomezoneidrangeListField;
        public int mapId {
            get {
                return this.mapIdField;
            }
            set {
                this.mapIdField = value;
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

        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("individualhomezoneidrange", IsNullable=false)]
        public IndividualHomeZoneIDRangeType[] individualhomezoneidrangeList {
            get {
                return this.individualhomezoneidrangeListField;
            }
            set {
                this.individualhomezoneidrangeListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("grouphomezoneidrange", IsNullable=false)]
        public GroupHomeZoneIDRangeType[] grouphomezoneidrangeList {
            get {
                return this.grouphomezoneidrangeListField;
            }
            set {
                this.grouphomezoneidrangeListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class IndividualHomeZoneIDRangeType {
        private int startIdField;
        private int endIdField;
        private string idTypeField;
        private ulong objectIdField;
        private bool objectIdFieldSpecified;
        private string zoneRefUriField;
        public IndividualHomeZoneIDRangeType() {
            this.idTypeField = "Home Range";
        }
        
        public int startId {
            get {
                return this.startIdField;
            }
            set {
                this.startIdField = value;
            }
        }
        
        public int endId {
            get {
                return this.endIdField;
            }
            set {
                this.endIdField = value;
            }
        }
        
        public string idType {
            get {
                return this.idTypeField;
            }
            set {
                this.idTypeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class GroupHomeZoneIDRangeType {
        private int startIdField;
        private int endIdField;
        private string idTypeField;
        private ulong objectIdField;
        private bool objectIdFieldSpecified;
        private string zoneRefUriField;
        public GroupHomeZoneIDRangeType() {
            this.idTypeField = "Home Range";
        }
        
        public int startId {
            get {
                return this.startIdField;
            }
            set {
                this.startIdField = value;
            }
        }
        
        public int endId {
            get {
                return this.endIdField;
            }
            set {
                this.endIdField = value;
            }
        }
        
        public string idType {
            get {
                return this.idTypeField;
            }
            set {
                this.idTypeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class HomeZoneMapList {
        
        private HomeZoneMap[] homeZoneMapField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("HomeZoneMap")]
        public HomeZoneMap[] HomeZoneMap {
            get {
                return this.homeZoneMapField;
            }
            set {
                this.homeZoneMapField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class deletedHomeZoneMapList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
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
    }
}
#pragma warning restore 1591
