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
    [XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [XmlType(AnonymousType=true, Namespace="pmi/xsd")]
    public class MessageSetList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private MessageSet[] messageSetField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [XmlIgnore()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute("MessageSet")]
        public MessageSet[] MessageSet {
            get {
                return this.messageSetField;
            }
            set {
                this.messageSetField = value;
            }
        }
    }
}
