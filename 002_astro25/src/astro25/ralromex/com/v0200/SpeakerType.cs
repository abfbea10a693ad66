namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class SpeakerType {
        
        private string speakerAliasField;
        
        private string spkrConnIdField;
        
        private string primarySpeakerField;
        
        private string defaultSelectSpkrField;
        
        private string defaultUnselectSpkrField;
        
        private string muteOnPttField;
        
        public SpeakerType() {
            this.spkrConnIdField = "_BLANK_";
            this.primarySpeakerField = "No";
            this.defaultSelectSpkrField = "No";
            this.defaultUnselectSpkrField = "No";
            this.muteOnPttField = "Yes";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string speakerAlias {
            get {
                return this.speakerAliasField;
            }
            set {
                this.speakerAliasField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("_BLANK_")]
        public string spkrConnId {
            get {
                return this.spkrConnIdField;
            }
            set {
                this.spkrConnIdField = value;
            }
        }
        
        public string primarySpeaker {
            get {
                return this.primarySpeakerField;
            }
            set {
                this.primarySpeakerField = value;
            }
        }
        
        public string defaultSelectSpkr {
            get {
                return this.defaultSelectSpkrField;
            }
            set {
                this.defaultSelectSpkrField = value;
            }
        }
        
        public string defaultUnselectSpkr {
            get {
                return this.defaultUnselectSpkrField;
            }
            set {
                this.defaultUnselectSpkrField = value;
            }
        }
        
        public string muteOnPtt {
            get {
                return this.muteOnPttField;
            }
            set {
                this.muteOnPttField = value;
            }
        }
    }
}
