namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class SpeakerType {
        
        private string speakerAliasField;
        
        private SpeakerTypeSpkrConnId spkrConnIdField;
        
        private SpeakerTypePrimarySpeaker primarySpeakerField;
        
        private SpeakerTypeDefaultSelectSpkr defaultSelectSpkrField;
        
        private SpeakerTypeDefaultUnselectSpkr defaultUnselectSpkrField;
        
        private SpeakerTypeMuteOnPtt muteOnPttField;
        
        public SpeakerType() {
            this.spkrConnIdField = SpeakerTypeSpkrConnId._BLANK_;
            this.primarySpeakerField = SpeakerTypePrimarySpeaker.No;
            this.defaultSelectSpkrField = SpeakerTypeDefaultSelectSpkr.No;
            this.defaultUnselectSpkrField = SpeakerTypeDefaultUnselectSpkr.No;
            this.muteOnPttField = SpeakerTypeMuteOnPtt.Yes;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string speakerAlias {
            get {
                return this.speakerAliasField;
            }
            set {
                this.speakerAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(SpeakerTypeSpkrConnId._BLANK_)]
        public SpeakerTypeSpkrConnId spkrConnId {
            get {
                return this.spkrConnIdField;
            }
            set {
                this.spkrConnIdField = value;
            }
        }
        
        /// <remarks/>
        public SpeakerTypePrimarySpeaker primarySpeaker {
            get {
                return this.primarySpeakerField;
            }
            set {
                this.primarySpeakerField = value;
            }
        }
        
        /// <remarks/>
        public SpeakerTypeDefaultSelectSpkr defaultSelectSpkr {
            get {
                return this.defaultSelectSpkrField;
            }
            set {
                this.defaultSelectSpkrField = value;
            }
        }
        
        /// <remarks/>
        public SpeakerTypeDefaultUnselectSpkr defaultUnselectSpkr {
            get {
                return this.defaultUnselectSpkrField;
            }
            set {
                this.defaultUnselectSpkrField = value;
            }
        }
        
        /// <remarks/>
        public SpeakerTypeMuteOnPtt muteOnPtt {
            get {
                return this.muteOnPttField;
            }
            set {
                this.muteOnPttField = value;
            }
        }
    }
}
