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
    public class MessageSet {
        
        private string aliasField;
        
        private MessageType[] messageListField;
        
        private int messageSetIdField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        [XmlArrayItemAttribute("message")]
        public MessageType[] messageList {
            get {
                return this.messageListField;
            }
            set {
                this.messageListField = value;
            }
        }
        
        public int messageSetId {
            get {
                return this.messageSetIdField;
            }
            set {
                this.messageSetIdField = value;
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
