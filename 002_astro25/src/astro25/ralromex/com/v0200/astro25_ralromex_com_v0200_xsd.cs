namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class Talkgroup {
        
        private string regroupAbleField;
        
        private string serviceModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private GroupType groupField;
        
        private string securitygroupRefUriField;
        
        private string consolegroupcapabilityprofileRefUriField;
        
        private string groupcapabilityprofileRefUriField;
        
        private string groupsiteaccessprofileRefUriField;

        public Talkgroup() {
            this.regroupAbleField = "Yes";
            this.serviceModeField = "No";
        }
        
        public string regroupAble {
            get {
                return this.regroupAbleField;
            }
            set {
                this.regroupAbleField = value;
            }
        }
        
        public string serviceMode {
            get {
                return this.serviceModeField;
            }
            set {
                this.serviceModeField = value;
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
        
        public GroupType group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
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
        
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
        
        public string groupcapabilityprofileRefUri {
            get {
                return this.groupcapabilityprofileRefUriField;
            }
            set {
                this.groupcapabilityprofileRefUriField = value;
            }
        }
        
        public string groupsiteaccessprofileRefUri {
            get {
                return this.groupsiteaccessprofileRefUriField;
            }
            set {
                this.groupsiteaccessprofileRefUriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class TalkgroupList {
        
        private Talkgroup[] talkgroupField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Talkgroup")]
        public Talkgroup[] Talkgroup {
            get {
                return this.talkgroupField;
            }
            set {
                this.talkgroupField = value;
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
    public class deletedTalkgroupList {
        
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
    public class TrunkingSystem {
        
        private string systemAliasField;
        
        private string sysIdField;
        
        private string wacnIdField;
        
        private string routeTrunkStatusToConsoleField;
        
        private string emergAckedByField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private DataSubsystemType datasubsystemField;
        
        private string securitygroupRefUriField;
        
        private string privatecall_ckrRefUriField;
        
        private string supergroup_ckrRefUriField;

        public TrunkingSystem() {
            this.systemAliasField = "SYSTEM1";
            this.sysIdField = "1";
            this.wacnIdField = "1";
            this.routeTrunkStatusToConsoleField = "Yes";
            this.emergAckedByField = "RCM";
        }
        
        public string systemAlias {
            get {
                return this.systemAliasField;
            }
            set {
                this.systemAliasField = value;
            }
        }
        
        public string sysId {
            get {
                return this.sysIdField;
            }
            set {
                this.sysIdField = value;
            }
        }
        
        public string wacnId {
            get {
                return this.wacnIdField;
            }
            set {
                this.wacnIdField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("Yes")]
        public string routeTrunkStatusToConsole {
            get {
                return this.routeTrunkStatusToConsoleField;
            }
            set {
                this.routeTrunkStatusToConsoleField = value;
            }
        }
        
        public string emergAckedBy {
            get {
                return this.emergAckedByField;
            }
            set {
                this.emergAckedByField = value;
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
        
        public DataSubsystemType datasubsystem {
            get {
                return this.datasubsystemField;
            }
            set {
                this.datasubsystemField = value;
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
        public string privatecall_ckrRefUri {
            get {
                return this.privatecall_ckrRefUriField;
            }
            set {
                this.privatecall_ckrRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string supergroup_ckrRefUri {
            get {
                return this.supergroup_ckrRefUriField;
            }
            set {
                this.supergroup_ckrRefUriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class DataSubsystemType {
        
        private string apnOperatorIdField;
        
        private string convIvdDataBcastCapField;

        public DataSubsystemType() {
            this.convIvdDataBcastCapField = "Enable";
        }
        
        public string apnOperatorId {
            get {
                return this.apnOperatorIdField;
            }
            set {
                this.apnOperatorIdField = value;
            }
        }
        
        public string convIvdDataBcastCap {
            get {
                return this.convIvdDataBcastCapField;
            }
            set {
                this.convIvdDataBcastCapField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class TrunkingSystemList {
        
        private TrunkingSystem[] trunkingSystemField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("TrunkingSystem")]
        public TrunkingSystem[] TrunkingSystem {
            get {
                return this.trunkingSystemField;
            }
            set {
                this.trunkingSystemField = value;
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
    public class deletedTrunkingSystemList {
        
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
    public class UserGroup {
        
        private int userGroupIdField;
        
        private string userGroupAliasField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        public int userGroupId {
            get {
                return this.userGroupIdField;
            }
            set {
                this.userGroupIdField = value;
            }
        }
        
        public string userGroupAlias {
            get {
                return this.userGroupAliasField;
            }
            set {
                this.userGroupAliasField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class UserGroupList {
        
        private UserGroup[] userGroupField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("UserGroup")]
        public UserGroup[] UserGroup {
            get {
                return this.userGroupField;
            }
            set {
                this.userGroupField = value;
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
    public class deletedUserGroupList {
        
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
    public class VpmAIS {
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private AisApplicationType aisapplicationField;
        
        private ConsolePlatformType consoleplatformField;
        
        private string securitygroupRefUriField;
        
        private string consolesiteRefUriField;
        
        private string keymanagementfacilityRefUriField;
        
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
        
        public AisApplicationType aisapplication {
            get {
                return this.aisapplicationField;
            }
            set {
                this.aisapplicationField = value;
            }
        }
        
        public ConsolePlatformType consoleplatform {
            get {
                return this.consoleplatformField;
            }
            set {
                this.consoleplatformField = value;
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
        
        public string consolesiteRefUri {
            get {
                return this.consolesiteRefUriField;
            }
            set {
                this.consolesiteRefUriField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class AisApplicationType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class ConsolePlatformType {
        
        private int platformIdField;
        
        private string hostnameField;
        
        private string aliasField;
        
        private string inboundEventDisplayField;
        
        private string ambeNoiseSupprAlgField;
        
        private string otekCapableField;
        
        private string otekTxSecurityLevelField;
        
        private string otekRxSecurityLevelField;
        
        private int otekInactivityTimeField;

        public ConsolePlatformType() {
            this.inboundEventDisplayField = "No";
            this.ambeNoiseSupprAlgField = "Enable";
            this.otekCapableField = "No";
            this.otekTxSecurityLevelField = "Enhanced";
            this.otekRxSecurityLevelField = "Enhanced";
            this.otekInactivityTimeField = 8;
        }
        
        public int platformId {
            get {
                return this.platformIdField;
            }
            set {
                this.platformIdField = value;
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
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public string inboundEventDisplay {
            get {
                return this.inboundEventDisplayField;
            }
            set {
                this.inboundEventDisplayField = value;
            }
        }
        
        public string ambeNoiseSupprAlg {
            get {
                return this.ambeNoiseSupprAlgField;
            }
            set {
                this.ambeNoiseSupprAlgField = value;
            }
        }
        
        public string otekCapable {
            get {
                return this.otekCapableField;
            }
            set {
                this.otekCapableField = value;
            }
        }
        
        public string otekTxSecurityLevel {
            get {
                return this.otekTxSecurityLevelField;
            }
            set {
                this.otekTxSecurityLevelField = value;
            }
        }
        
        public string otekRxSecurityLevel {
            get {
                return this.otekRxSecurityLevelField;
            }
            set {
                this.otekRxSecurityLevelField = value;
            }
        }
        
        public int otekInactivityTime {
            get {
                return this.otekInactivityTimeField;
            }
            set {
                this.otekInactivityTimeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class VpmAISList {
        
        private VpmAIS[] vpmAISField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("VpmAIS")]
        public VpmAIS[] VpmAIS {
            get {
                return this.vpmAISField;
            }
            set {
                this.vpmAISField = value;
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
    public class deletedVpmAISList {
        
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
    public class VpmDispatchConsole {
        
        private int moduleIDField;
        
        private int moduleBusAddressField;
        
        private string micTypeField;
        
        private double micGainField;
        
        private int micModConnIdField;
        
        private double pgInputGainField;
        
        private int pgPttPinIdField;
        
        private string llrLogSelectRxAudioField;
        
        private string llrLogSelectTxAudioField;
        
        private string llrLogNonselectTxAudioField;
        
        private string llrLogLocalTonesField;
        
        private double llrAudioOutputGainField;
        
        private double telAudioInputGainField;
        
        private double telMicAudioOutGainField;
        
        private int telEchoCancelDelayField;
        
        private string consolePhoneIdentifierField;
        
        private string preferredTelephonyGatewayField;
        
        private string secondaryTelephonyGatewayField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private DispatchApplicationType dispatchapplicationField;
        
        private ConsolePlatformType consoleplatformField;
        
        private string securitygroupRefUriField;
        
        private string consoleuserRefUriField;
        
        private string consolesiteRefUriField;
        
        private string keymanagementfacilityRefUriField;
        
        private VpmHeadsetType[] vpmheadsetListField;
        
        private VpmSpeakerType[] vpmspeakerListField;
        
        private VpmInstantRecallRecorderType[] vpminstantrecallrecorderListField;

        public VpmDispatchConsole() {
            this.moduleIDField = 1;
            this.moduleBusAddressField = 0;
            this.micTypeField = "Pritatro DGM";
            this.micGainField = 23D;
            this.micModConnIdField = 9;
            this.pgInputGainField = -12D;
            this.pgPttPinIdField = 12;
            this.llrLogSelectRxAudioField = "Yes";
            this.llrLogSelectTxAudioField = "Yes";
            this.llrLogNonselectTxAudioField = "Yes";
            this.llrLogLocalTonesField = "Yes";
            this.llrAudioOutputGainField = 12D;
            this.telAudioInputGainField = -9D;
            this.telMicAudioOutGainField = 9D;
            this.telEchoCancelDelayField = 11;
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int moduleID {
            get {
                return this.moduleIDField;
            }
            set {
                this.moduleIDField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int moduleBusAddress {
            get {
                return this.moduleBusAddressField;
            }
            set {
                this.moduleBusAddressField = value;
            }
        }
        
        public string micType {
            get {
                return this.micTypeField;
            }
            set {
                this.micTypeField = value;
            }
        }
        
        public double micGain {
            get {
                return this.micGainField;
            }
            set {
                this.micGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(9)]
        public int micModConnId {
            get {
                return this.micModConnIdField;
            }
            set {
                this.micModConnIdField = value;
            }
        }
        
        public double pgInputGain {
            get {
                return this.pgInputGainField;
            }
            set {
                this.pgInputGainField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(12)]
        public int pgPttPinId {
            get {
                return this.pgPttPinIdField;
            }
            set {
                this.pgPttPinIdField = value;
            }
        }
        
        public string llrLogSelectRxAudio {
            get {
                return this.llrLogSelectRxAudioField;
            }
            set {
                this.llrLogSelectRxAudioField = value;
            }
        }
        
        public string llrLogSelectTxAudio {
            get {
                return this.llrLogSelectTxAudioField;
            }
            set {
                this.llrLogSelectTxAudioField = value;
            }
        }
        
        public string llrLogNonselectTxAudio {
            get {
                return this.llrLogNonselectTxAudioField;
            }
            set {
                this.llrLogNonselectTxAudioField = value;
            }
        }
        
        public string llrLogLocalTones {
            get {
                return this.llrLogLocalTonesField;
            }
            set {
                this.llrLogLocalTonesField = value;
            }
        }
        
        public double llrAudioOutputGain {
            get {
                return this.llrAudioOutputGainField;
            }
            set {
                this.llrAudioOutputGainField = value;
            }
        }
        
        public double telAudioInputGain {
            get {
                return this.telAudioInputGainField;
            }
            set {
                this.telAudioInputGainField = value;
            }
        }
        
        public double telMicAudioOutGain {
            get {
                return this.telMicAudioOutGainField;
            }
            set {
                this.telMicAudioOutGainField = value;
            }
        }
        
        public int telEchoCancelDelay {
            get {
                return this.telEchoCancelDelayField;
            }
            set {
                this.telEchoCancelDelayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consolePhoneIdentifier {
            get {
                return this.consolePhoneIdentifierField;
            }
            set {
                this.consolePhoneIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string preferredTelephonyGateway {
            get {
                return this.preferredTelephonyGatewayField;
            }
            set {
                this.preferredTelephonyGatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string secondaryTelephonyGateway {
            get {
                return this.secondaryTelephonyGatewayField;
            }
            set {
                this.secondaryTelephonyGatewayField = value;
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
        
        public DispatchApplicationType dispatchapplication {
            get {
                return this.dispatchapplicationField;
            }
            set {
                this.dispatchapplicationField = value;
            }
        }
        
        public ConsolePlatformType consoleplatform {
            get {
                return this.consoleplatformField;
            }
            set {
                this.consoleplatformField = value;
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
        public string consoleuserRefUri {
            get {
                return this.consoleuserRefUriField;
            }
            set {
                this.consoleuserRefUriField = value;
            }
        }
        
        public string consolesiteRefUri {
            get {
                return this.consolesiteRefUriField;
            }
            set {
                this.consolesiteRefUriField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("vpmheadset", IsNullable=false)]
        public VpmHeadsetType[] vpmheadsetList {
            get {
                return this.vpmheadsetListField;
            }
            set {
                this.vpmheadsetListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("vpmspeaker", IsNullable=false)]
        public VpmSpeakerType[] vpmspeakerList {
            get {
                return this.vpmspeakerListField;
            }
            set {
                this.vpmspeakerListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("vpminstantrecallrecorder", IsNullable=false)]
        public VpmInstantRecallRecorderType[] vpminstantrecallrecorderList {
            get {
                return this.vpminstantrecallrecorderListField;
            }
            set {
                this.vpminstantrecallrecorderListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class DispatchApplicationType {
        
        private string acousticAndRfCrossMuteScopeField;
        
        private string outboundAgcTypeField;
        
        private int outboundAudioLevelField;

        public DispatchApplicationType() {
            this.acousticAndRfCrossMuteScopeField = "Speakers";
            this.outboundAgcTypeField = "DLM";
            this.outboundAudioLevelField = -26;
        }
        
        public string acousticAndRfCrossMuteScope {
            get {
                return this.acousticAndRfCrossMuteScopeField;
            }
            set {
                this.acousticAndRfCrossMuteScopeField = value;
            }
        }
        
        public string outboundAgcType {
            get {
                return this.outboundAgcTypeField;
            }
            set {
                this.outboundAgcTypeField = value;
            }
        }
        
        public int outboundAudioLevel {
            get {
                return this.outboundAudioLevelField;
            }
            set {
                this.outboundAudioLevelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class VpmHeadsetType {
        
        private double headsetAudioInputGainField;
        
        private double headsetAudioOutGainField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private HeadsetType headsetField;

        public VpmHeadsetType() {
            this.headsetAudioInputGainField = 6D;
            this.headsetAudioOutGainField = 9D;
        }
        
        public double headsetAudioInputGain {
            get {
                return this.headsetAudioInputGainField;
            }
            set {
                this.headsetAudioInputGainField = value;
            }
        }
        
        public double headsetAudioOutGain {
            get {
                return this.headsetAudioOutGainField;
            }
            set {
                this.headsetAudioOutGainField = value;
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
        
        public HeadsetType headset {
            get {
                return this.headsetField;
            }
            set {
                this.headsetField = value;
            }
        }
    }
}
