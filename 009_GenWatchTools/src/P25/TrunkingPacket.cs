/*
 * Holds one trunking packet's decoded values as plain get/set properties over private fields, with
 * no parsing or validation and little logic beyond a few derived reads. Several members are two
 * views of one stored value. InBoundOpcode and OutBoundOpcode both pack ManufacturersID together
 * with Opcode, and the challenge and response names alias the RAND and RES fields, so writing
 * through one name changes what the other returns. GroupModeToString, CapabilitiesValid and
 * TWuidValidityInHours compute their results from stored fields on every read. The constructor
 * sets the source and target identifiers to -1 so that an unset one is not read as 0, and every
 * other member keeps its type's default until a caller assigns it.
 */
#region Using directives

using System;

#endregion

namespace GenWatchTools.P25
{
    /// <summary>
    /// Adds only storage to DataUnit. Apart from the masking in the two opcode setters, no member
    /// checks ranges, so each property returns exactly what was last assigned, including negative
    /// numbers or enum values that have no named member.
    /// </summary>
    public class TrunkingPacket : DataUnit
    {
        /// <summary>
        /// Defaults to false, so a freshly built packet reports "Unit" from GroupModeToString until
        /// GroupMode is set to true.
        /// </summary>
        private bool fGroupMode;

        public bool GroupMode
        {
            get { return fGroupMode; }
            set { fGroupMode = value; }
        }

        /// <summary>
        /// Maps the flag straight to display text: true gives "Group" and false gives "Unit". There
        /// is no third result, so a packet whose mode was never set also reads as "Unit".
        /// </summary>
        public string GroupModeToString
        {
            get { return fGroupMode ? "Group" : "Unit"; }
        }

        private bool fSilentMode;

        public bool SilentMode
        {
            get { return fSilentMode; }
            set { fSilentMode = value; }
        }

        private int fTXTime;

        public int TXTime
        {
            get { return fTXTime; }
            set { fTXTime = value; }
        }

        private bool fInvalidSystemTime;

        public bool InvalidSystemTime
        {
            get { return fInvalidSystemTime; }
            set { fInvalidSystemTime = value; }
        }

        /// <summary>
        /// The private backing field is spelled fMicrslotMinuteUnlocked while the public property
        /// is MicroslotMinuteUnlocked. Because the field is private, renaming it affects only this
        /// class.
        /// </summary>
        private bool fMicrslotMinuteUnlocked;

        public bool MicroslotMinuteUnlocked
        {
            get { return fMicrslotMinuteUnlocked; }
            set { fMicrslotMinuteUnlocked = value; }
        }

        private int fMinuteCorrection;

        public int MinuteCorrection
        {
            get { return fMinuteCorrection; }
            set { fMinuteCorrection = value; }
        }

        /// <summary>
        /// Backs the property LoclOffsetValid. The flag is stored apart from LocalOffset and
        /// neither setter updates the other, so a reader has to check the flag itself before
        /// relying on the offset.
        /// </summary>
        private bool fLocalOffsetValid;

        public bool LoclOffsetValid
        {
            get { return fLocalOffsetValid; }
            set { fLocalOffsetValid = value; }
        }

        private int fOpcode;

        /// <summary>
        /// The setter stores the raw int with no mask. A value above 0x3F assigned here stays
        /// whole, and the packed opcode getters then OR all of its bits into their result,
        /// including any bits that overlap the manufacturer byte.
        /// </summary>
        public int Opcode
        {
            get { return fOpcode; }
            set { fOpcode = value; }
        }

        /// <summary>
        /// Packs the manufacturer ID into bits 8 to 15 and the opcode into the low bits. For
        /// ManufacturersID 0x01 and Opcode 0x05 the getter yields 0x0105, which is then cast to the
        /// enum whether or not a member with that value exists.
        /// </summary>
        public InBoundPacketOpcodeType InBoundOpcode
        {
            get { return (InBoundPacketOpcodeType) ((fManufacturersID << 8) | (fOpcode)); }

            // Splits a packed value back into its two fields. fOpcode holds the whole value first,
            // so the manufacturer byte can be shifted out of it before the final step cuts fOpcode
            // down to its low bits.
            set
            {
                fOpcode = (int) value;
                // Takes bits 8 to 15 as the manufacturer ID. Bits above 15 are dropped by the
                // mask, so setting 0x10105 stores ManufacturersID 0x01.
                fManufacturersID = (byte) ((fOpcode & 0xFF00) >> 8);
                // Keeps only the low six bits, so bits 6 and 7 of the low byte are lost. Setting
                // 0x00C5 stores Opcode 0x05, and the getter then returns 0x0005 rather than the
                // value that was set.
                fOpcode = fOpcode & 0x003F;
            }
        }

