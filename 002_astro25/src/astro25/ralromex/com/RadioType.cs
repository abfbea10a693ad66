namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RadioType {
        
        private string aliasField;

        private string customField1Field;

        private RadioTypeDataEnabled dataEnabledField;

        private RadioTypeIcmpFlag icmpFlagField;

        private string ipAddressField;
        
        private RadioTypeIpType ipTypeField;

        private string serialNumberField;
        
        private RadioTypeSourceAddressChecking sourceAddressCheckingField;

        public RadioType()
        {
            this.dataEnabled = RadioTypeDataEnabled.No;
            this.icmpFlag = RadioTypeIcmpFlag.On;
            this.ipAddress = "0.0.0.0";
            this.ipType = RadioTypeIpType.Dynamic;
            this.sourceAddressChecking = RadioTypeSourceAddressChecking.On;
        }

        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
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

        [System.ComponentModel.DefaultValueAttribute(RadioTypeDataEnabled.No)]
        public RadioTypeDataEnabled dataEnabled {
            get {
                return this.dataEnabledField;
            }
            set {
                this.dataEnabledField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(RadioTypeIcmpFlag.On)]
        public RadioTypeIcmpFlag icmpFlag {
            get {
                return this.icmpFlagField;
            }
            set {
                this.icmpFlagField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("0.0.0.0")]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(RadioTypeIpType.Dynamic)]
        public RadioTypeIpType ipType {
            get {
                return this.ipTypeField;
            }
            set {
                this.ipTypeField = value;
            }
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

        [System.ComponentModel.DefaultValueAttribute(RadioTypeSourceAddressChecking.On)]
        public RadioTypeSourceAddressChecking sourceAddressChecking {
            get {
                return this.sourceAddressCheckingField;
            }
            set {
                this.sourceAddressCheckingField = value;
            }
        }
    }
}
