namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/doc/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/doc/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum publishBehavior {
        reset,
        init,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/doc/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://astro25.ralromex.com/doc/xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum editable {
        
        /// <remarks/>
        NEVER,
        
        /// <remarks/>
        ONLY_ON_CREATE,
        
        /// <remarks/>
        CREATE_AND_UPDATE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,
    }
    
}

// Enumerations shared by the root model and v0100 (v0100 finds them through the parent namespace).
namespace astro25.ralromex.com {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum VpmDispatchConsoleLlrLogSelectRxAudio {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum VpmDispatchConsoleLlrLogSelectTxAudio {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum VpmDispatchConsoleLlrLogNonselectTxAudio {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum VpmDispatchConsoleLlrLogLocalTones {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum VpmDispatchConsoleMicType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pritatro DGM")]
        PritatroDGM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3rd Party Microphone")]
        Item3rdPartyMicrophone,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum ZoneMgegVocoderType {
        
        /// <remarks/>
        IMBE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AMBE Half Rate Capable")]
        AMBEHalfRateCapable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AMBE Full Rate Only")]
        AMBEFullRateOnly,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum SubscriberModulationRangeTypeModulationType {
        
        /// <remarks/>
        Analog,
        
        /// <remarks/>
        Astro,
        
        /// <remarks/>
        Reserved,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum TalkgroupRegroupAble {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum TalkgroupServiceMode {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum TrunkingSubscriberTypeTrunkSubscriberType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Broadcast Data Agency")]
        BroadcastDataAgency,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IVD Radio")]
        IVDRadio,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HPD Radio")]
        HPDRadio,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Console Platform")]
        ConsolePlatform,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum TrunkingSystemEmergAckedBy {
        
        /// <remarks/>
        Console,
        
        /// <remarks/>
        CADI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TG Selectable")]
        TGSelectable,
        
        /// <remarks/>
        RCM,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum TrunkingSystemRouteTrunkStatusToConsole {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum ZoneDsrVoiceMobilityCapability {
        
        /// <remarks/>
        Enable,
        
        /// <remarks/>
        Disable,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum ZoneDsrDataCapability {
        
        /// <remarks/>
        Enable,
        
        /// <remarks/>
        Disable,
    }
}

namespace pmi {
    public enum PmiObjectServices
    {
        None = 0,
        pmiCommon = 1,
        pmiDistribution = 2,
        AccessPointName = 3,
        AcimConventionalChannel = 4,
        AgencyGroup = 5,
        AnalogConventionalChannel = 6,
        BroadcastDataAgency = 7,
        Ccgw = 8,
        Ccgw_HD = 9,
        CommonReferenceKey = 10,
        ConsoleGroupCapabilityProfile = 11,
        ConsoleUser = 12,
        ConsoleUserCapabilityProfile = 13,
        ConvConsoleUnit = 14,
        ConventionalBroadcastDataAgency = 15,
        ConventionalChannelGroup = 16,
        ConventionalHomeZoneMap = 17,
        ConventionalSite = 18,
        ConvVoiceAndDataUnit = 19,
        ConvVoiceUnit = 20,
        DataSteeringProfile = 21,
        DefaultGroupAccessPermissions = 22,
        DefaultRadioAccessPermissions = 23,
        DigitalConventionalChannel = 24,
        ForeignGroup = 25,
        ForeignGroupCapabilityProfile = 26,
        ForeignGroupSiteAccessProfile = 27,
        ForeignSystem = 28,
        GpiomAIS = 29,
        GpiomDispatchConsole = 30,
        GroupCapabilityProfile = 31,
        GroupSiteAccessProfile = 32,
        HomeZoneMap = 33,
        HpdRadio = 34,
        IndividualSiteAccessProfile = 35,
        InterconnectSubsystem = 36,
        InterconnectUserProfile = 37,
        IvdRadio = 38,
        KeyManagementFacility = 39,
        Mdc1200ConventionalChannel = 40,
        MessageSet = 41,
        MixedModeConventionalChannel = 42,
        MultiGroup = 43,
        Page = 44,
        PageGroup = 45,
        PagingFormat = 46,
        PagingToneGroup = 47,
        RadioUserCapabilityProfile = 48,
        RfTrunkingSite = 49,
        SecurityGroup = 50,
        StatusSet = 51,
        SubscriberModulationMap = 52,
        Talkgroup = 53,
        TrunkingSystem = 54,
        UserGroup = 55,
        VpmAIS = 56,
        VpmDispatchConsole = 57,
        Zone = 58,
        DataAgencyGroup = 59,
        RfCrossBusyCrossMute = 60,
        SYSTEM = 61 // the whole system: what a distribute request (008 GenPmiPacket) addresses
    }
}