        /// <summary>
        /// Reads and writes the same two fields as InBoundOpcode, so setting either view changes
        /// what the other returns. The two views differ only in the enum type that the packed value
        /// is cast to.
        /// </summary>
        public OutBoundPacketOpcodeType OutBoundOpcode
        {
            get { return (OutBoundPacketOpcodeType) ((fManufacturersID << 8) | (fOpcode)); }

            // Performs the same split as the inbound setter. For example, 0x0105 leaves
            // ManufacturersID 0x01 and Opcode 0x05, and either opcode getter then returns 0x0105.
            set
            {
                fOpcode = (int) value;
                fManufacturersID = (byte) ((fOpcode & 0xFF00) >> 8);
                fOpcode = fOpcode & 0x003F;
            }
        }


        /// <summary>
        /// Serves as the high byte of both packed opcode views. Setting ManufacturersID directly
        /// changes both InBoundOpcode and OutBoundOpcode without touching Opcode.
        /// </summary>
        private byte fManufacturersID;

        public byte ManufacturersID
        {
            get { return fManufacturersID; }
            set { fManufacturersID = value; }
        }

        /// <summary>
        /// Corrupt and CorruptReason are independent fields. Setting the flag does not fill in a
        /// reason, and CorruptReason stays null until a caller assigns it.
        /// </summary>
        private bool fCorrupt;

        public bool Corrupt
        {
            get { return fCorrupt; }
            set { fCorrupt = value; }
        }

        private string fCorruptReason;

        public string CorruptReason
        {
            get { return fCorruptReason; }
            set { fCorruptReason = value; }
        }

        private int fAdditionalInformation;

        public int AdditionalInformation
        {
            get { return fAdditionalInformation; }
            set { fAdditionalInformation = value; }
        }

        /// <summary>
        /// This flag is separate storage. Assigning AdditionalInformation does not set it, so it
        /// stays false unless a caller sets it explicitly.
        /// </summary>
        private bool fAdditionalInformationValid;

        public bool AdditionalInformationValid
        {
            get { return fAdditionalInformationValid; }
            set { fAdditionalInformationValid = value; }
        }

        private int fAlgorithmID;

        public int AlgorithmID
        {
            get { return fAlgorithmID; }
            set { fAlgorithmID = value; }
        }

        private int fAnnouncementGroupAddress;

        public int AnnouncementGroupAddress
        {
            get { return fAnnouncementGroupAddress; }
            set { fAnnouncementGroupAddress = value; }
        }

        private AnswerResponseType fAnswerResponse;

        public AnswerResponseType AnswerResponse
        {
            get { return fAnswerResponse; }
            set { fAnswerResponse = value; }
        }

        private bool fAutonomousAccess;

        public bool AutonomousAccess
        {
            get { return fAutonomousAccess; }
            set { fAutonomousAccess = value; }
        }

        private int fBaseFrequency;

        public int BaseFrequency
        {
            get { return fBaseFrequency; }
            set { fBaseFrequency = value; }
        }

        /// <summary>
        /// BandWidth is an int while BandWidthVU is a double. Neither is derived from or kept in
        /// step with the other.
        /// </summary>
        private int fBandWidth;

        public int BandWidth
        {
            get { return fBandWidth; }
            set { fBandWidth = value; }
        }

        private double fBandWidthVU;

        public double BandWidthVU
        {
            get { return fBandWidthVU; }
            set { fBandWidthVU = value; }
        }

        /// <summary>
        /// The three call index values are doubles, each stored on its own and defaulting to 0.
        /// </summary>
        private double fCallIndex;

