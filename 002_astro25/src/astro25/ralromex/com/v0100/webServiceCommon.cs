namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd", IsNullable=false)]
    public partial class success {
        
        private string messageField;
        
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd", IsNullable=false)]
    public partial class recordQuery {
        
        private uint dbVersionField;
        
        private uint dataFromVersionField;

        private bool dataFromVersionFieldSpecified;

        private uint dataToVersionField;

        private ulong oidField;

        private bool oidFieldSpecified;

        public uint dbVersion {
            get {
                return this.dbVersionField;
            }
            set {
                this.dbVersionField = value;
            }
        }
        
        public uint dataFromVersion {
            get {
                return this.dataFromVersionField;
            }
            set {
                this.dataFromVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataFromVersionSpecified {
            get {
                return this.dataFromVersionFieldSpecified;
            }
            set {
                this.dataFromVersionFieldSpecified = value;
            }
        }
        
        public uint dataToVersion {
            get {
                return this.dataToVersionField;
            }
            set {
                this.dataToVersionField = value;
            }
        }
        
        public ulong oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oidSpecified {
            get {
                return this.oidFieldSpecified;
            }
            set {
                this.oidFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonSchema/xsd", IsNullable=false)]
    public partial class versions {
        
        private System.DateTime databaseField;
        
        private string dataField;
        
        public System.DateTime database {
            get {
                return this.databaseField;
            }
            set {
                this.databaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
}
