/*
 * Defines the enumerations and small structs that name the coded values carried in Atia packet
 * fields, so a raw number read from a packet can be cast straight to a member. Most enums fix
 * their underlying type (byte, ushort or sbyte) to the width of the field they describe. The
 * structs only group values and have no behavior of their own. Two enums carry [Flags] and combine
 * bits, while the rest are single-choice codes.
 */
using System;

using Genesis;
using Genesis.Components;
using GenWatchBase;

namespace GenWatchPacketClasses.Atia
{
    /// <summary>
    /// Declared without an underlying type, so it is int. Values 0x00–0x07 form one block, and
    /// 0x80–0x8F form a second block of sixteen members with the high bit set, one for each
    /// low-nibble value.
    /// </summary>
    public enum AtiaHardware
    {
        NoAddress = 0x00,
        ZoneController = 0x01,
        RadioControlManager = 0x02,
        ComputerAidedDispatch = 0x03,
        TrunkedDataController = 0x04,
        Console = 0x05,
        HQCAD = 0x06,
        LoggingDevice = 0x07,
        SourceCADHost0000 = 0x80,
        SourceCADHost1000 = 0x81,
        SourceCADHost0200 = 0x82,
        SourceCADHost1200 = 0x83,
        SourceCADHost0030 = 0x84,
        SourceCADHost1030 = 0x85,
        SourceCADHost0230 = 0x86,
        SourceCADHost1230 = 0x87,
        SourceCADHost0004 = 0x88,
        SourceCADHost1004 = 0x89,
        SourceCADHost0204 = 0x8A,
        SourceCADHost1204 = 0x8B,
        SourceCADHost0034 = 0x8C,
        SourceCADHost1034 = 0x8D,
        SourceCADHost0234 = 0x8E,
        SourceCADHost1234 = 0x8F,
    }

    /// <summary>
    /// Holds a two-part version as two 16-bit numbers. The struct has no comparison or formatting
    /// logic of its own.
    /// </summary>
    public struct AtiaVersion
    {
        public UInt16 major;
        public UInt16 minor;
    }

    /// <summary>
    /// Backed by ushort to match a 16-bit opcode. There is no member for 0x0003; casting that
    /// number still succeeds, but ToString then returns the digits instead of a name.
    /// </summary>
    public enum AuthenticationLogOpcode : ushort
    {
        Success = 0x0000,
        Failure = 0x0001,
        Rejected = 0x0002,
        Timeout = 0x0004,
        Delayed = 0x0005,
    }

    /// <summary>
    /// Members after Successful are numbered implicitly, one more than the one before, so
    /// RejectedByZoneController is 3 and UnexpectedAuthenticationResponse is 10. Inserting a member
    /// in the middle would shift every later value.
    /// </summary>
    public enum AuthenticationResultReason : byte
    {
        Successful = 0,
        UnsolicitedChallengeFromRadio,
        RejectedByRadio,
        RejectedByZoneController,
        WrongResponseFromRadio,
        WrongResponseFromZoneController,
        NoResponseFromRadio,
        NoResultFromRadio,
        CancelledBySite,
        CancelledByZoneController,
        UnexpectedAuthenticationResponse,
    }

    public enum AuthenticationType : byte
    {
        None = 0x00,
        Implicit = 0x01,
        Explicit = 0x02,
        Delayed = 0x03,
        Clearout = 0x04,
        Unprovisioned = 0x05,
        RegistrationAllowedWithoutAuthentication = 0x06
    }

    public enum BusyReason : byte
    {
        NoBusyReason = 0,
        NoResources = 1,
        IndividualCallContention = 2,
        GroupContention = 3,
        SitewideContention = 4,
        CIU = 5,
        DIU = 6,
        MBX = 7,
        NoBusy = 8,
        RequesterInfoChange = 9,
        BusyConversionDelayTimer = 10,
        InterSystemBusy = 11,
        ResourceTimerExpiration = 12,
        BusyReEntryDueToGroupTransmissionRequest = 13
    }