        public double CallIndex
        {
            get { return fCallIndex; }
            set { fCallIndex = value; }
        }

        private double fCallIndex1;

        public double CallIndex1
        {
            get { return fCallIndex1; }
            set { fCallIndex1 = value; }
        }

        private double fCallIndex2;

        public double CallIndex2
        {
            get { return fCallIndex2; }
            set { fCallIndex2 = value; }
        }

        private int fCallTimer;

        public int CallTimer
        {
            get { return fCallTimer; }
            set { fCallTimer = value; }
        }

        private CapabilitiesType fCapabilities;

        public CapabilitiesType Capabilities
        {
            get { return fCapabilities; }
            set { fCapabilities = value; }
        }

        /// <summary>
        /// Returns true only when Capabilities equals CapabilitiesType.Valid; every other value
        /// reads as false. It is computed on each read, so it follows later changes to
        /// Capabilities.
        /// </summary>
        public bool CapabilitiesValid
        {
            get { return fCapabilities == CapabilitiesType.Valid; }
        }

        /// <summary>
        /// Channel1 and Channel2 are public fields rather than properties, so callers assign them
        /// directly. The constructor leaves both at ChannelBlock's default value.
        /// </summary>
        public ChannelBlock Channel1;

        public ChannelBlock Channel2;

        private int fChannelSpacing;

        public int ChannelSpacing
        {
            get { return fChannelSpacing; }
            set { fChannelSpacing = value; }
        }

        private bool fConventionalChannel;

        public bool ConventionalChannel
        {
            get { return fConventionalChannel; }
            set { fConventionalChannel = value; }
        }

        private int fDataAccessControl;

        public int DataAccessControl
        {
            get { return fDataAccessControl; }
            set { fDataAccessControl = value; }
        }

        /// <summary>
        /// Timestamp, ReportedTimestamp and ReportedSystemTime are independent fields, and each is
        /// DateTime.MinValue until assigned. No one of them is derived from the others.
        /// </summary>
        private DateTime fTimeStamp;

        public DateTime Timestamp
        {
            get { return fTimeStamp; }
            set { fTimeStamp = value; }
        }

        private DateTime fReportedTimeStamp;

        public DateTime ReportedTimestamp
        {
            get { return fReportedTimeStamp; }
            set { fReportedTimeStamp = value; }
        }

        private DateTime fReportedSystemTime;

        public DateTime ReportedSystemTime
        {
            get { return fReportedSystemTime; }
            set { fReportedSystemTime = value; }
        }

        /// <summary>
        /// Kept as text apart from the DateTime fields above, not formatted from them. It is null
        /// until set.
        /// </summary>
        private string fReportedTimeString;

        public string ReportedTimeString
        {
            get { return fReportedTimeString; }
            set { fReportedTimeString = value; }
        }

        /// <summary>
        /// A public array field that is null until assigned. Assigning it stores the reference, so
        /// the caller and the packet share one array, and later writes to that array show through
        /// Digits.
        /// </summary>
        public byte[] Digits;

        private int fExpectedQTime;

        public int ExpectedQTime
        {
            get { return fExpectedQTime; }
            set { fExpectedQTime = value; }
        }

        private bool fExtendedAddress;

        public bool ExtendedAddress
        {
            get { return fExtendedAddress; }
            set { fExtendedAddress = value; }
        }

        private ExtendedFunctionClassType fExtendedFunctionClass;

        public ExtendedFunctionClassType ExtendedFunctionClass
        {
            get { return fExtendedFunctionClass; }
            set { fExtendedFunctionClass = value; }
        }

        private ExtendedFunctionOperandType fExtendedFunctionOperand;

        public ExtendedFunctionOperandType ExtendedFunctionOperand
        {
            get { return fExtendedFunctionOperand; }
            set { fExtendedFunctionOperand = value; }
        }

        private int fExtendedFunctionSourceAddress;

        public int ExtendedFunctionSourceAddress
        {
            get { return fExtendedFunctionSourceAddress; }
            set { fExtendedFunctionSourceAddress = value; }
        }

        private int fExtendedFunctionGroupAddress;

