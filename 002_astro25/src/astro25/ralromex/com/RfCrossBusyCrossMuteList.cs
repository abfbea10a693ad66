namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RfCrossBusyCrossMuteList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private RfCrossBusyCrossMute[] rfCrossBusyCrossMuteField;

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

        [System.Xml.Serialization.XmlElementAttribute("RfCrossBusyCrossMute")]
        public RfCrossBusyCrossMute[] RfCrossBusyCrossMute {
            get {
                return this.rfCrossBusyCrossMuteField;
            }
            set {
                this.rfCrossBusyCrossMuteField = value;
            }
        }
    }
}
