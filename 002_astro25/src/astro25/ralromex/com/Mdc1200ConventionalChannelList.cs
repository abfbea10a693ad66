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
    public class Mdc1200ConventionalChannelList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private Mdc1200ConventionalChannel[] mdc1200ConventionalChannelField;
        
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
        
        [XmlElementAttribute("Mdc1200ConventionalChannel")]
        public Mdc1200ConventionalChannel[] Mdc1200ConventionalChannel {
            get {
                return this.mdc1200ConventionalChannelField;
            }
            set {
                this.mdc1200ConventionalChannelField = value;
            }
        }
    }
}