        public int ExtendedFunctionGroupAddress
        {
            get { return fExtendedFunctionGroupAddress; }
            set { fExtendedFunctionGroupAddress = value; }
        }

        private bool fFailureCondition;

        public bool FailureCondition
        {
            get { return fFailureCondition; }
            set { fFailureCondition = value; }
        }

        private int fFrequency;

        public int Frequency
        {
            get { return fFrequency; }
            set { fFrequency = value; }
        }

        private int fFrequency1;

        public int Frequency1
        {
            get { return fFrequency1; }
            set { fFrequency1 = value; }
        }

        private int fFrequency2;

        public int Frequency2
        {
            get { return fFrequency2; }
            set { fFrequency2 = value; }
        }

        /// <summary>
        /// GroupWACNID, GroupSystemID and GroupID are left at 0 by the constructor, unlike SourceID
        /// and TargetID. A 0 in these fields therefore cannot be told apart from an unset one.
        /// </summary>
        private int fGroupWACNID;

        public int GroupWACNID
        {
            get { return fGroupWACNID; }
            set { fGroupWACNID = value; }
        }

        private int fGroupSystemID;

        public int GroupSystemID
        {
            get { return fGroupSystemID; }
            set { fGroupSystemID = value; }
        }

        private int fGroupID;

        public int GroupID
        {
            get { return fGroupID; }
            set { fGroupID = value; }
        }

        /// <summary>
        /// The three group addresses also start at 0 and are not covered by the constructor's -1
        /// defaults.
        /// </summary>
        private int fGroupAddress1;

        public int GroupAddress1
        {
            get { return fGroupAddress1; }
            set { fGroupAddress1 = value; }
        }

        private int fGroupAddress2;

        public int GroupAddress2
        {
            get { return fGroupAddress2; }
            set { fGroupAddress2 = value; }
        }

        private int fGroupAddress3;

        public int GroupAddress3
        {
            get { return fGroupAddress3; }
            set { fGroupAddress3 = value; }
        }

        private GroupAffiliationValueType fGroupAffiliationValue;

        public GroupAffiliationValueType GroupAffiliationValue
        {
            get { return fGroupAffiliationValue; }
            set { fGroupAffiliationValue = value; }
        }

        private int fIdentifier;

        public int Identifier
        {
            get { return fIdentifier; }
            set { fIdentifier = value; }
        }

        /// <summary>
        /// The inbound and outbound message indicators are longs, wider than most of the numeric
        /// fields in this class. They are independent of each other.
        /// </summary>
        private long fInboundMessageIndicator;

        public long InboundMessageIndicator
        {
            get { return fInboundMessageIndicator; }
            set { fInboundMessageIndicator = value; }
        }

        private long fOutboundMessageIndicator;

        public long OutboundMessageIndicator
        {
            get { return fOutboundMessageIndicator; }
            set { fOutboundMessageIndicator = value; }
        }

        private int fKeyID;

        public int KeyID
        {
            get { return fKeyID; }
            set { fKeyID = value; }
        }

        private bool fLastMessage;

        public bool LastMessage
        {
            get { return fLastMessage; }
            set { fLastMessage = value; }
        }

        private bool fLocalGlobal;

        public bool LocalGlobal
        {
            get { return fLocalGlobal; }
            set { fLocalGlobal = value; }
        }

        private int fLocalOffset;

        public int LocalOffset
        {
            get { return fLocalOffset; }
            set { fLocalOffset = value; }
        }

        private int fLocationRegistrationArea;

        public int LocationRegistrationArea
        {
            get { return fLocationRegistrationArea; }
            set { fLocationRegistrationArea = value; }
        }

        private int fPreviousLocationRegistrationArea;

        public int PreviousLocationRegistrationArea
        {
            get { return fPreviousLocationRegistrationArea; }
            set { fPreviousLocationRegistrationArea = value; }
        }

        private int fMessage;

        public int Message
        {
            get { return fMessage; }
            set { fMessage = value; }
        }

        private int fMessageSequenceNumber;

        public int MessageSequenceNumber
        {
            get { return fMessageSequenceNumber; }
            set { fMessageSequenceNumber = value; }
        }

        private bool fProtected;

