namespace astro25.ralromex.com {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [XmlTypeAttribute(Namespace="pmi/xsd")]
    public class MessageType {
        
        private int messageNumberField;
        
        private string messageNumberTextField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        public int messageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string messageNumberText {
            get {
                return this.messageNumberTextField;
            }
            set {
                this.messageNumberTextField = value;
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
        
        [XmlIgnore()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
    }
}
