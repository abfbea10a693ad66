// v0100 copy of distributionRequest that pmiObjectClient.GetVersion0100Type names, taken from v0200 (its uncAccountType is the root one).
namespace astro25.ralromex.com.v0100 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    // from v0200/Reference.cs
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/pmiDistribution/xsd/0100")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/pmiDistribution/xsd/0100", IsNullable=false)]
    public class distributionRequest {
        
        private uncAccountType uncAccountField;
        
        public uncAccountType uncAccount {
            get {
                return this.uncAccountField;
            }
            set {
                this.uncAccountField = value;
            }
        }
    }

}
