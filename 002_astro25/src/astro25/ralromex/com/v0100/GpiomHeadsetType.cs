namespace astro25.ralromex.com.v0100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class GpiomHeadsetType {
        
        private double audioInputLevelField;
        
        private double audioOutputLevelField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private HeadsetType headsetField;
        
        public GpiomHeadsetType() {
            this.audioInputLevelField = -2.86D;
            this.audioOutputLevelField = 7.64D;
        }
        
        /// <remarks/>
        public double audioInputLevel {
            get {
                return this.audioInputLevelField;
            }
            set {
                this.audioInputLevelField = value;
            }
        }
        
        /// <remarks/>
        public double audioOutputLevel {
            get {
                return this.audioOutputLevelField;
            }
            set {
                this.audioOutputLevelField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HeadsetType headset {
            get {
                return this.headsetField;
            }
            set {
                this.headsetField = value;
            }
        }
    }
}
