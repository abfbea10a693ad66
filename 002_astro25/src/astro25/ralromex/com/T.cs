namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelBaseType {
        
        Null,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 Standard")]
        T1Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 Paging")]
        T1Paging,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 4PL")]
        T14PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 8PL")]
        T18PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T2 Standard")]
        T2Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T2 4PL")]
        T24PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T2 8PL")]
        T28PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T4 Standard")]
        T4Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T8 Standard")]
        T8Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T14 Standard")]
        T14Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T255 Standard")]
        T255Standard,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelChannelPartition {
        
        NonPartitioned,
        
        Partitioned,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelIgnoreMobileToMobileCall {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelImpedance {
        
        [System.Xml.Serialization.XmlEnumAttribute("600 Ohms")]
        Item600Ohms,
        
        [System.Xml.Serialization.XmlEnumAttribute("High Impedance (10K Ohms)")]
        HighImpedance10KOhms,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelInterfaceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("V.24")]
        V24,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelMdcSignalingCapability {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelMethodToKeyTransmitter {
        
        Digital,
        
        DigitalAndRelay,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelNodeType {
        
        R1,
        
        T1R1,
        
        T2R2,
        
        T4R4,
        
        T6R6,
        
        T8R8,
        
        T12R12,
        
        T14R14,
        
        T255R255,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelOutboundPttId {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelPageDeemphasis {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelSecureKeyIn {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelTransmitMode {
        
        Both,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelTransmitModeDefault {
        
        [System.Xml.Serialization.XmlEnumAttribute("Digital Clear")]
        DigitalClear,
        
        [System.Xml.Serialization.XmlEnumAttribute("Digital Secure")]
        DigitalSecure,
        
        [System.Xml.Serialization.XmlEnumAttribute("Analog Clear")]
        AnalogClear,
        
        [System.Xml.Serialization.XmlEnumAttribute("Analog Secure")]
        AnalogSecure,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelTwoWireTxRxorFourWireTxImped {
        
        [System.Xml.Serialization.XmlEnumAttribute("600")]
        Item600,
        
        [System.Xml.Serialization.XmlEnumAttribute("900")]
        Item900,
        
        [System.Xml.Serialization.XmlEnumAttribute("10k")]
        Item10k,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AcimConventionalChannelV24ClockSource {
        
        Internal,
        
        External,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AgencyGroupInterruptOrWaitMode {
        
        Interrupt,
        
        Wait,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelAnalogInterfaceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("2-Wire")]
        Item2Wire,
        
        [System.Xml.Serialization.XmlEnumAttribute("4-Wire")]
        Item4Wire,
        
        Both,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelBaseType {
        
        Null,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 Standard")]
        T1Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 Paging")]
        T1Paging,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 4PL")]
        T14PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 8PL")]
        T18PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T2 Standard")]
        T2Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T2 4PL")]
        T24PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T2 8PL")]
        T28PL,
        
        [System.Xml.Serialization.XmlEnumAttribute("T4 Standard")]
        T4Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T8 Standard")]
        T8Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("T14 Standard")]
        T14Standard,
        
        T1Securenet,
        
        T2Securenet,
        
        T4Securenet,
        
        [System.Xml.Serialization.XmlEnumAttribute("T1 Securenet")]
        T1Securenet1,
        
        [System.Xml.Serialization.XmlEnumAttribute("T2 Securenet")]
        T2Securenet1,
        
        [System.Xml.Serialization.XmlEnumAttribute("T4 Securenet")]
        T4Securenet1,
        
        [System.Xml.Serialization.XmlEnumAttribute("T16 Standard")]
        T16Standard,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelChannelFeedback {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelDuplexPatchCapable {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelImpedance {
        
        [System.Xml.Serialization.XmlEnumAttribute("600 Ohms")]
        Item600Ohms,
        
        [System.Xml.Serialization.XmlEnumAttribute("high impedance (10K Ohms)")]
        highimpedance10KOhms,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelLobl {
        
        [System.Xml.Serialization.XmlEnumAttribute("Tone Only")]
        ToneOnly,
        
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("Voltage Only")]
        VoltageOnly,
        
        [System.Xml.Serialization.XmlEnumAttribute("Contact Closure Only")]
        ContactClosureOnly,
        
        [System.Xml.Serialization.XmlEnumAttribute("Tone and Voltage")]
        ToneandVoltage,
        
        [System.Xml.Serialization.XmlEnumAttribute("Tone and Contact Closure")]
        ToneandContactClosure,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelMethodToDetectInboundTransmission {
        
        VOX,
        
        COR,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelMethodToKeyTransmitter {
        
        Tone,
        
        Relay,
        
        ToneAndRelay,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelMuteR2 {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelNodeType {
        
        R1,
        
        T1R1,
        
        T2R2,
        
        T4R4,
        
        T6R6,
        
        T8R8,
        
        T12R12,
        
        T14R14,
        
        T16R16,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelPageDeemphasis {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelRepeatOnOff {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelSecureCommModeDefault {
        
        [System.Xml.Serialization.XmlEnumAttribute("Analog Clear")]
        AnalogClear,
        
        [System.Xml.Serialization.XmlEnumAttribute("Analog Secure")]
        AnalogSecure,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelSupervisoryTakeoverCapability {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelTransmitMode {
        
        Analog,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelTransmitWithoutPl {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelTwoWireTxRxorFourWireTxImped {
        
        [System.Xml.Serialization.XmlEnumAttribute("600")]
        Item600,
        
        [System.Xml.Serialization.XmlEnumAttribute("900")]
        Item900,
        
        [System.Xml.Serialization.XmlEnumAttribute("10k")]
        Item10k,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelWildcard1 {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum AnalogConventionalChannelWildcard2 {
        
        Yes,
        
        No,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum BroadcastDataAgencyIpAddressTypeCoreId {
        
        Primary,
        
        Backup,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum BroadcastDataAgencyUserDataType {
        
        IVD,
        
        HPD,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum CcgwHdChannelInterfaceTypeMuteInterface {
        
        [System.Xml.Serialization.XmlEnumAttribute("No Mute")]
        NoMute,
        
        [System.Xml.Serialization.XmlEnumAttribute("2-Wire")]
        Item2Wire,
        
        [System.Xml.Serialization.XmlEnumAttribute("4-Wire")]
        Item4Wire,
        
        Both,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum Ccgw_HDNumberOfChannelInterfaces {
        
        [System.Xml.Serialization.XmlEnumAttribute("0 Channel Interfaces")]
        Item0ChannelInterfaces,
        
        [System.Xml.Serialization.XmlEnumAttribute("4 Channel Interfaces")]
        Item4ChannelInterfaces,
        
        [System.Xml.Serialization.XmlEnumAttribute("8 Channel Interfaces")]
        Item8ChannelInterfaces,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType {
        
        [System.Xml.Serialization.XmlEnumAttribute("AGC Off")]
        AGCOff,
        
        [System.Xml.Serialization.XmlEnumAttribute("AGC On")]
        AGCOn,
        
        DLM,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public enum CommonConvChanSignalingParametersTypeEmergencyAlarm {
        
        Yes,
        
        No,
    }
}
