namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PagingToneGroup
    {
        private PagingToneGroupFormatType formatTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private PagingToneType[] pagingtoneListField;
        
        private PagingToneGroupRecordType recordTypeField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        private string toneGroupAliasField;
        
        private int toneGroupIdField;

        public PagingToneGroup()
        {
            this.formatType = PagingToneGroupFormatType.QuickCallI;
            this.recordType = PagingToneGroupRecordType.Custom;
        }

        [System.ComponentModel.DefaultValueAttribute(PagingToneGroupFormatType.QuickCallI)]
        public PagingToneGroupFormatType formatType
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

        [System.Xml.Serialization.XmlArrayItemAttribute("pagingtone", IsNullable=false)]
        public PagingToneType[] pagingtoneList
        {
            get
            {
                return this.pagingtoneListField;
            }
            set
            {
                this.pagingtoneListField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(PagingToneGroupRecordType.Custom)]
        public PagingToneGroupRecordType recordType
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

        public string toneGroupAlias
        {
            get
            {
                return this.toneGroupAliasField;
            }
            set
            {
                this.toneGroupAliasField = value;
            }
        }

        public int toneGroupId
        {
            get
            {
                return this.toneGroupIdField;
            }
            set
            {
                this.toneGroupIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class PagingToneGroupList {

        private ulong nextOidField;

        private bool nextOidFieldSpecified;

        private PagingToneGroup[] pagingToneGroupField;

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

        [XmlElementAttribute("PagingToneGroup")]
        public PagingToneGroup[] PagingToneGroup {
            get {
                return this.pagingToneGroupField;
            }
            set {
                this.pagingToneGroupField = value;
            }
        }
    }
}