    /// <summary>
    /// Explicit values run 0 through 11. Console and ZoneController share names with AtiaHardware
    /// members but not their numbers: Console is 1 here and 5 there.
    /// </summary>
    public enum DeviceType : byte
    {
        NoDeviceType = 0,
        Console = 1,
        Radio = 2,
        Landline = 3,
        DecentralizedLandline = 4,
        ZoneController = 5,
        HQCAD = 6,
        VortexIIConsole = 7,
        HighPerformanceDataRadio = 8,
        LineOperatedBusyLED = 9,
        UnknownDeviceInForeignRFSS = 10,
        Group = 11
    }

    /// <summary>
    /// The two low bits combine the single methods: TDMAAndFDMA (0x03) is FDMA (0x01) plus TDMA
    /// (0x02). The enum is not marked [Flags], so 0x03 prints as its own member name.
    /// </summary>
    public enum AccessMethodType : byte
    {
        Unknown = 0x00,
        FDMA = 0x01,
        TDMA = 0x02,
        TDMAAndFDMA = 0x03,
    }

    public enum AccessMethodTypeUpdateOpcode : ushort
    {
        TalkgroupAccessMethodTypeChanged = 0x0001,
    }

    public enum AckSourceDevice : byte
    {
        RCM = 0x00,
        Console = 0x01,
        CADI = 0x02
    }

    /// <summary>
    /// Opcodes are explicit and skip 3 through 8, jumping from RequestSent (2) to RequestReceived
    /// (9).
    /// </summary>
    public enum BusyOpcode : ushort
    {
        RequestQueued = 1,
        RequestSent = 2,
        RequestReceived = 9,
        BusyGranted = 10,
        BusyStatusReceived = 11,
        BusyAccepted = 12,
        BusyRejected = 13,
        InvalidBusyReceived = 14,
    }

    public enum BusyQueryOpcode : ushort
    {
        NoBusyStatusChange = 0x0000,
        BusyStatus = 0x0001,
        UnknownRequest = 0x0002
    }

    public enum CallActivityUpdateOpcode : ushort
    {
        StartOfCall = 0x0001,
        UpdateActive = 0x0002,
        UpdateActiveNoControl = 0x0003,
        UpdateBusy = 0x0004,
        UpdateBusyNoControl = 0x0005,
        CallInfoChange = 0x0006,
        ActivationOfGlobalBusyCall = 0x0007,
        CallStateChange = 0x0008,
        UpdateOverdial = 0x0009,
        DataChannelRenew = 0x000a,
        UpdateEmergency = 0x000b,
    }

    public enum CallStatus : byte
    {
        NoStatus = 0x00,
        GlobalActive = 0x01,
        GlobalBusy = 0x02,
        ActiveAndBusy = 0x03,
        NotActiveOrBusy = 0x04,
        ActiveAndBusyFromFastStart = 0x05,
    }

    public enum CallStateTransition : byte
    {
        UndefinedStateTransition = 0x00,
        UnitToUnitRingToGlobalActive = 0x01,
        UnitToUnitRingToGlobalBusy = 0x02,
        UnitToUnitRingToActiveAndBusy = 0x03,
        GlobalBusyToGlobalActive = 0x04,
        GlobalBusyToActiveAndBusy = 0x05,
        GlobalBusyToActiveAndBusyDueToBusyOverride = 0x06,
        InterconnectBusyToRing = 0x07,
        InterconnectRingToActive = 0x08,
        InterconnectConnected = 0x09
    }

    /// <summary>
    /// OTAR sits at 0xFF, the top of the byte range, apart from the 0x00–0x07 run of the other call
    /// types.
    /// </summary>
    public enum CallType : byte
    {
        NoCallType = 0x00,
        Individual = 0x01,
        Group = 0x02,
        Data = 0x03,
        MultislotData = 0x04,
        AnalogConventional = 0x05,
        ControlledChannelAccessData = 0x06,
        DigitalConventional = 0x07,
        OTAR = 0xFF,
    }

    /// <summary>
    /// A [Flags] byte where each member is one bit, so features combine with OR. For example, 0x05
    /// is CallWaitingIndicatorUsed | Conference, and ToString prints both names separated by a
    /// comma.
    /// </summary>
    [Flags]
    public enum CallFeature : byte
    {
        None = 0x00,
        CallWaitingIndicatorUsed = 0x01,
        CallPutOnHold = 0x02,
        Conference = 0x04,
        AllCallForwarded = 0x08,
        NoAnswerTransferred = 0x10,
        International = 0x20,
        AnswerSupervisionCOSupplied = 0x40,
        DataCapableEchoCancelledOrAGCDisabled = 0x80,
    }

