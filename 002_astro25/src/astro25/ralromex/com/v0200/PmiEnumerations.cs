namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://astro25.ralromex.com/doc/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://astro25.ralromex.com/doc/xsd", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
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

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://astro25.ralromex.com/doc/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://astro25.ralromex.com/doc/xsd", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum publishBehavior {
        reset,
        init,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/pmiDistribution/xsd/0100")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum PmJobTarget {
        UNC,
        ZDS,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/pmiDistribution/xsd/0100")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum PmJobJobType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Distribute Changes")]
        DistributeChanges,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/pmiDistribution/xsd/0100")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum PmJobJobStatus {
        Started,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("In-progress")]
        Inprogress,
        Complete,
        Failed,
    }
}

namespace pmi.xsd
{
    public enum PmiFaultTypes {
        None,
        Ex_General,
        Ex_GeneralInFault,
        Ex_Communication,
        Xml_UnreferencedObject,
        Xml_UnreferencedObjectInFault,
        Xml_UnknownNode,
        Xml_UnknownNodeInFault,
        Xml_UnknownElement,
        Xml_UnknownElementInFault,
        Xml_UnknownAttribute,
        Xml_UnknownAttributeInFault,
        AuthenticationError,
        AuthenticationServerError,
        BadRequest,
        BusinessRuleViolation,
        CompetingUpdateStorageError,
        DistInProgress,
        DistValidationError,
        FailedToDetermineID,
        InternalError,
        JobRecordNotFound,
        LicenseError,
        MismatchedDbVersion,
        MissingDataToVersion,
        NoDefaultValueDefined,
        NoNEInitialized,
        PageNotFound,
        RecordNotFound,
        SchemaViolation,
        ServerBusy,
        UnauthorizedUNCUser,
        UnauthorizedUser,
        UNCAccountNotAvailable,
        UnknownResourceId,
        UnsupportedVersion,
        WrongDataVersions,
        FaultMessage,
        DataRemoved,
        DistCfgChangesExist,
        DistNEOutOfSync,
        DistUnknownNE,
        ObjectObsolete,
        Success
    }

    public enum PmiIdentifiers
    {
        None,
        SecurityGroupIdentifier,
        CommonReferenceKeyIdentifier,
        ConventionalChannelGroupIdentifier,
        ConventionalChannelTalkgroupIdentifier,
        ConventionalSiteIdentifier,
        PagingFormatIdentifier,
        ConventionalChannelIdentifier,
        ConsoleGroupCapabilityProfileIdentifier,
        GroupCapabilityProfileIdentifier,
        GroupSiteAccessProfileIdentifier,
        MultiGroupIdentifier,
        AuxIoIdentifier,
        ToneTableIdentifier,
        AccessPointNameIdentifier,
        ZoneIdentifier,
        DigitalConventionalChannelIdentifier,
        ConsoleUserCapabilityProfileIdentifier,
        ConsoleAlertToneIdentifier,
        ConsolePlatformIdentifier,
        C_SubLocationIdentifier,
        ConsoleSiteIdentifier,
        RemoteSiteIdentifier,
        RfTrunkingSiteIdentifier,
        KeyManagementFacilityIdentifier,
        MessageSetIdentifier,
        StatusSetIdentifier,
        IndividualSiteAccessProfileIdentifier,
        InterconnectUserProfileIdentifier,
        RadioUserCapabilityProfileIdentifier,
        ForeignGroupCapabilityProfileIdentifier,
        ForeignGroupSiteAccessProfileIdentifier,
        ForeignSystemIdentifier,
        UserGroupIdentifier,
        ConsoleUserIdentifier,
        InterconnectSubsystemIdentifier,
        DataSteeringProfileIdentifier,
        TalkgroupIdentifier,
        ConsolePrivateCallResourceIdentifier,
        FrequencyIdentifier,
        GroupIdentifier,
        PageIdentifier,
        PagingToneGroupIdentifier,
        DataAgencyGroupIdentifier
    }
}
