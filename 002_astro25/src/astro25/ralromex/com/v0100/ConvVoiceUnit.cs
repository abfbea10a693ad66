namespace astro25.ralromex.com.v0100
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class ConvVoiceUnit
    {
        private ConvVoiceUnitConventionalUnitIdSpaceSelection conventionalUnitIdSpaceSelectionField;

        private System.Nullable<int> conventionalUnitIdField;

        private bool conventionalUnitIdFieldSpecified;

        private string unlimitedMdcUnitIdField;

        private string conventionalUnitAliasField;

        private string timestampField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string conventionalchannelgroupRefUriField;

        private string securitygroupRefUriField;

        private string statussetRefUriField;

        private string messagesetRefUriField;

        public ConvVoiceUnit()
        {
            this.conventionalUnitIdSpaceSelectionField = ConvVoiceUnitConventionalUnitIdSpaceSelection.NonMDCUnitIDRange;
        }

        /// <remarks/>
        public ConvVoiceUnitConventionalUnitIdSpaceSelection conventionalUnitIdSpaceSelection
        {
            get
            {
                return this.conventionalUnitIdSpaceSelectionField;
            }
            set
            {
                this.conventionalUnitIdSpaceSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> conventionalUnitId
        {
            get
            {
                return this.conventionalUnitIdField;
            }
            set
            {
                this.conventionalUnitIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conventionalUnitIdSpecified
        {
            get
            {
                return this.conventionalUnitIdFieldSpecified;
            }
            set
            {
                this.conventionalUnitIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string unlimitedMdcUnitId
        {
            get
            {
                return this.unlimitedMdcUnitIdField;
            }
            set
            {
                this.unlimitedMdcUnitIdField = value;
            }
        }

        /// <remarks/>
        public string conventionalUnitAlias
        {
            get
            {
                return this.conventionalUnitAliasField;
            }
            set
            {
                this.conventionalUnitAliasField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string conventionalchannelgroupRefUri
        {
            get
            {
                return this.conventionalchannelgroupRefUriField;
            }
            set
            {
                this.conventionalchannelgroupRefUriField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string statussetRefUri
        {
            get
            {
                return this.statussetRefUriField;
            }
            set
            {
                this.statussetRefUriField = value;
            }
        }

        /// <remarks/>
        public string messagesetRefUri
        {
            get
            {
                return this.messagesetRefUriField;
            }
            set
            {
                this.messagesetRefUriField = value;
            }
        }
    }
}