    public struct Channel
    {
        public short Position;
    }

    /// <summary>
    /// A bit set with no zero member, so an empty capability byte prints as 0 rather than a name.
    /// 0x18 reads as FullRateCapable | MultislotCapable.
    /// </summary>
    [Flags]
    public enum ChannelCapability : byte
    {
        PMStaticDataCall = 0x01,
        QAM25StaticDataCall = 0x02,
        QAM50StaticDataCall = 0x04,
        FullRateCapable = 0x08,
        MultislotCapable = 0x10,
        eTetraCapable = 0x20,
        SecondaryControlChannel = 0x40,
        PhysicalChannelReserved = 0x80,
    }

    public struct ChannelGroup
    {
        public short Id;
    }

    public struct ChannelParams
    {
        public byte Number;
        public byte ControlChannelLoadIndicator;
    }

    public enum CommandControlOpcode : ushort
    {
        CancelCommand = 0x0001,
    }

    public enum CommandStatusOpcode : ushort
    {
        Sent = 0x0001,
        Busy = 0x0002,
        Rejected = 0x0003,
    }

    /// <summary>
    /// ZoneInformationChange is 0x03ec (1004 decimal), far past the 0x0000–0x000c run. Shared names
    /// do not always share numbers: ActivationOfGlobalBusyCall is 5 here but 7 in
    /// CallActivityUpdateOpcode.
    /// </summary>
    public enum ControllingZoneUpdateOpcode : ushort
    {
        NoUpdate = 0x0000,
        StartOfCall = 0x0001,
        UpdateActive = 0x0002,
        UpdateActiveNoControl = 0x0003,
        UpdateBusy = 0x0004,
        ActivationOfGlobalBusyCall = 0x0005,
        CallInfoChange = 0x0006,
        EndOfCall = 0x0007,
        StartGroupRegrouping = 0x0008,
        EndGroupRegrouping = 0x0009,
        EmergencyAlarm = 0x000a,
        CallStateChange = 0x000b,
        UpdateOverdial = 0x000c,
        ZoneInformationChange = 0x03ec,
    }

    /// <summary>
    /// Groups Genesis component values with plain numbers. As a struct it is copied on assignment,
    /// so changing a field of a copy leaves the original untouched.
    /// </summary>
    public struct ConventionalChannel
    {
        public Wacn Wacn;
        public Lacn Lacn;
        public Zone Zone;
        public Site Site;
        public int UniversalResourceId;
        public Channel Channel;
        public ChannelGroup ChannelGroup;
    }

    public struct DAGUtilization
    {
        public Utilization Bandwidth;
        public Utilization Channel;
    }

    public enum DatabaseRequestOpcode : ushort
    {
        Status = 0x0001,
        DatabaseDownload = 0x0002,
    }

    public enum DatabaseResponseOpcode : ushort
    {
        NoDatabaseResponse = 0x0000,
        InformationResponse = 0x0001,
        InformationReject = 0x0002,
        DatabaseDownloadAck = 0x0003,
        DatabaseDownloadComplete = 0x0004,
    }

    public enum DataChannelType : byte
    {
        ClassicData = 0x00,
        ReservedAccess = 0x01,
    }

    public enum DfbChannelUpdateOpcode : ushort
    {
        NoChannelUpdateType = 0x0000,
        ChannelBlocked = 0x0001,
        ChannelUnblocked = 0x0002,
    }

    public enum DynamicConfigUpdateOpcode : ushort
    {
        InterconnectDSSAUpdate = 0x0001,
    }

    /// <summary>
    /// Backed by sbyte, a signed byte, so a raw byte above 127 comes out negative when cast, for
    /// example 200 becomes -56.
    /// </summary>
    public enum EncryptionKey : sbyte
    {
        Clear = 0,
        SCK = 1,
        DCK = 2,
    }

    public enum EndOfCallOpcode : ushort
    {
        EndOfCall = 0x0001,
    }
}