        public bool Protected
        {
            get { return fProtected; }
            set { fProtected = value; }
        }

        private long fRandomSeed;

        public long RandomSeed
        {
            get { return fRandomSeed; }
            set { fRandomSeed = value; }
        }

        /// <summary>
        /// fRand1 backs both RAND1 and SU_Challenge, so the two names share one value and writing
        /// through either changes what the other reads.
        /// </summary>
        private long fRand1;
        public long RAND1
        {
            get { return fRand1; }
            set { fRand1 = value; }
        }

        public long SU_Challenge
        {
            get { return fRand1; }
            set { fRand1 = value; }
        }

        /// <summary>
        /// fRand2 is shared in the same way by RAND2 and FNE_Challenge.
        /// </summary>
        private long fRand2;
        public long RAND2
        {
            get { return fRand2; }
            set { fRand2 = value; }
        }

        public long FNE_Challenge
        {
            get { return fRand2; }
            set { fRand2 = value; }
        }

        private bool fReAccessMethod;

        public bool ReAccessMethod
        {
            get { return fReAccessMethod; }
            set { fReAccessMethod = value; }
        }

        private int fReasonCode;

        public int ReasonCode
        {
            get { return fReasonCode; }
            set { fReasonCode = value; }
        }

        private RegistrationValueType fRegistrationValue;

        public RegistrationValueType RegistrationValue
        {
            get { return fRegistrationValue; }
            set { fRegistrationValue = value; }
        }

        private bool fRequestedAccess;

        public bool RequestedAccess
        {
            get { return fRequestedAccess; }
            set { fRequestedAccess = value; }
        }

        private int fRequestPriorityLevel;

        public int RequestPriorityLevel
        {
            get { return fRequestPriorityLevel; }
            set { fRequestPriorityLevel = value; }
        }

        /// <summary>
        /// fRes1 backs RES1 and SU_Response, and fRes2 backs RES2 and FNE_Response, so each pair is
        /// one stored value under two names. These are ints, while the RAND values are longs.
        /// </summary>
        private int fRes1;
        private int fRes2;

        public int RES1
        {
            get { return fRes1; }
            set { fRes1 = value; }
        }

        public int SU_Response
        {
            get { return fRes1; }
            set { fRes1 = value; }
        }

        public int RES2
        {
            get { return fRes2; }
            set { fRes2 = value; }
        }

        public int FNE_Response
        {
            get { return fRes2; }
            set { fRes2 = value; }
        }

        private int fRFSubSystemID;

        public int RFSubSystemID
        {
            get { return fRFSubSystemID; }
            set { fRFSubSystemID = value; }
        }

        /// <summary>
        /// A public field with no property wrapper. The constructor leaves it at its type's
        /// default.
        /// </summary>
        public ServiceOption ServiceOptions;

        private int fServiceType;

        public int ServiceType
        {
            get { return fServiceType; }
            set { fServiceType = value; }
        }

        private int fSiteID;

        public int SiteID
        {
            get { return fSiteID; }
            set { fSiteID = value; }
        }

        /// <summary>
        /// SourceAddress, SourceAddress1 and SourceAddress2 all start at -1 through the
        /// constructor.
        /// </summary>
        private int fSourceAddress;

        public int SourceAddress
        {
            get { return fSourceAddress; }
            set { fSourceAddress = value; }
        }

        private int fSourceAddress1;

        public int SourceAddress1
        {
            get { return fSourceAddress1; }
            set { fSourceAddress1 = value; }
        }

        private int fSourceAddress2;

        public int SourceAddress2
        {
            get { return fSourceAddress2; }
            set { fSourceAddress2 = value; }
        }

        /// <summary>
        /// SourceWACNID and SourceSystemID are not reset by the constructor, so they start at 0,
        /// unlike SourceID and the source addresses.
        /// </summary>
        private int fSourceWACNID;

        public int SourceWACNID
        {
            get { return fSourceWACNID; }
            set { fSourceWACNID = value; }
        }

        private int fSourceSystemID;

        public int SourceSystemID
        {
            get { return fSourceSystemID; }
            set { fSourceSystemID = value; }
        }

        private int fSourceID;

