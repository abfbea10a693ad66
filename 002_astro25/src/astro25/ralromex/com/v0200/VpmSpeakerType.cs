namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class VpmSpeakerType {
        
        private double spkrAudioOutGainField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private SpeakerType speakerField;
        
        public VpmSpeakerType() {
            this.spkrAudioOutGainField = 9D;
        }
        
        public double spkrAudioOutGain {
            get {
                return this.spkrAudioOutGainField;
            }
            set {
                this.spkrAudioOutGainField = value;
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
