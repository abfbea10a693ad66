namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class PagesInPageGroupType {
        
        private int pageOrderField;
        
        private bool pageOrderFieldSpecified;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string pageRefUriField;
        
        /// <remarks/>
        public int pageOrder {
            get {
                return this.pageOrderField;
            }
            set {
                this.pageOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageOrderSpecified {
            get {
                return this.pageOrderFieldSpecified;
            }
            set {
                this.pageOrderFieldSpecified = value;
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
        public string pageRefUri {
            get {
                return this.pageRefUriField;
            }
            set {
                this.pageRefUriField = value;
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
    public partial class PageGroupList {
        
        private PageGroup[] pageGroupField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PageGroup")]
        public PageGroup[] PageGroup {
            get {
                return this.pageGroupField;
            }
            set {
                this.pageGroupField = value;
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
    public partial class deletedPageGroupList {
        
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
    public partial class PagingFormat {
        
        private int pagingFormatIdField;
        
        private string pagingFormatAliasField;
        
        private PagingFormatFormatType formatTypeField;
        
        private double levelDeviationField;
        
        private PagingFormatRecordType recordTypeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private PagingToneTimingType[] pagingtonetimingListField;
        
        private PageToneGroupInSequenceType[] pagetonegroupinsequenceListField;
        
        public PagingFormat() {
            this.formatTypeField = PagingFormatFormatType.QuickCallI;
            this.levelDeviationField = 0D;
            this.recordTypeField = PagingFormatRecordType.Custom;
        }
        
        /// <remarks/>
        public int pagingFormatId {
            get {
                return this.pagingFormatIdField;
            }
            set {
                this.pagingFormatIdField = value;
            }
        }
        
        /// <remarks/>
        public string pagingFormatAlias {
            get {
                return this.pagingFormatAliasField;
            }
            set {
                this.pagingFormatAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PagingFormatFormatType.QuickCallI)]
        public PagingFormatFormatType formatType {
            get {
                return this.formatTypeField;
            }
            set {
                this.formatTypeField = value;
            }
        }
        
        /// <remarks/>
        public double levelDeviation {
            get {
                return this.levelDeviationField;
            }
            set {
                this.levelDeviationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PagingFormatRecordType.Custom)]
        public PagingFormatRecordType recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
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
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("pagingtonetiming", IsNullable=false)]
        public PagingToneTimingType[] pagingtonetimingList {
            get {
                return this.pagingtonetimingListField;
            }
            set {
                this.pagingtonetimingListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("pagetonegroupinsequence", IsNullable=false)]
        public PageToneGroupInSequenceType[] pagetonegroupinsequenceList {
            get {
                return this.pagetonegroupinsequenceListField;
            }
            set {
                this.pagetonegroupinsequenceListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class PagingToneTimingType {
        private PagingToneTimingTypeToneTimingType toneTimingTypeField;
        
        private double toneTimingDelayField;
        
        private double toneTimingDurationField;
        
        private PagingToneTimingTypeRecordType recordTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public PagingToneTimingType() {
            this.toneTimingTypeField = PagingToneTimingTypeToneTimingType.PreToneBurstDelayToneBurstADuration;
            this.recordTypeField = PagingToneTimingTypeRecordType.Custom;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PagingToneTimingTypeToneTimingType.PreToneBurstDelayToneBurstADuration)]
        public PagingToneTimingTypeToneTimingType toneTimingType {
            get {
                return this.toneTimingTypeField;
            }
            set {
                this.toneTimingTypeField = value;
            }
        }
        
        /// <remarks/>
        public double toneTimingDelay {
            get {
                return this.toneTimingDelayField;
            }
            set {
                this.toneTimingDelayField = value;
            }
        }
        
        /// <remarks/>
        public double toneTimingDuration {
            get {
                return this.toneTimingDurationField;
            }
            set {
                this.toneTimingDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PagingToneTimingTypeRecordType.Custom)]
        public PagingToneTimingTypeRecordType recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class PageToneGroupInSequenceType {
        private string pageToneGroupOrderField;
        
        private PageToneGroupInSequenceTypeRecordType recordTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string pagingtonegroupRefUriField;
        
        public PageToneGroupInSequenceType() {
            this.recordTypeField = PageToneGroupInSequenceTypeRecordType.Custom;
        }
        
        /// <remarks/>
        public string pageToneGroupOrder {
            get {
                return this.pageToneGroupOrderField;
            }
            set {
                this.pageToneGroupOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PageToneGroupInSequenceTypeRecordType.Custom)]
        public PageToneGroupInSequenceTypeRecordType recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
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
        public string pagingtonegroupRefUri {
            get {
                return this.pagingtonegroupRefUriField;
            }
            set {
                this.pagingtonegroupRefUriField = value;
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
    public partial class PagingFormatList {
        
        private PagingFormat[] pagingFormatField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PagingFormat")]
        public PagingFormat[] PagingFormat {
            get {
                return this.pagingFormatField;
            }
            set {
                this.pagingFormatField = value;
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
    public partial class deletedPagingFormatList {
        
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
    public partial class PagingToneGroup {
        
        private int toneGroupIdField;
        
        private string toneGroupAliasField;
        
        private PagingToneGroupFormatType formatTypeField;
        
        private PagingToneGroupRecordType recordTypeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private PagingToneType[] pagingtoneListField;
        
        public PagingToneGroup() {
            this.formatTypeField = PagingToneGroupFormatType.QuickCallI;
            this.recordTypeField = PagingToneGroupRecordType.Custom;
        }
        
        /// <remarks/>
        public int toneGroupId {
            get {
                return this.toneGroupIdField;
            }
            set {
                this.toneGroupIdField = value;
            }
        }
        
        /// <remarks/>
        public string toneGroupAlias {
            get {
                return this.toneGroupAliasField;
            }
            set {
                this.toneGroupAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PagingToneGroupFormatType.QuickCallI)]
        public PagingToneGroupFormatType formatType {
            get {
                return this.formatTypeField;
            }
            set {
                this.formatTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PagingToneGroupRecordType.Custom)]
        public PagingToneGroupRecordType recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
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
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("pagingtone", IsNullable=false)]
        public PagingToneType[] pagingtoneList {
            get {
                return this.pagingtoneListField;
            }
            set {
                this.pagingtoneListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class PagingToneType {
        private string pagingToneIndexField;
        
        private double pagingToneFrequencyField;
        
        private PagingToneTypeRecordType recordTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public PagingToneType() {
            this.recordTypeField = PagingToneTypeRecordType.Custom;
        }
        
        /// <remarks/>
        public string pagingToneIndex {
            get {
                return this.pagingToneIndexField;
            }
            set {
                this.pagingToneIndexField = value;
            }
        }
        
        /// <remarks/>
        public double pagingToneFrequency {
            get {
                return this.pagingToneFrequencyField;
            }
            set {
                this.pagingToneFrequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PagingToneTypeRecordType.Custom)]
        public PagingToneTypeRecordType recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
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
    public partial class PagingToneGroupList {
        
        private PagingToneGroup[] pagingToneGroupField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PagingToneGroup")]
        public PagingToneGroup[] PagingToneGroup {
            get {
                return this.pagingToneGroupField;
            }
            set {
                this.pagingToneGroupField = value;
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
    public partial class deletedPagingToneGroupList {
        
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
    public partial class RadioUserCapabilityProfile {
        
        private int capabilityProfileIdField;
        
        private string aliasField;
        
        private int dispatchPrivCallPriorityLevelField;
        
        private RadioUserCapabilityProfileMultigroupCallCapable multigroupCallCapableField;
        
        private RadioUserCapabilityProfileMultigroupEmergencyCallCapable multigroupEmergencyCallCapableField;
        
        private RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled affiliationInactivityTimeoutEnabledField;
        
        private RadioUserCapabilityProfileCallAlertCapable callAlertCapableField;
        
        private RadioUserCapabilityProfilePrivateCallCapable privateCallCapableField;
        
        private RadioUserCapabilityProfileDispatchCapable dispatchCapableField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string statussetRefUriField;
        
        private string usergroupRefUriField;
        
        public RadioUserCapabilityProfile() {
            this.dispatchPrivCallPriorityLevelField = 10;
            this.multigroupCallCapableField = RadioUserCapabilityProfileMultigroupCallCapable.No;
            this.multigroupEmergencyCallCapableField = RadioUserCapabilityProfileMultigroupEmergencyCallCapable.No;
            this.affiliationInactivityTimeoutEnabledField = RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled.Yes;
            this.callAlertCapableField = RadioUserCapabilityProfileCallAlertCapable.Yes;
            this.privateCallCapableField = RadioUserCapabilityProfilePrivateCallCapable.Yes;
            this.dispatchCapableField = RadioUserCapabilityProfileDispatchCapable.Yes;
        }
        
        /// <remarks/>
        public int capabilityProfileId {
            get {
                return this.capabilityProfileIdField;
            }
            set {
                this.capabilityProfileIdField = value;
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
        public int dispatchPrivCallPriorityLevel {
            get {
                return this.dispatchPrivCallPriorityLevelField;
            }
            set {
                this.dispatchPrivCallPriorityLevelField = value;
            }
        }
        
        /// <remarks/>
        public RadioUserCapabilityProfileMultigroupCallCapable multigroupCallCapable {
            get {
                return this.multigroupCallCapableField;
            }
            set {
                this.multigroupCallCapableField = value;
            }
        }
        
        /// <remarks/>
        public RadioUserCapabilityProfileMultigroupEmergencyCallCapable multigroupEmergencyCallCapable {
            get {
                return this.multigroupEmergencyCallCapableField;
            }
            set {
                this.multigroupEmergencyCallCapableField = value;
            }
        }
        
        /// <remarks/>
        public RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled affiliationInactivityTimeoutEnabled {
            get {
                return this.affiliationInactivityTimeoutEnabledField;
            }
            set {
                this.affiliationInactivityTimeoutEnabledField = value;
            }
        }
        
        /// <remarks/>
        public RadioUserCapabilityProfileCallAlertCapable callAlertCapable {
            get {
                return this.callAlertCapableField;
            }
            set {
                this.callAlertCapableField = value;
            }
        }
        
        /// <remarks/>
        public RadioUserCapabilityProfilePrivateCallCapable privateCallCapable {
            get {
                return this.privateCallCapableField;
            }
            set {
                this.privateCallCapableField = value;
            }
        }
        
        /// <remarks/>
        public RadioUserCapabilityProfileDispatchCapable dispatchCapable {
            get {
                return this.dispatchCapableField;
            }
            set {
                this.dispatchCapableField = value;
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
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string statussetRefUri {
            get {
                return this.statussetRefUriField;
            }
            set {
                this.statussetRefUriField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public partial class RadioUserCapabilityProfileList {
        
        private RadioUserCapabilityProfile[] radioUserCapabilityProfileField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RadioUserCapabilityProfile")]
        public RadioUserCapabilityProfile[] RadioUserCapabilityProfile {
            get {
                return this.radioUserCapabilityProfileField;
            }
            set {
                this.radioUserCapabilityProfileField = value;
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
    public partial class deletedRadioUserCapabilityProfileList {
        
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
    public partial class RfTrunkingSite {
        
        private int siteIdField;
        
        private string siteAliasField;
        
        private RfTrunkingSiteSiteType siteTypeField;
        
        private RfTrunkingSiteVoiceTransportType voiceTransportTypeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string zoneRefUriField;
        
        private string securitygroupRefUriField;
        
        private RemoteSiteType[] remotesiteListField;
        
        public RfTrunkingSite() {
            this.siteTypeField = RfTrunkingSiteSiteType.RepeaterSite;
            this.voiceTransportTypeField = RfTrunkingSiteVoiceTransportType.Ethernet;
        }
        
        /// <remarks/>
        public int siteId {
            get {
                return this.siteIdField;
            }
            set {
                this.siteIdField = value;
            }
        }
        
        /// <remarks/>
        public string siteAlias {
            get {
                return this.siteAliasField;
            }
            set {
                this.siteAliasField = value;
            }
        }
        
        /// <remarks/>
        public RfTrunkingSiteSiteType siteType {
            get {
                return this.siteTypeField;
            }
            set {
                this.siteTypeField = value;
            }
        }
        
        /// <remarks/>
        public RfTrunkingSiteVoiceTransportType voiceTransportType {
            get {
                return this.voiceTransportTypeField;
            }
            set {
                this.voiceTransportTypeField = value;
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
        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("remotesite", IsNullable=false)]
        public RemoteSiteType[] remotesiteList {
            get {
                return this.remotesiteListField;
            }
            set {
                this.remotesiteListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class RemoteSiteType {
        private int rsiteIdField;
        
        private string rsiteAliasField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        /// <remarks/>
        public int rsiteId {
            get {
                return this.rsiteIdField;
            }
            set {
                this.rsiteIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rsiteAlias {
            get {
                return this.rsiteAliasField;
            }
            set {
                this.rsiteAliasField = value;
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
    public partial class RfTrunkingSiteList {
        
        private RfTrunkingSite[] rfTrunkingSiteField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RfTrunkingSite")]
        public RfTrunkingSite[] RfTrunkingSite {
            get {
                return this.rfTrunkingSiteField;
            }
            set {
                this.rfTrunkingSiteField = value;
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
    public partial class deletedRfTrunkingSiteList {
        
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
}
