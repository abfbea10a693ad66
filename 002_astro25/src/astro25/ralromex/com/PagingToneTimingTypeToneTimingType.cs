namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum PagingToneTimingTypeToneTimingType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-Tone Burst Delay / Tone Burst A Duration")]
        PreToneBurstDelayToneBurstADuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Inter-Burst Gap / Tone Burst B Duration")]
        InterBurstGapToneBurstBDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Group Pre-Tone Burst Delay / Group Tone Burst Duration")]
        GroupPreToneBurstDelayGroupToneBurstDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-Tone Delay / Tone A Duration")]
        PreToneDelayToneADuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Inter-Tone Gap / Tone B Duration")]
        InterToneGapToneBDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Group Pre-Tone Delay / Group Tone Duration")]
        GroupPreToneDelayGroupToneDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-Warble Delay / Warble Duration")]
        PreWarbleDelayWarbleDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Warble Tone A Duration")]
        WarbleToneADuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Warble Tone B Duration")]
        WarbleToneBDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-Tone Delay / Preamble Duration")]
        PreToneDelayPreambleDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Post-Preamble Gap / Tone Duration")]
        PostPreambleGapToneDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("X-Tone Duration")]
        XToneDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-Tone Delay / Tone Duration")]
        PreToneDelayToneDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-Tone Burst Delay / Tone Burst Duration")]
        PreToneBurstDelayToneBurstDuration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Inter-Burst Gap")]
        InterBurstGap,
    }
}
