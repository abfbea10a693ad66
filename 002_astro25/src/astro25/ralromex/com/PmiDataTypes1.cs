namespace astro25.ralromex.com
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class MixedModeConventionalChannelList
    {
        private ulong nextOidField;
        private bool nextOidFieldSpecified;
        private MixedModeConventionalChannel[] mixedModeConventionalChannelField;
        public ulong nextOid
        {
            get
            {
                return this.nextOidField;
            }
            set
            {
                this.nextOidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified
        {
            get
            {
                return this.nextOidFieldSpecified;
            }
            set
            {
                this.nextOidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MixedModeConventionalChannel")]
        public MixedModeConventionalChannel[] MixedModeConventionalChannel
        {
            get
            {
                return this.mixedModeConventionalChannelField;
            }
            set
            {
                this.mixedModeConventionalChannelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class MultiGroup
    {
        private string consolegroupcapabilityprofileRefUriField;

        private GroupType groupField;

        private string groupcapabilityprofileRefUriField;

        private string groupsiteaccessprofileRefUriField;

        private MultiGroupInterruptOrWaitMode interruptOrWaitModeField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string securitygroupRefUriField;

        private string[] talkgroupListField;

        private string timestampField;
        public MultiGroup()
        {
            this.interruptOrWaitMode = MultiGroupInterruptOrWaitMode.Wait;
        }

        public string consolegroupcapabilityprofileRefUri
        {
            get
            {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set
            {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }

        public GroupType group
        {
            get
            {
                return this.groupField;
            }
            set
            {
                this.groupField = value;
            }
        }

        public string groupcapabilityprofileRefUri
        {
            get
            {
                return this.groupcapabilityprofileRefUriField;
            }
            set
            {
                this.groupcapabilityprofileRefUriField = value;
            }
        }

        public string groupsiteaccessprofileRefUri
        {
            get
            {
                return this.groupsiteaccessprofileRefUriField;
            }
            set
            {
                this.groupsiteaccessprofileRefUriField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MultiGroupInterruptOrWaitMode.Wait)]
        public MultiGroupInterruptOrWaitMode interruptOrWaitMode
        {
            get
            {
                return this.interruptOrWaitModeField;
            }
            set
            {
                this.interruptOrWaitModeField = value;
            }
        }

        public ulong objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }

        public string securitygroupRefUri
        {
            get
            {
                return this.securitygroupRefUriField;
            }
            set
            {
                this.securitygroupRefUriField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("talkgroupRefUri", IsNullable = false)]
        public string[] talkgroupList
        {
            get
            {
                return this.talkgroupListField;
            }
            set
            {
                this.talkgroupListField = value;
            }
        }

        public string timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class MultiGroupList
    {
        private ulong nextOidField;
        private bool nextOidFieldSpecified;
        private MultiGroup[] multiGroupField;
        public ulong nextOid
        {
            get
            {
                return this.nextOidField;
            }
            set
            {
                this.nextOidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified
        {
            get
            {
                return this.nextOidFieldSpecified;
            }
            set
            {
                this.nextOidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MultiGroup")]
        public MultiGroup[] MultiGroup
        {
            get
            {
                return this.multiGroupField;
            }
            set
            {
                this.multiGroupField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class Page
    {
        private string consoleprivatecallresourceRefUriField;

        private string frequencyRefUriField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string pageAliasField;

        private int pageIdField;

        private string pagingCodeField;

        private PagePagingFormatType pagingFormatTypeField;

        private PageResourceType resourceTypeField;

        private string securitygroupRefUriField;

        private string subscribergrpRefUriField;

        private string timestampField;
        public Page()
        {
            this.pagingFormatType = PagePagingFormatType.QuickCallI;
            this.resourceType = PageResourceType.UseConsoleSelectedResource;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string consoleprivatecallresourceRefUri
        {
            get
            {
                return this.consoleprivatecallresourceRefUriField;
            }
            set
            {
                this.consoleprivatecallresourceRefUriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string frequencyRefUri
        {
            get
            {
                return this.frequencyRefUriField;
            }
            set
            {
                this.frequencyRefUriField = value;
            }
        }

        public ulong objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }

        public string pageAlias
        {
            get
            {
                return this.pageAliasField;
            }
            set
            {
                this.pageAliasField = value;
            }
        }

        public int pageId
        {
            get
            {
                return this.pageIdField;
            }
            set
            {
                this.pageIdField = value;
            }
        }

        public string pagingCode
        {
            get
            {
                return this.pagingCodeField;
            }
            set
            {
                this.pagingCodeField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(PagePagingFormatType.QuickCallI)]
        public PagePagingFormatType pagingFormatType
        {
            get
            {
                return this.pagingFormatTypeField;
            }
            set
            {
                this.pagingFormatTypeField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(PageResourceType.UseConsoleSelectedResource)]
        public PageResourceType resourceType
        {
            get
            {
                return this.resourceTypeField;
            }
            set
            {
                this.resourceTypeField = value;
            }
        }

        public string securitygroupRefUri
        {
            get
            {
                return this.securitygroupRefUriField;
            }
            set
            {
                this.securitygroupRefUriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string subscribergrpRefUri
        {
            get
            {
                return this.subscribergrpRefUriField;
            }
            set
            {
                this.subscribergrpRefUriField = value;
            }
        }

        public string timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class PageGroup
    {
        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string pageGroupAliasField;

        private int pageGroupIdField;

        private PagesInPageGroupType[] pagesinpagegroupListField;

        private string securitygroupRefUriField;

        private string timestampField;
        public ulong objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }

        public string pageGroupAlias
        {
            get
            {
                return this.pageGroupAliasField;
            }
            set
            {
                this.pageGroupAliasField = value;
            }
        }

        public int pageGroupId
        {
            get
            {
                return this.pageGroupIdField;
            }
            set
            {
                this.pageGroupIdField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("pagesinpagegroup")]
        public PagesInPageGroupType[] pagesinpagegroupList
        {
            get
            {
                return this.pagesinpagegroupListField;
            }
            set
            {
                this.pagesinpagegroupListField = value;
            }
        }

        public string securitygroupRefUri
        {
            get
            {
                return this.securitygroupRefUriField;
            }
            set
            {
                this.securitygroupRefUriField = value;
            }
        }

        public string timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class PageGroupList
    {
        private ulong nextOidField;
        private bool nextOidFieldSpecified;
        private PageGroup[] pageGroupField;
        public ulong nextOid
        {
            get
            {
                return this.nextOidField;
            }
            set
            {
                this.nextOidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified
        {
            get
            {
                return this.nextOidFieldSpecified;
            }
            set
            {
                this.nextOidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PageGroup")]
        public PageGroup[] PageGroup
        {
            get
            {
                return this.pageGroupField;
            }
            set
            {
                this.pageGroupField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class PageList
    {
        private ulong nextOidField;
        private bool nextOidFieldSpecified;
        private Page[] pageField;
        public ulong nextOid
        {
            get
            {
                return this.nextOidField;
            }
            set
            {
                this.nextOidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified
        {
            get
            {
                return this.nextOidFieldSpecified;
            }
            set
            {
                this.nextOidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Page")]
        public Page[] Page
        {
            get
            {
                return this.pageField;
            }
            set
            {
                this.pageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "pmi/xsd")]
    public class PagesInPageGroupType
    {
        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string pageRefUriField;

        private int pageOrderField;

        private bool pageOrderFieldSpecified;
        public ulong objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }

        public string pageRefUri
        {
            get
            {
                return this.pageRefUriField;
            }
            set
            {
                this.pageRefUriField = value;
            }
        }

        public int pageOrder
        {
            get
            {
                return this.pageOrderField;
            }
            set
            {
                this.pageOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageOrderSpecified
        {
            get
            {
                return this.pageOrderFieldSpecified;
            }
            set
            {
                this.pageOrderFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "pmi/xsd")]
    public class PageToneGroupInSequenceType
    {
        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string pageToneGroupOrderField;

        private string pagingtonegroupRefUriField;

        private PageToneGroupInSequenceTypeRecordType recordTypeField;
        public PageToneGroupInSequenceType()
        {
            this.recordType = PageToneGroupInSequenceTypeRecordType.Custom;
        }

        public ulong objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }

        public string pageToneGroupOrder
        {
            get
            {
                return this.pageToneGroupOrderField;
            }
            set
            {
                this.pageToneGroupOrderField = value;
            }
        }

        public string pagingtonegroupRefUri
        {
            get
            {
                return this.pagingtonegroupRefUriField;
            }
            set
            {
                this.pagingtonegroupRefUriField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(PageToneGroupInSequenceTypeRecordType.Custom)]
        public PageToneGroupInSequenceTypeRecordType recordType
        {
            get
            {
                return this.recordTypeField;
            }
            set
            {
                this.recordTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class PagingFormat
    {
        private PagingFormatFormatType formatTypeField;

        private double levelDeviationField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private PageToneGroupInSequenceType[] pagetonegroupinsequenceListField;

        private string pagingFormatAliasField;

        private int pagingFormatIdField;

        private PagingToneTimingType[] pagingtonetimingListField;

        private PagingFormatRecordType recordTypeField;

        private string securitygroupRefUriField;

        private string timestampField;
        public PagingFormat()
        {
            this.formatType = PagingFormatFormatType.QuickCallI;
            this.levelDeviation = 0;
            this.recordType = PagingFormatRecordType.Custom;
        }

        [System.ComponentModel.DefaultValueAttribute(PagingFormatFormatType.QuickCallI)]
        public PagingFormatFormatType formatType
        {
            get
            {
                return this.formatTypeField;
            }
            set
            {
                this.formatTypeField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(0)]
        public double levelDeviation
        {
            get
            {
                return this.levelDeviationField;
            }
            set
            {
                this.levelDeviationField = value;
            }
        }

        public ulong objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified
        {
            get
            {
                return this.objectIdFieldSpecified;
            }
            set
            {
                this.objectIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("pagetonegroupinsequence", IsNullable = false)]
        public PageToneGroupInSequenceType[] pagetonegroupinsequenceList
        {
            get
            {
                return this.pagetonegroupinsequenceListField;
            }
            set
            {
                this.pagetonegroupinsequenceListField = value;
            }
        }

        public string pagingFormatAlias
        {
            get
            {
                return this.pagingFormatAliasField;
            }
            set
            {
                this.pagingFormatAliasField = value;
            }
        }

        public int pagingFormatId
        {
            get
            {
                return this.pagingFormatIdField;
            }
            set
            {
                this.pagingFormatIdField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("pagingtonetiming", IsNullable = false)]
        public PagingToneTimingType[] pagingtonetimingList
        {
            get
            {
                return this.pagingtonetimingListField;
            }
            set
            {
                this.pagingtonetimingListField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(PagingFormatRecordType.Custom)]
        public PagingFormatRecordType recordType
        {
            get
            {
                return this.recordTypeField;
            }
            set
            {
                this.recordTypeField = value;
            }
        }

        public string securitygroupRefUri
        {
            get
            {
                return this.securitygroupRefUriField;
            }
            set
            {
                this.securitygroupRefUriField = value;
            }
        }

        public string timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class PagingFormatList
    {
        private ulong nextOidField;
        private bool nextOidFieldSpecified;
        private PagingFormat[] pagingFormatField;
        public ulong nextOid
        {
            get
            {
                return this.nextOidField;
            }
            set
            {
                this.nextOidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified
        {
            get
            {
                return this.nextOidFieldSpecified;
            }
            set
            {
                this.nextOidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PagingFormat")]
        public PagingFormat[] PagingFormat
        {
            get
            {
                return this.pagingFormatField;
            }
            set
            {
                this.pagingFormatField = value;
            }
        }
    }
}
