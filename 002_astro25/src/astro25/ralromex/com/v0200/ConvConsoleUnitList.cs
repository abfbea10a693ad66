namespace astro25.ralromex.com.v0200 {
        using System.Xml.Serialization;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
        public partial class ConvConsoleUnitList {
            
            private ConvConsoleUnit[] convConsoleUnitField;

            private ulong nextOidField;

            private bool nextOidFieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute("ConvConsoleUnit")]
            public ConvConsoleUnit[] ConvConsoleUnit {
                get {
                    return this.convConsoleUnitField;
                }
                set {
                    this.convConsoleUnitField = value;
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
