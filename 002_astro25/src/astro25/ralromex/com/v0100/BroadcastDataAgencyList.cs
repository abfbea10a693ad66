namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public partial class BroadcastDataAgencyList {
        
        private BroadcastDataAgency[] broadcastDataAgencyField;

        private ulong nextOidField;

        private bool nextOidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("BroadcastDataAgency")]
        public BroadcastDataAgency[] BroadcastDataAgency {
            get {
                return this.broadcastDataAgencyField;
            }
            set {
                this.broadcastDataAgencyField = value;
            }
        }
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }
}
