namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum RadioUserCapabilityProfileMultigroupCallCapable {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }
}