        public int SourceID
        {
            get { return fSourceID; }
            set { fSourceID = value; }
        }

        private int fStackOperation;

        public int StackOperation
        {
            get { return fStackOperation; }
            set { fStackOperation = value; }
        }

        private int fStatus;

        public int Status
        {
            get { return fStatus; }
            set { fStatus = value; }
        }

        private int fRadioStatus;

        public int RadioStatus
        {
            get { return fRadioStatus; }
            set { fRadioStatus = value; }
        }

        private int fSystemID;

        public int SystemID
        {
            get { return fSystemID; }
            set { fSystemID = value; }
        }

        /// <summary>
        /// SystemServicesAvailable and SystemServicesSupported share the SystemServices type but
        /// are separate fields; neither is derived from or limited by the other.
        /// </summary>
        private SystemServices fSystemServicesAvailable;

        public SystemServices SystemServicesAvailable
        {
            get { return fSystemServicesAvailable; }
            set { fSystemServicesAvailable = value; }
        }

        private SystemServices fSystemServicesSupported;

        public SystemServices SystemServicesSupported
        {
            get { return fSystemServicesSupported; }
            set { fSystemServicesSupported = value; }
        }

        /// <summary>
        /// TargetAddress and TargetID start at -1 through the constructor.
        /// </summary>
        private int fTargetAddress;

        public int TargetAddress
        {
            get { return fTargetAddress; }
            set { fTargetAddress = value; }
        }

        /// <summary>
        /// TargetWACNID and TargetSystemID stay at 0 by default, so they differ from the other
        /// target fields in what "unset" looks like.
        /// </summary>
        private int fTargetWACNID;

        public int TargetWACNID
        {
            get { return fTargetWACNID; }
            set { fTargetWACNID = value; }
        }

        private int fTargetSystemID;

        public int TargetSystemID
        {
            get { return fTargetSystemID; }
            set { fTargetSystemID = value; }
        }

        private int fTargetID;

        public int TargetID
        {
            get { return fTargetID; }
            set { fTargetID = value; }
        }

        /// <summary>
        /// The transmit offsets have different widths. TransmitOffset and TransmitOffsetVU are
        /// ints, while TransmitOffsetTDMA is a short.
        /// </summary>
        private int fTransmitOffset;

        public int TransmitOffset
        {
            get { return fTransmitOffset; }
            set { fTransmitOffset = value; }
        }

        private int fTransmitOffsetVU;

        public int TransmitOffsetVU
        {
            get { return fTransmitOffsetVU; }
            set { fTransmitOffsetVU = value; }
        }

        /// <summary>
        /// Holds the raw value that TWuidValidityInHours converts to hours. Nothing limits the
        /// range it can be set to.
        /// </summary>
        private int fTWuid_Validity;

        public int TWuid_Validity
        {
            get { return fTWuid_Validity; }
            set { fTWuid_Validity = value; }
        }

        /// <summary>
        /// Converts the raw value as 4 hours plus half an hour per unit. Raw 0 gives 4.0, raw 3
        /// gives 5.5, raw 8 gives 8.0 and raw 255 gives 131.5. The cast to double comes before the
        /// multiply, so odd values keep their half hour. Negative raw values give results below 4,
        /// since nothing clamps them.
        /// </summary>
        public double TWuidValidityInHours
        {
            get { return 4 + ((double) fTWuid_Validity) * 0.5; }
        }

        private int fTXMultiplier;

        public int TXMultiplier
        {
            get { return fTXMultiplier; }
            set { fTXMultiplier = value; }
        }

        private int fWACNID;

        public int WACNID
        {
            get { return fWACNID; }
            set { fWACNID = value; }
        }

        /// <summary>
        /// Defaults to false and is independent of Corrupt; neither flag sets the other.
        /// </summary>
        private bool fValid;

        public bool Valid
        {
            get { return fValid; }
            set { fValid = value; }
        }

        private bool fActiveNetworkConnection;

        public bool ActiveNetworkConnection
        {
            get { return fActiveNetworkConnection; }
            set { fActiveNetworkConnection = value; }
        }

        private bool fActiveMasterBit;

