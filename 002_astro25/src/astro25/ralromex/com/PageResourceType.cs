namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum PageResourceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Analog Conventional Channel")]
        AnalogConventionalChannel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Use Console Selected Resource")]
        UseConsoleSelectedResource,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Digital Conventional Channel")]
        DigitalConventionalChannel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mixed Mode Conventional Channel")]
        MixedModeConventionalChannel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MDC1200 Conventional Channel")]
        MDC1200ConventionalChannel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACIM Conventional Channel")]
        ACIMConventionalChannel,
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Console Private Call Resource")]
        ConsolePrivateCallResource,
    }
}
