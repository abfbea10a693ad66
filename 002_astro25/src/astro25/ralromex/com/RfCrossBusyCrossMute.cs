namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RfCrossBusyCrossMute {
        
        private RfCrossBusyCrossMuteCrossBusy crossBusyField;
        
        private string firstFrequencyRefUriField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private RfCrossBusyCrossMuteRfCrossMuteType rfCrossMuteTypeField;
        
        private string secondFrequencyRefUriField;
        
        private string securitygroupRefUriField;
        
        private string timestampField;

        public RfCrossBusyCrossMute()
        {
            this.crossBusy = RfCrossBusyCrossMuteCrossBusy.On;
            this.rfCrossMuteType = RfCrossBusyCrossMuteRfCrossMuteType.RFCrossMute;
        }

        [System.ComponentModel.DefaultValueAttribute(RfCrossBusyCrossMuteCrossBusy.On)]
        public RfCrossBusyCrossMuteCrossBusy crossBusy {
            get {
                return this.crossBusyField;
            }
            set {
                this.crossBusyField = value;
            }
        }

        public string firstFrequencyRefUri {
            get {
                return this.firstFrequencyRefUriField;
            }
            set {
                this.firstFrequencyRefUriField = value;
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

        [System.ComponentModel.DefaultValueAttribute(RfCrossBusyCrossMuteRfCrossMuteType.RFCrossMute)]
        public RfCrossBusyCrossMuteRfCrossMuteType rfCrossMuteType {
            get {
                return this.rfCrossMuteTypeField;
            }
            set {
                this.rfCrossMuteTypeField = value;
            }
        }

        public string secondFrequencyRefUri {
            get {
                return this.secondFrequencyRefUriField;
            }
            set {
                this.secondFrequencyRefUriField = value;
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

        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
}
