namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum Mdc1200ConventionalChannelAnalogInterfaceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2-Wire")]
        Item2Wire,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4-Wire")]
        Item4Wire,
        
        /// <remarks/>
        Both,
    }
}
