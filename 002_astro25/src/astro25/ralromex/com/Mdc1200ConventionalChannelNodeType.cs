namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum Mdc1200ConventionalChannelNodeType {
        
        /// <remarks/>
        R1,
        
        /// <remarks/>
        T1R1,
        
        /// <remarks/>
        T2R2,
        
        /// <remarks/>
        T4R4,
        
        /// <remarks/>
        T6R6,
        
        /// <remarks/>
        T8R8,
        
        /// <remarks/>
        T12R12,
        
        /// <remarks/>
        T14R14,
        
        /// <remarks/>
        T16R16,
    }
}
