namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class CommonConvChanAnalogInterfaceParametersType {
        
        private int avgInboundG728AudioLevelField;
        
        private int avgOutboundG728AudioLevelField;
        
        private int inboundAgcKneeSettingField;
        
        private string inboundGainControlTypeField;
        
        private int outboundAlignmentToneLevelField;
        
        /// <remarks/>
        public CommonConvChanAnalogInterfaceParametersType() {
            this.avgInboundG728AudioLevelField = -26;
            this.avgOutboundG728AudioLevelField = -26;
            this.inboundAgcKneeSettingField = -25;
            this.inboundGainControlTypeField = "AGC Off";
            this.outboundAlignmentToneLevelField = -10;
        }
        
        /// <remarks/>
        public int avgInboundG728AudioLevel {
            get {
                return this.avgInboundG728AudioLevelField;
            }
            set {
                this.avgInboundG728AudioLevelField = value;
            }
        }
        
        /// <remarks/>
        public int avgOutboundG728AudioLevel {
            get {
                return this.avgOutboundG728AudioLevelField;
            }
            set {
                this.avgOutboundG728AudioLevelField = value;
            }
        }
        
        /// <remarks/>
        public int inboundAgcKneeSetting {
            get {
                return this.inboundAgcKneeSettingField;
            }
            set {
                this.inboundAgcKneeSettingField = value;
            }
        }
        
        /// <remarks/>
        public string inboundGainControlType {
            get {
                return this.inboundGainControlTypeField;
            }
            set {
                this.inboundGainControlTypeField = value;
            }
        }
        
        /// <remarks/>
        public int outboundAlignmentToneLevel {
            get {
                return this.outboundAlignmentToneLevelField;
            }
            set {
                this.outboundAlignmentToneLevelField = value;
            }
        }
    }
}
