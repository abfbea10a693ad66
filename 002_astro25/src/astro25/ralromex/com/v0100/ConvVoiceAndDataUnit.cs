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
    public class ConvVoiceAndDataUnit
    {
        private int conventionalUnitIdField;

        private string conventionalUnitAliasField;

        private ConvVoiceAndDataUnitRegistrationType registrationTypeField;

        private ConvVoiceAndDataUnitScan scanField;

        private ConvVoiceAndDataUnitIcmpNotifications icmpNotificationsField;

        private ConvVoiceAndDataUnitIpType ipTypeField;

        private string staticIpAddressField;

        private ConvVoiceAndDataUnitInboundEncryptionMode inboundEncryptionModeField;

        private ConvVoiceAndDataUnitOutboundEncryptionMode outboundEncryptionModeField;

        private ConvVoiceAndDataUnitOtar otarField;

        private string timestampField;

        private ulong objectIdField;

        private bool objectIdFieldSpecified;

        private string conventionalchannelgroupRefUriField;

        private string securitygroupRefUriField;

        private string statussetRefUriField;

        private string messagesetRefUriField;

        private string conventionalchannelRefUriField;

        private string accesspointnameRefUriField;

        private string commonreferencekeyRefUriField;

        private string keymanagementfacilityRefUriField;

        public ConvVoiceAndDataUnit()
        {
            this.registrationTypeField = ConvVoiceAndDataUnitRegistrationType.Dynamic;
            this.scanField = ConvVoiceAndDataUnitScan.Disable;
            this.icmpNotificationsField = ConvVoiceAndDataUnitIcmpNotifications.Disable;
            this.ipTypeField = ConvVoiceAndDataUnitIpType.Dynamic;
            this.staticIpAddressField = "0.0.0.0";
            this.inboundEncryptionModeField = ConvVoiceAndDataUnitInboundEncryptionMode.Clear;
            this.outboundEncryptionModeField = ConvVoiceAndDataUnitOutboundEncryptionMode.Clear;
            this.otarField = ConvVoiceAndDataUnitOtar.Enable;
        }

        /// <remarks/>
        public int conventionalUnitId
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
        public ConvVoiceAndDataUnitRegistrationType registrationType
        {
            get
            {
                return this.registrationTypeField;
            }
            set
            {
                this.registrationTypeField = value;
            }
        }

        /// <remarks/>
        public ConvVoiceAndDataUnitScan scan
        {
            get
            {
                return this.scanField;
            }
            set
            {
                this.scanField = value;
            }
        }

        /// <remarks/>
        public ConvVoiceAndDataUnitIcmpNotifications icmpNotifications
        {
            get
            {
                return this.icmpNotificationsField;
            }
            set
            {
                this.icmpNotificationsField = value;
            }
        }

        /// <remarks/>
        public ConvVoiceAndDataUnitIpType ipType
        {
            get
            {
                return this.ipTypeField;
            }
            set
            {
                this.ipTypeField = value;
            }
        }

        /// <remarks/>
        public string staticIpAddress
        {
            get
            {
                return this.staticIpAddressField;
            }
            set
            {
                this.staticIpAddressField = value;
            }
        }

        /// <remarks/>
        public ConvVoiceAndDataUnitInboundEncryptionMode inboundEncryptionMode
        {
            get
            {
                return this.inboundEncryptionModeField;
            }
            set
            {
                this.inboundEncryptionModeField = value;
            }
        }

        /// <remarks/>
        public ConvVoiceAndDataUnitOutboundEncryptionMode outboundEncryptionMode
        {
            get
            {
                return this.outboundEncryptionModeField;
            }
            set
            {
                this.outboundEncryptionModeField = value;
            }
        }

        /// <remarks/>
        public ConvVoiceAndDataUnitOtar otar
        {
            get
            {
                return this.otarField;
            }
            set
            {
                this.otarField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string conventionalchannelRefUri
        {
            get
            {
                return this.conventionalchannelRefUriField;
            }
            set
            {
                this.conventionalchannelRefUriField = value;
            }
        }

        /// <remarks/>
        public string accesspointnameRefUri
        {
            get
            {
                return this.accesspointnameRefUriField;
            }
            set
            {
                this.accesspointnameRefUriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string commonreferencekeyRefUri
        {
            get
            {
                return this.commonreferencekeyRefUriField;
            }
            set
            {
                this.commonreferencekeyRefUriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string keymanagementfacilityRefUri
        {
            get
            {
                return this.keymanagementfacilityRefUriField;
            }
            set
            {
                this.keymanagementfacilityRefUriField = value;
            }
        }
    }
}
