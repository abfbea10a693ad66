namespace astro25.ralromex.com.v0200 {
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute("deletedMixedModeConventionalChannelList", Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class deletedMixedModeConventionalChannelList {
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class MultiGroup {
    
    private string interruptOrWaitModeField;
    
    private string timestampField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    private GroupType groupField;
    
    private string securitygroupRefUriField;
    
    private string consolegroupcapabilityprofileRefUriField;
    
    private string groupcapabilityprofileRefUriField;
    
    private string groupsiteaccessprofileRefUriField;
    
    private string[] talkgroupListField;
    
    public MultiGroup() {
      this.interruptOrWaitModeField = "Wait";
    }
    
    public string interruptOrWaitMode {
      get {
        return this.interruptOrWaitModeField;
      }
      set {
        this.interruptOrWaitModeField = value;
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
    
    [System.Xml.Serialization.XmlArrayItemAttribute("talkgroupRefUri", IsNullable=false)]
    public string[] talkgroupList {
      get {
        return this.talkgroupListField;
      }
      set {
        this.talkgroupListField = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class MultiGroupList {
    
    private MultiGroup[] multiGroupField;
    
    private ulong nextOidField;
    
    private bool nextOidFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("MultiGroup")]
    public MultiGroup[] MultiGroup {
      get {
        return this.multiGroupField;
      }
      set {
        this.multiGroupField = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute("deletedMultiGroupList", Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class deletedMultiGroupList {
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class Page {
    
    private int pageIdField;
    
    private string pageAliasField;
    
    private string pagingCodeField;
    
    private string pagingFormatTypeField;
    
    private string resourceTypeField;
    
    private string timestampField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    private string securitygroupRefUriField;
    
    private string frequencyRefUriField;
    
    private string subscribergrpRefUriField;
    
    private string consoleprivatecallresourceRefUriField;
    
    public Page() {
      this.pagingFormatTypeField = "Quick Call I";
      this.resourceTypeField = "Use Console Selected Resource";
    }
    
    public int pageId {
      get {
        return this.pageIdField;
      }
      set {
        this.pageIdField = value;
      }
    }
    
    public string pageAlias {
      get {
        return this.pageAliasField;
      }
      set {
        this.pageAliasField = value;
      }
    }
    
    public string pagingCode {
      get {
        return this.pagingCodeField;
      }
      set {
        this.pagingCodeField = value;
      }
    }
    
    public string pagingFormatType {
      get {
        return this.pagingFormatTypeField;
      }
      set {
        this.pagingFormatTypeField = value;
      }
    }
    
    public string resourceType {
      get {
        return this.resourceTypeField;
      }
      set {
        this.resourceTypeField = value;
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
    public string frequencyRefUri {
      get {
        return this.frequencyRefUriField;
      }
      set {
        this.frequencyRefUriField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string subscribergrpRefUri {
      get {
        return this.subscribergrpRefUriField;
      }
      set {
        this.subscribergrpRefUriField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string consoleprivatecallresourceRefUri {
      get {
        return this.consoleprivatecallresourceRefUriField;
      }
      set {
        this.consoleprivatecallresourceRefUriField = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PageList {
    
    private Page[] pageField;
    
    private ulong nextOidField;
    
    private bool nextOidFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("Page")]
    public Page[] Page {
      get {
        return this.pageField;
      }
      set {
        this.pageField = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute("deletedPageList", Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class deletedPageList {
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PageGroup {
    
    private int pageGroupIdField;
    
    private string pageGroupAliasField;
    
    private string timestampField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    private string securitygroupRefUriField;
    
    private PagesInPageGroupType[] pagesinpagegroupListField;
    
    public int pageGroupId {
      get {
        return this.pageGroupIdField;
      }
      set {
        this.pageGroupIdField = value;
      }
    }
    
    public string pageGroupAlias {
      get {
        return this.pageGroupAliasField;
      }
      set {
        this.pageGroupAliasField = value;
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
    
    [System.Xml.Serialization.XmlArrayItemAttribute("pagesinpagegroup", IsNullable=false)]
    public PagesInPageGroupType[] pagesinpagegroupList {
      get {
        return this.pagesinpagegroupListField;
      }
      set {
        this.pagesinpagegroupListField = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PagesInPageGroupType {
    
    private int pageOrderField;
    
    private bool pageOrderFieldSpecified;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    private string pageRefUriField;
    
    public int pageOrder {
      get {
        return this.pageOrderField;
      }
      set {
        this.pageOrderField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool pageOrderSpecified {
      get {
        return this.pageOrderFieldSpecified;
      }
      set {
        this.pageOrderFieldSpecified = value;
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
    
    public string pageRefUri {
      get {
        return this.pageRefUriField;
      }
      set {
        this.pageRefUriField = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PageGroupList {
    
    private PageGroup[] pageGroupField;
    
    private ulong nextOidField;
    
    private bool nextOidFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("PageGroup")]
    public PageGroup[] PageGroup {
      get {
        return this.pageGroupField;
      }
      set {
        this.pageGroupField = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute("deletedPageGroupList", Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class deletedPageGroupList {
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PagingFormat {
    
    private int pagingFormatIdField;
    
    private string pagingFormatAliasField;
    
    private string formatTypeField;
    
    private double levelDeviationField;
    
    private string recordTypeField;
    
    private string timestampField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    private string securitygroupRefUriField;
    
    private PagingToneTimingType[] pagingtonetimingListField;
    
    private PageToneGroupInSequenceType[] pagetonegroupinsequenceListField;
    
    public PagingFormat() {
      this.formatTypeField = "Quick Call I";
      this.levelDeviationField = 0D;
      this.recordTypeField = "Custom";
    }
    
    public int pagingFormatId {
      get {
        return this.pagingFormatIdField;
      }
      set {
        this.pagingFormatIdField = value;
      }
    }
    
    public string pagingFormatAlias {
      get {
        return this.pagingFormatAliasField;
      }
      set {
        this.pagingFormatAliasField = value;
      }
    }
    
    [System.ComponentModel.DefaultValueAttribute("Quick Call I")]
    public string formatType {
      get {
        return this.formatTypeField;
      }
      set {
        this.formatTypeField = value;
      }
    }
    
    public double levelDeviation {
      get {
        return this.levelDeviationField;
      }
      set {
        this.levelDeviationField = value;
      }
    }
    
    [System.ComponentModel.DefaultValueAttribute("Custom")]
    public string recordType {
      get {
        return this.recordTypeField;
      }
      set {
        this.recordTypeField = value;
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
    
    [System.Xml.Serialization.XmlArrayItemAttribute("pagingtonetiming", IsNullable=false)]
    public PagingToneTimingType[] pagingtonetimingList {
      get {
        return this.pagingtonetimingListField;
      }
      set {
        this.pagingtonetimingListField = value;
      }
    }
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PagingToneTimingType {
    
    private string toneTimingTypeField;
    
    private double toneTimingDelayField;
    
    private double toneTimingDurationField;
    
    private string recordTypeField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    public PagingToneTimingType() {
      this.toneTimingTypeField = "Pre-Tone Burst Delay / Tone Burst A Duration";
      this.recordTypeField = "Custom";
    }
    
    [System.ComponentModel.DefaultValueAttribute("Pre-Tone Burst Delay / Tone Burst A Duration")]
    public string toneTimingType {
      get {
        return this.toneTimingTypeField;
      }
      set {
        this.toneTimingTypeField = value;
      }
    }
    
    public double toneTimingDelay {
      get {
        return this.toneTimingDelayField;
      }
      set {
        this.toneTimingDelayField = value;
      }
    }
    
    public double toneTimingDuration {
      get {
        return this.toneTimingDurationField;
      }
      set {
        this.toneTimingDurationField = value;
      }
    }
    
    [System.ComponentModel.DefaultValueAttribute("Custom")]
    public string recordType {
      get {
        return this.recordTypeField;
      }
      set {
        this.recordTypeField = value;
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
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PageToneGroupInSequenceType {
    
    private string pageToneGroupOrderField;
    
    private string recordTypeField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    private string pagingtonegroupRefUriField;
    
    public PageToneGroupInSequenceType() {
      this.recordTypeField = "Custom";
    }
    
    public string pageToneGroupOrder {
      get {
        return this.pageToneGroupOrderField;
      }
      set {
        this.pageToneGroupOrderField = value;
      }
    }
    
    [System.ComponentModel.DefaultValueAttribute("Custom")]
    public string recordType {
      get {
        return this.recordTypeField;
      }
      set {
        this.recordTypeField = value;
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
    
    public string pagingtonegroupRefUri {
      get {
        return this.pagingtonegroupRefUriField;
      }
      set {
        this.pagingtonegroupRefUriField = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PagingFormatList {
    
    private PagingFormat[] pagingFormatField;
    
    private ulong nextOidField;
    
    private bool nextOidFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("PagingFormat")]
    public PagingFormat[] PagingFormat {
      get {
        return this.pagingFormatField;
      }
      set {
        this.pagingFormatField = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute("deletedPagingFormatList", Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class deletedPagingFormatList {
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PagingToneGroup {
    
    private int toneGroupIdField;
    
    private string toneGroupAliasField;
    
    private string formatTypeField;
    
    private string recordTypeField;
    
    private string timestampField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    private string securitygroupRefUriField;
    
    private PagingToneType[] pagingtoneListField;
    
    public PagingToneGroup() {
      this.formatTypeField = "Quick Call I";
      this.recordTypeField = "Custom";
    }
    
    public int toneGroupId {
      get {
        return this.toneGroupIdField;
      }
      set {
        this.toneGroupIdField = value;
      }
    }
    
    public string toneGroupAlias {
      get {
        return this.toneGroupAliasField;
      }
      set {
        this.toneGroupAliasField = value;
      }
    }
    
    [System.ComponentModel.DefaultValueAttribute("Quick Call I")]
    public string formatType {
      get {
        return this.formatTypeField;
      }
      set {
        this.formatTypeField = value;
      }
    }
    
    [System.ComponentModel.DefaultValueAttribute("Custom")]
    public string recordType {
      get {
        return this.recordTypeField;
      }
      set {
        this.recordTypeField = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PagingToneType {
    
    private string pagingToneIndexField;
    
    private double pagingToneFrequencyField;
    
    private string recordTypeField;
    
    private ulong objectIdField;
    
    private bool objectIdFieldSpecified;
    
    public PagingToneType() {
      this.recordTypeField = "Custom";
    }
    
    public string pagingToneIndex {
      get {
        return this.pagingToneIndexField;
      }
      set {
        this.pagingToneIndexField = value;
      }
    }
    
    public double pagingToneFrequency {
      get {
        return this.pagingToneFrequencyField;
      }
      set {
        this.pagingToneFrequencyField = value;
      }
    }
    
    [System.ComponentModel.DefaultValueAttribute("Custom")]
    public string recordType {
      get {
        return this.recordTypeField;
      }
      set {
        this.recordTypeField = value;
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
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class PagingToneGroupList {
    
    private PagingToneGroup[] pagingToneGroupField;
    
    private ulong nextOidField;
    
    private bool nextOidFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("PagingToneGroup")]
    public PagingToneGroup[] PagingToneGroup {
      get {
        return this.pagingToneGroupField;
      }
      set {
        this.pagingToneGroupField = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
  [System.Xml.Serialization.XmlRootAttribute("deletedPagingToneGroupList", Namespace="pmi/xsd", IsNullable=false)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public class deletedPagingToneGroupList {
    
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
