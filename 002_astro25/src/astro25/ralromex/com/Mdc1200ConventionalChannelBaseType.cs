namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum Mdc1200ConventionalChannelBaseType {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T1 Standard")]
        T1Standard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T1 Paging")]
        T1Paging,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T1 4PL")]
        T14PL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T1 8PL")]
        T18PL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T2 Standard")]
        T2Standard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T2 4PL")]
        T24PL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T2 8PL")]
        T28PL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T4 Standard")]
        T4Standard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T8 Standard")]
        T8Standard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T14 Standard")]
        T14Standard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T255 Standard")]
        T255Standard,
        
        /// <remarks/>
        T1Securenet,
        
        /// <remarks/>
        T2Securenet,
        
        /// <remarks/>
        T4Securenet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T1 Securenet")]
        T1Securenet1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T2 Securenet")]
        T2Securenet1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T4 Securenet")]
        T4Securenet1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T16 Standard")]
        T16Standard,
    }
}
