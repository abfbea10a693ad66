namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("GroupSiteAccessProfileList", Namespace="pmi/xsd", IsNullable=false)]
    public class GroupSiteAccessProfileList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("GroupSiteAccessProfile", Namespace="pmi/xsd", IsNullable=false)]
    public class GroupSiteAccessProfile {
        
        private int siteAccessProfileIdField;
        
        private string siteAccessProfileAliasField;
        
        private GroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSitesField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string[] validtrunkingsiteListField;
        
        private string[] requestedtrunkingsiteListField;
        
        private string[] criticaltrunkingsiteListField;
        
        public GroupSiteAccessProfile() {
            this.includeOrExcludeSitesField = GroupSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites;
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
        
        public GroupSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSites {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedGroupSiteAccessProfileList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedGroupSiteAccessProfileList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class HomeZoneMapList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("HomeZoneMap", Namespace="pmi/xsd", IsNullable=false)]
    public class HomeZoneMap {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class IndividualHomeZoneIDRangeType {
        
        private int startIdField;
        
        private int endIdField;
        
        private IndividualHomeZoneIDRangeTypeIdType idTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;
        
        public IndividualHomeZoneIDRangeType() {
            this.idTypeField = IndividualHomeZoneIDRangeTypeIdType.HomeRange;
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
        
        public IndividualHomeZoneIDRangeTypeIdType idType {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class GroupHomeZoneIDRangeType {
        
        private int startIdField;
        
        private int endIdField;
        
        private GroupHomeZoneIDRangeTypeIdType idTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;
        
        public GroupHomeZoneIDRangeType() {
            this.idTypeField = GroupHomeZoneIDRangeTypeIdType.HomeRange;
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
        
        public GroupHomeZoneIDRangeTypeIdType idType {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedHomeZoneMapList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedHomeZoneMapList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class HpdRadioList {
        
        private HpdRadio[] hpdRadioField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("HpdRadio")]
        public HpdRadio[] HpdRadio {
            get {
                return this.hpdRadioField;
            }
            set {
                this.hpdRadioField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("HpdRadio", Namespace="pmi/xsd", IsNullable=false)]
    public class HpdRadio {
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private RadioType radioField;
        
        private TrunkingSubscriberType trunkingsubscriberField;
        
        private string securitygroupRefUriField;
        
        private string primarycoreapnRefUriField;
        
        private string backupcoreapnRefUriField;
        
        private string radiousersiteaccessprofileRefUriField;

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
        
        public RadioType radio {
            get {
                return this.radioField;
            }
            set {
                this.radioField = value;
            }
        }
        
        public TrunkingSubscriberType trunkingsubscriber {
            get {
                return this.trunkingsubscriberField;
            }
            set {
                this.trunkingsubscriberField = value;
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
        
        public string primarycoreapnRefUri {
            get {
                return this.primarycoreapnRefUriField;
            }
            set {
                this.primarycoreapnRefUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backupcoreapnRefUri {
            get {
                return this.backupcoreapnRefUriField;
            }
            set {
                this.backupcoreapnRefUriField = value;
            }
        }
        
        public string radiousersiteaccessprofileRefUri {
            get {
                return this.radiousersiteaccessprofileRefUriField;
            }
            set {
                this.radiousersiteaccessprofileRefUriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class RadioType {
        
        private string serialNumberField;
        
        private string aliasField;
        
        private RadioTypeDataEnabled dataEnabledField;
        
        private RadioTypeIpType ipTypeField;
        
        private string ipAddressField;
        
        private RadioTypeIcmpFlag icmpFlagField;
        
        private RadioTypeSourceAddressChecking sourceAddressCheckingField;
        
        private string customField1Field;
        
        public RadioType() {
            this.dataEnabledField = RadioTypeDataEnabled.No;
            this.ipTypeField = RadioTypeIpType.Dynamic;
            this.ipAddressField = "0.0.0.0";
            this.icmpFlagField = RadioTypeIcmpFlag.On;
            this.sourceAddressCheckingField = RadioTypeSourceAddressChecking.On;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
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
        
        public RadioTypeDataEnabled dataEnabled {
            get {
                return this.dataEnabledField;
            }
            set {
                this.dataEnabledField = value;
            }
        }
        
        public RadioTypeIpType ipType {
            get {
                return this.ipTypeField;
            }
            set {
                this.ipTypeField = value;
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
        
        public RadioTypeIcmpFlag icmpFlag {
            get {
                return this.icmpFlagField;
            }
            set {
                this.icmpFlagField = value;
            }
        }
        
        public RadioTypeSourceAddressChecking sourceAddressChecking {
            get {
                return this.sourceAddressCheckingField;
            }
            set {
                this.sourceAddressCheckingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string customField1 {
            get {
                return this.customField1Field;
            }
            set {
                this.customField1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedHpdRadioList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedHpdRadioList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class IndividualSiteAccessProfileList {
        
        private IndividualSiteAccessProfile[] individualSiteAccessProfileField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("IndividualSiteAccessProfile")]
        public IndividualSiteAccessProfile[] IndividualSiteAccessProfile {
            get {
                return this.individualSiteAccessProfileField;
            }
            set {
                this.individualSiteAccessProfileField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("IndividualSiteAccessProfile", Namespace="pmi/xsd", IsNullable=false)]
    public class IndividualSiteAccessProfile {
        
        private int siteAccessProfileIdField;
        
        private string siteAccessProfileAliasField;
        
        private IndividualSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSitesField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string[] rftrunkingsiteListField;
        
        public IndividualSiteAccessProfile() {
            this.includeOrExcludeSitesField = IndividualSiteAccessProfileIncludeOrExcludeSites.IncludeSitesinListasValidSites;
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
        
        public IndividualSiteAccessProfileIncludeOrExcludeSites includeOrExcludeSites {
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("rftrunkingsiteRefUri", IsNullable=false)]
        public string[] rftrunkingsiteList {
            get {
                return this.rftrunkingsiteListField;
            }
            set {
                this.rftrunkingsiteListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedIndividualSiteAccessProfileList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedIndividualSiteAccessProfileList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class InterconnectSubsystemList {
        
        private InterconnectSubsystem[] interconnectSubsystemField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("InterconnectSubsystem")]
        public InterconnectSubsystem[] InterconnectSubsystem {
            get {
                return this.interconnectSubsystemField;
            }
            set {
                this.interconnectSubsystemField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("InterconnectSubsystem", Namespace="pmi/xsd", IsNullable=false)]
    public class InterconnectSubsystem {
        
        private string interconnectSubsystemAliasField;

        private int? numberOfDidDigitsField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string zoneRefUriField;

        public InterconnectSubsystem() {
            this.numberOfDidDigitsField = 2;
        }
        
        public string interconnectSubsystemAlias {
            get {
                return this.interconnectSubsystemAliasField;
            }
            set {
                this.interconnectSubsystemAliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(2)]
        public int? numberOfDidDigits {
            get {
                return this.numberOfDidDigitsField;
            }
            set {
                this.numberOfDidDigitsField = value;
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
        
        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedInterconnectSubsystemList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedInterconnectSubsystemList {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class InterconnectUserProfile {
        
        private int profileIdField;
        
        private string profileAliasField;
        
        private int inteconnectPriorityLevelField;
        
        private InterconnectUserProfileCallRoutingMode callRoutingModeField;
        
        private InterconnectUserProfileExclusionClassNumber exclusionClassNumberField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string interconnectsubsystemRefUriField;
        
        public InterconnectUserProfile() {
            this.inteconnectPriorityLevelField = 10;
            this.callRoutingModeField = InterconnectUserProfileCallRoutingMode.LocalInterconnectOnly;
            this.exclusionClassNumberField = InterconnectUserProfileExclusionClassNumber.None;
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
        
        public int inteconnectPriorityLevel {
            get {
                return this.inteconnectPriorityLevelField;
            }
            set {
                this.inteconnectPriorityLevelField = value;
            }
        }
        
        public InterconnectUserProfileCallRoutingMode callRoutingMode {
            get {
                return this.callRoutingModeField;
            }
            set {
                this.callRoutingModeField = value;
            }
        }
        
        public InterconnectUserProfileExclusionClassNumber exclusionClassNumber {
            get {
                return this.exclusionClassNumberField;
            }
            set {
                this.exclusionClassNumberField = value;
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
        public string interconnectsubsystemRefUri {
            get {
                return this.interconnectsubsystemRefUriField;
            }
            set {
                this.interconnectsubsystemRefUriField = value;
            }
        }
    }
}
