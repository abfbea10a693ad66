namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PagingToneTimingType {
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private PagingToneTimingTypeRecordType recordTypeField;
        
        private double toneTimingDelayField;
        
        private double toneTimingDurationField;
        
        private PagingToneTimingTypeToneTimingType toneTimingTypeField;

        public PagingToneTimingType()
        {
            this.recordType = PagingToneTimingTypeRecordType.Custom;
            this.toneTimingType = PagingToneTimingTypeToneTimingType.PreToneBurstDelayToneBurstADuration;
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

        [System.ComponentModel.DefaultValueAttribute(PagingToneTimingTypeRecordType.Custom)]
        public PagingToneTimingTypeRecordType recordType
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

        public double toneTimingDelay
        {
            get
            {
                return this.toneTimingDelayField;
            }
            set
            {
                this.toneTimingDelayField = value;
            }
        }

        public double toneTimingDuration
        {
            get
            {
                return this.toneTimingDurationField;
            }
            set
            {
                this.toneTimingDurationField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(PagingToneTimingTypeToneTimingType.PreToneBurstDelayToneBurstADuration)]
        public PagingToneTimingTypeToneTimingType toneTimingType
        {
            get
            {
                return this.toneTimingTypeField;
            }
            set
            {
                this.toneTimingTypeField = value;
            }
        }
    }
}
