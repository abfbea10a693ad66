namespace astro25.ralromex.com {
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class DataSubsystemType {
        
        private string apnOperatorIdField;
        
        private DataSubsystemTypeConvIvdDataBcastCap convIvdDataBcastCapField;
        
        /// <remarks/>
        public DataSubsystemType() {
            this.convIvdDataBcastCap = DataSubsystemTypeConvIvdDataBcastCap.Enable;
        }

        /// <remarks/>
        public string apnOperatorId {
            get {
                return this.apnOperatorIdField;
            }
            set {
                this.apnOperatorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(DataSubsystemTypeConvIvdDataBcastCap.Enable)]
        public DataSubsystemTypeConvIvdDataBcastCap convIvdDataBcastCap {
            get {
                return this.convIvdDataBcastCapField;
            }
            set {
                this.convIvdDataBcastCapField = value;
            }
        }
    }
}
