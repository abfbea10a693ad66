namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum Mdc1200ConventionalChannelLobl {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tone Only")]
        ToneOnly,
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Voltage Only")]
        VoltageOnly,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Contact Closure Only")]
        ContactClosureOnly,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tone and Voltage")]
        ToneandVoltage,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tone and Contact Closure")]
        ToneandContactClosure,
    }
}
