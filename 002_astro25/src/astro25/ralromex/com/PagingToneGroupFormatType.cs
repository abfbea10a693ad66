namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum PagingToneGroupFormatType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Quick Call I")]
        QuickCallI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Quick Call II B")]
        QuickCallIIB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Quick Call II C")]
        QuickCallIIC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Quick Call II D")]
        QuickCallIID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Quick Call II E")]
        QuickCallIIE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DTMF Touch Code")]
        DTMFTouchCode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Knox Touch Code")]
        KnoxTouchCode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Single Tone 0.5")]
        SingleTone05,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Single Tone 1.5")]
        SingleTone15,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Motorola 5/6 Tone")]
        Motorola56Tone,
    }
}
