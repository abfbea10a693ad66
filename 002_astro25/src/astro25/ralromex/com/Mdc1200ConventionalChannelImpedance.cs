namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum Mdc1200ConventionalChannelImpedance {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("600 Ohms")]
        Item600Ohms,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("high impedance (10K Ohms)")]
        highimpedance10KOhms,
    }
}
