namespace astro25.ralromex.com.v0100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class GpiomSpeakerType {
        
        private double audioOutputLevelField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private SpeakerType speakerField;
        
        public GpiomSpeakerType() {
            this.audioOutputLevelField = 6.14D;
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
        public SpeakerType speaker {
            get {
                return this.speakerField;
            }
            set {
                this.speakerField = value;
            }
        }
    }
}
