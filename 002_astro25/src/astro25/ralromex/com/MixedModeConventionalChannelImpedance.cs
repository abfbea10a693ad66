namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum MixedModeConventionalChannelImpedance {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("600 Ohms")]
        Item600Ohms,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("High Impedance (10K Ohms)")]
        HighImpedance10KOhms,
    }
}