        public bool ActiveMasterBit
        {
            get { return fActiveMasterBit; }
            set { fActiveMasterBit = value; }
        }

        /// <summary>
        /// FRHOT_G, FRHOT_IU and RRHOT are bytes, so they hold 0 to 255. Assigning an int to any of
        /// them needs an explicit cast, which keeps only the low eight bits.
        /// </summary>
        private byte fFRHOT_G;

        public byte FRHOT_G
        {
            get { return fFRHOT_G; }
            set { fFRHOT_G = value; }
        }

        private byte fFRHOT_IU;

        public byte FRHOT_IU
        {
            get { return fFRHOT_IU; }
            set { fFRHOT_IU = value; }
        }

        private byte fRRHOT;

        public byte RRHOT
        {
            get { return fRRHOT; }
            set { fRRHOT = value; }
        }

        private int fCA;

        public int CA
        {
            get { return fCA; }
            set { fCA = value; }
        }

        private int fPDRID;

        public int PDRID
        {
            get { return fPDRID; }
            set { fPDRID = value; }
        }

        private int fCAHoldOff;

        public int CAHoldOff
        {
            get { return fCAHoldOff; }
            set { fCAHoldOff = value; }
        }

        private int fSuperGroup;

        public int SuperGroup
        {
            get { return fSuperGroup; }
            set { fSuperGroup = value; }
        }

        private int fSuperGroup2;

        public int SuperGroup2
        {
            get { return fSuperGroup2; }
            set { fSuperGroup2 = value; }
        }

        /// <summary>
        /// A bool stored separately from the int ReasonCode; setting either one leaves the other
        /// unchanged.
        /// </summary>
        private bool fReasonCodeBit;

        public bool ReasonCodeBit
        {
            get { return fReasonCodeBit; }
            set { fReasonCodeBit = value; }
        }

        private bool fSTP;

        public bool STP
        {
            get { return fSTP; }
            set { fSTP = value; }
        }

        /// <summary>
        /// MicroSlotCount is a short and MicroSlots is an int. They are separate fields, and
        /// neither is computed from the other.
        /// </summary>
        private short fMicroSlotCount;

        public short MicroSlotCount
        {
            get { return fMicroSlotCount; }
            set { fMicroSlotCount = value; }
        }

        private int fMicroSlots;

        public int MicroSlots
        {
            get { return fMicroSlots; }
            set { fMicroSlots = value; }
        }

        /// <summary>
        /// RFLevel and BitErrorRate are bytes limited to 0 to 255, and both default to 0.
        /// </summary>
        private byte fRFLevel;

        public byte RFLevel
        {
            get { return fRFLevel; }
            set { fRFLevel = value; }
        }

        private byte fBitErrorRate;

        public byte BitErrorRate
        {
            get { return fBitErrorRate; }
            set { fBitErrorRate = value; }
        }

        private short fTransmitOffsetTDMA;

        public short TransmitOffsetTDMA
        {
            get { return fTransmitOffsetTDMA; }
            set { fTransmitOffsetTDMA = value; }
        }

        private byte fChannelType;

        public byte ChannelType
        {
            get { return fChannelType; }
            set { fChannelType = value; }
        }

        /// <summary>
        /// Null until a caller assigns it.
        /// </summary>
        private string fBSIChars;

        public string BSIChars
        {
            get { return fBSIChars; }
            set { fBSIChars = value; }
        }

        private int fSiteSearchHoldOff;

        public int SiteSearchHoldOff
        {
            get { return fSiteSearchHoldOff; }
            set { fSiteSearchHoldOff = value; }
        }

        /// <summary>
        /// The parameterless base constructor of DataUnit runs before this body. Only these six
        /// identifiers are moved to -1, through their properties, which store straight into the
        /// fields. Every other field, including the group, WACN and system IDs and the public
        /// Channel, Digits and ServiceOptions fields, keeps its zero, false or null default.
        /// </summary>
        public TrunkingPacket()
        {
            //make sure no one is mistaken into thinking that we have ID of 0
            SourceID = -1;
            SourceAddress = -1;
            SourceAddress1 = -1;
            SourceAddress2 = -1;
            TargetAddress = -1;
            TargetID = -1;
        }
    }
}
