namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PagingToneType {
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private double pagingToneFrequencyField;
        
        private string pagingToneIndexField;
        
        private PagingToneTypeRecordType recordTypeField;

        public PagingToneType()
        {
            this.recordType = PagingToneTypeRecordType.Custom;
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

        public double pagingToneFrequency
        {
            get
            {
                return this.pagingToneFrequencyField;
            }
            set
            {
                this.pagingToneFrequencyField = value;
            }
        }

        public string pagingToneIndex
        {
            get
            {
                return this.pagingToneIndexField;
            }
            set
            {
                this.pagingToneIndexField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(PagingToneTypeRecordType.Custom)]
        public PagingToneTypeRecordType recordType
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
}
