using System;
using System.Collections.Specialized;
using DALMEZA.Helper;
using DALMEZA.TrunkingSingleBlock;


namespace DALMEZA.TrunkingSingleBlock.Outbound
{
    [Serializable]
    public class DENY_RSP : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor DENY_RSP
        /// </summary>
        /// <param name="data"></param>
        public DENY_RSP(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the ServiceTypeClass
        /// </summary>
        public ServiceTypeClass ServiceType => new ServiceTypeClass((byte)(fData[2] & 0x3F));

        /// <summary>
        /// Property to get the DenyResponseReasonCodeType
        /// </summary>
        public DenyResponseReasonCodeType ReasonCode => (DenyResponseReasonCodeType)fData[3];

        /// <summary>
        /// Property to get the ServiceOptionsClass
        /// </summary>
        public ServiceOptionsClass ServiceOptions => new ServiceOptionsClass(fData[4]);

        /// <summary>
        /// Property to get the talkgroup Address
        /// </summary>
        public Address GroupAddress => new Address(fData[5], fData[6]);

        /// <summary>
        /// Property to get the Source Address
        /// </summary>
        public Address SourceAddress => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Additional Information Address 
        /// </summary>
        public Address AdditionalInformation => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Additional Information Validity
        /// </summary>
        public bool AdditionalInformationValid => (fData[2] & 0x80) == 0x80;

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        /// <summary>
        /// Property to determine if this message has a group in it
        /// </summary>
        public bool HasGroup
        {
            get
            {
                return AdditionalInformationValid &&
                       P25TrunkingPacketParser.OpCodeIsGroupService(
                           P25TrunkingPacketParser.SpDirection.Inbound, ServiceType.OpCode);
            }
        }

        /// <summary>
        /// Property to determine if this message has a Source Address
        /// </summary>
        public bool HasSourceAddress
        {
            get
            {
                return AdditionalInformationValid &&
                       !P25TrunkingPacketParser.OpCodeIsGroupService(
                           P25TrunkingPacketParser.SpDirection.Inbound, ServiceType.OpCode);
            }
        }

        /// <summary>
        /// Property to get the RequestedService
        /// </summary>
        public string RequestedService => P25TrunkingPacketParser.GetPacketTypeByOpCode(
            P25TrunkingPacketParser.SpDirection.Inbound, ServiceType.OpCode);

        /// <summary>
        /// Property to get the Reason
        /// </summary>
        public string Reason => P25TrunkingPacketParser.StringValueOf(ReasonCode);

        // Public Methods 
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Requested OpCode", ServiceType.OpCode.ToString());
            fields.Add("Requested Service", RequestedService);
            fields.Add("Reason Code", ((byte)ReasonCode).ToString());
            fields.Add("Reason", Reason);
            fields.Add("ID", TargetAddress.ToString());
            if (HasGroup)
            {
                ServiceOptions.GetFields(fields);
                fields.Add("Talkgroup", GroupAddress.ToString());
            }
            else if (HasSourceAddress)
                fields.Add("Source ID", SourceAddress.ToString());
        }
    }

    [Serializable]
    public class EXT_FNCT_CMD : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor EXT_FNCT_CMD
        /// </summary>
        /// <param name="data"></param>
        public EXT_FNCT_CMD(byte[] data) : base(data)
        {
        }

        // Public Properties 


        /// <summary>
        /// Property to get the ExtendedFunction
        /// </summary>
        public ExtendedFunction ExtendedFunction => new ExtendedFunction((ExtendedFunction.ExtendedFunctionClassType)fData[2],
            (ExtendedFunction.ExtendedFunctionOperandType)fData[3],
            fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods

        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", TargetAddress.ToString());
            ExtendedFunction.GetFields(fields);
        }
    }

    [Serializable]
    public class GRP_AFF_Q : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor GRP_AFF_Q
        /// </summary>
        /// <param name="data"></param>
        public GRP_AFF_Q(byte[] data) : base(data)
        {
        }

        // Public Properties 
        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Source  Address
        /// </summary>
        public Address SourceAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods

        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Target ID", TargetAddress.ToString());
            fields.Add("Source ID", SourceAddress.ToString());
        }
    }

    [Serializable]
    public class GRP_AFF_RSP : OutboundTrunkingSingleBlock
    {
        // Public Constructors 


        /// <summary>
        /// Public Constructor GRP_AFF_RSP
        /// </summary>
        /// <param name="data"></param>
        public GRP_AFF_RSP(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the LocalGlobal Affilation 
        /// </summary>
        public LocalGlobalAffiliationType LocalGlobalAffiliation => (fData[2] & 0x80) != 0x80 ? LocalGlobalAffiliationType.Local : LocalGlobalAffiliationType.Global;

        /// <summary>
        /// Property to get the GroupAffiliationValue
        /// </summary>
        public GroupAffiliationValueType GroupAffiliationValue => (GroupAffiliationValueType)(byte)(fData[2] & 0x03);

        /// <summary>
        /// Property to get the  Announcement GroupAddress
        /// </summary>
        public Address AnnouncementGroupAddress => new Address(fData[3], fData[4]);

        /// <summary>
        /// Property to get the Group Address
        /// </summary>
        public Address GroupAddress => new Address(fData[5], fData[6]);


        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields["Packet Type"] //Overrides self reported field
                = P25TrunkingPacketParser.StringValueOf(GroupAffiliationValue); //Change this to be the AffilationValue
            fields.Add("ID", TargetAddress.ToString()); //Add the ID of the affiliated unit
            fields.Add("Talkgroup", GroupAddress.ToString()); //Add the talkgroup to which receivers will join
            fields.Add("Announcement Group", AnnouncementGroupAddress.ToString()); // Add the announcement group
            fields.Add("Affiliation Type", LocalGlobalAffiliation.ToString());
        }
    }

    [Serializable]
    public class GRP_V_CH_GRANT : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor GRP_V_CH_GRANT
        /// </summary>
        /// <param name="data"></param>
        public GRP_V_CH_GRANT(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the ServiceOptionsClass
        /// </summary>
        public ServiceOptionsClass ServiceOptions => new ServiceOptionsClass(fData[2]);

        /// <summary>
        /// Property to get the Channel
        /// </summary>
        public ChannelClass Channel => new ChannelClass(fData[3], fData[4]);

        /// <summary>
        /// Property to get the GroupAddress
        /// </summary>
        public Address GroupAddress => new Address(fData[5], fData[6]);

        /// <summary>
        /// Property to get the Source Address
        /// </summary>
        public Address SourceAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Group", "1");
            ServiceOptions.GetFields(fields);
            Channel.GetFields(fields);
            fields.Add("Talkgroup", GroupAddress.ToString());
        }
    }

    [Serializable]
    public class IDEN_UP_TDMA : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor IDEN_UP_TDMA
        /// </summary>
        /// <param name="data"></param>
        public IDEN_UP_TDMA(byte[] data) : base(data)
        {
        }

        // Public Properties 
        /// <summary>
        /// Property to get the Identifier
        /// </summary>
        public byte Identifier => (byte)(fData[2] >> 4);

        /// <summary>
        /// Property to get the ChannelTypeClass
        /// </summary>
        public ChannelTypeClass ChannelType => new ChannelTypeClass(fData[2]);

        /// <summary>
        /// Property to get the TransmitOffsetClass
        /// </summary>
        public TransmitOffsetClass TransmitOffset => new TransmitOffsetClass(fData[3], fData[4]);

        /// <summary>
        /// Property to get the ChannelSpacingClass
        /// </summary>
        public ChannelSpacingClass ChannelSpacing => new ChannelSpacingClass(fData[4], fData[5]);

        /// <summary>
        /// Property to get the BaseFrequencyClass
        /// </summary>
        public BaseFrequencyClass BaseFequency => new BaseFrequencyClass(fData[6], fData[7], fData[8], fData[9]);


        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Identifier", Identifier.ToString());
            fields.Add("Bandwidth", ChannelType.Bandwidth.ToString());
            fields.Add("Slots Per Carrier", ChannelType.Slots.ToString());
            fields.Add("Access Type", ChannelType.AccessType.ToString().ToUpper());
            fields.Add("Vocoder", ChannelType.Vocoder.ToString().ToUpper());
            fields.Add("Transmit Offset", TransmitOffset.ToString());
            fields.Add("Channel Spacing", ChannelSpacing.ToString());
            fields.Add("Base Frequency", BaseFequency.ToString());
        }
    }

    [Serializable]
    public class IDEN_UP : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor IDEN_UP
        /// </summary>
        /// <param name="data"></param>
        public IDEN_UP(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the Identifier
        /// </summary>
        public byte Identifier => (byte)(fData[2] >> 4);

        /// <summary>
        /// Property to get the Bandwidth
        /// </summary>
        public int Bandwidth => ((fData[2] & 0x0F) << 5) | ((fData[3] & 0xF8) >> 3);

        /// <summary>
        /// Property to get the TransmitOffset
        /// </summary>
        public int TransmitOffset => ((fData[3] & 0x07) << 6) | ((fData[4] & 0xFC) >> 2);

        /// <summary>
        /// Property to get the ChannelSpacing Class
        /// </summary>
        public ChannelSpacingClass ChannelSpacing => new ChannelSpacingClass(fData[4], fData[5]);

        /// <summary>
        /// Property to get the BaseFrequencyClass Class
        /// </summary>
        public BaseFrequencyClass BaseFequency => new BaseFrequencyClass(fData[6], fData[7], fData[8], fData[9]);


        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Identifier", Identifier.ToString());
            fields.Add("Bandwidth", Bandwidth == 100 ? "12.5 kHz" : "6.25 kHz");
            fields.Add("Transmit Offset", TransmitOffset.ToString());
            fields.Add("Channel Spacing", ChannelSpacing.ToString());
            fields.Add("Base Frequency", ((int)BaseFequency * 5).ToString());
        }
    }

    [Serializable]
    public class IDEN_UP_VU : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor IDEN_UP_VU
        /// </summary>
        /// <param name="data"></param>
        public IDEN_UP_VU(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the Identifier
        /// </summary>
        public byte Identifier => (byte)(fData[2] >> 4);

        /// <summary>
        /// Property to get the Bandwidth for VU Channel IDs
        /// </summary>
        public int BandWidthVU
        {
            get
            {
                switch (fData[2] & 0x0F)
                {
                    case 0x04:
                        return 50;

                    case 0x05:
                        return 100;

                    default:
                        throw new FormatException("Invalid Bandwidth VU");
                }
            }
        }

        /// <summary>
        /// Property to get the TransmitOffsetVU
        /// </summary>
        public TransmitOffsetClass TransmitOffsetVU => new TransmitOffsetClass(fData[3], fData[4]);

        /// <summary>
        /// Property to get the ChannelSpacing Class
        /// </summary>
        public ChannelSpacingClass ChannelSpacing => new ChannelSpacingClass(fData[4], fData[5]);

        /// <summary>
        /// Property to get BaseFrequencyClass Class
        /// </summary>
        public BaseFrequencyClass BaseFequency => new BaseFrequencyClass(fData[6], fData[7], fData[8], fData[9]);


        // Public Methods

        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Identifier", Identifier.ToString());
            fields.Add("Bandwidth", BandWidthVU.ToString());
            fields.Add("Transmit Offset", TransmitOffsetVU.ToString());
            fields.Add("Channel Spacing", ChannelSpacing.ToString());
            fields.Add("Base Frequency", BaseFequency.ToString());
        }
    }

    [Serializable]
    public class LOC_REG_RSP : OutboundTrunkingSingleBlock
    {
        // Public Constructors
        /// <summary>
        /// Public Constructor LOC_REG_RSP
        /// </summary>
        /// <param name="data"></param>
        public LOC_REG_RSP(byte[] data) : base(data)
        {
        }

        // Public Properties
        /// <summary>
        /// Property to get the RegistrationValue
        /// </summary>
        public RegistrationValueType RegistrationValue => (RegistrationValueType)(byte)(fData[2] & 0x03);

        /// <summary>
        /// Property to get the GroupAddress
        /// </summary>
        public Address GroupAddress => new Address(fData[3], fData[4]);

        /// <summary>
        /// Property to get the RFSubSystemID
        /// </summary>
        public RFSubSystemID RFSubSystemID => new RFSubSystemID(fData[5]);

        /// <summary>
        /// Property to get the SiteID
        /// </summary>
        public byte SiteID => fData[6];

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields["Packet Type"] //Overrides self reported field
                = "Location " + P25TrunkingPacketParser.StringValueOf(RegistrationValue); //Change this to be the RegistrationValue
            fields.Add("ID", TargetAddress.ToString()); //Add the ID of the affiliated unit
            fields.Add("Talkgroup", GroupAddress.ToString()); //Add the talkgroup
            fields.Add("Reported RFSS ID", RFSubSystemID.ToString());
            fields.Add("Reported Site ID", SiteID.ToString());
        }
    }

    [Serializable]
    public class MSG_UPDT : OutboundTrunkingSingleBlock
    {
        // Public Constructors

        /// <summary>
        /// Public Constructor MSG_UPDT
        /// </summary>
        /// <param name="data"></param>
        public MSG_UPDT(byte[] data) : base(data)
        {
        }

        // Public Properties 
        /// <summary>
        /// Property to get the Message
        /// </summary>
        public MessageClass Message => new MessageClass(fData[2], fData[3]);

        /// <summary>
        /// Property to get the TargetAddress
        /// </summary>
        public Address TargetAddress => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the SourceAddress
        /// </summary>
        public Address SourceAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Target ID", TargetAddress.ToString());
            Message.AddFields(fields);
        }
    }

    [Serializable]
    public class NET_STS_BCST : OutboundTrunkingSingleBlock
    {
        // Public Constructors 
        /// <summary>
        /// Public Constructor NET_STS_BCST
        /// </summary>
        /// <param name="data"></param>
        public NET_STS_BCST(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the LocationRegistrationAreaClass
        /// </summary>
        public LocationRegistrationAreaClass LocationRegistrationArea => new LocationRegistrationAreaClass(fData[2]);

        /// <summary>
        /// Property to get the WACN
        /// </summary>
        public WACN WACN => new WACN(fData[3], fData[4], fData[5]);

        /// <summary>
        /// Property to get the SystemID
        /// </summary>
        public SystemID SystemID => new SystemID(fData[5], fData[6]);

        /// <summary>
        /// Property to get the ChannelClass
        /// </summary>
        public ChannelClass Channel => new ChannelClass(fData[7], fData[8]);

        /// <summary>
        /// Property to get the SystemServiceClassFlags
        /// </summary>
        public SystemServiceClassFlags SystemServiceClass => (SystemServiceClassFlags)fData[9];

        /// <summary>
        /// Property to determine if the message defines an Authentication Service Only.
        /// </summary>
        public bool AuthenticationServiceOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.AuthenticationServiceOnly) == (byte)SystemServiceClassFlags.AuthenticationServiceOnly;

        /// <summary>
        /// Property to determine if the message defines a Backup Control Channel Only.
        /// </summary>
        public bool BackupControlChannelOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.BackupControlChannelOnly) == (byte)SystemServiceClassFlags.BackupControlChannelOnly;

        /// <summary>
        /// Property to determine if the message defines a Composite Control Channel.
        /// </summary>
        public bool CompositeControlChannel => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.CompositeControlChannel) == (byte)SystemServiceClassFlags.CompositeControlChannel;

        /// <summary>
        /// Property to determine if the message defines Data Service Requests Only.
        /// </summary>
        public bool DataServiceRequestsOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.DataServiceRequestsOnly) == (byte)SystemServiceClassFlags.DataServiceRequestsOnly;

        /// <summary>
        /// Property to determine if the message defines Registration Services Only.
        /// </summary>
        public bool RegistrationServicesOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.RegistrationServicesOnly) == (byte)SystemServiceClassFlags.RegistrationServicesOnly;

        /// <summary>
        /// Property to determine if the message defines an Update Control Channel Only.
        /// </summary>
        public bool UpdateControlChannelOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.UpdateControlChannelOnly) == (byte)SystemServiceClassFlags.UpdateControlChannelOnly;

        /// <summary>
        /// Property to determine if the message defines a Voice Service Requests Only.
        /// </summary>
        public bool VoiceServiceRequestsOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.VoiceServiceRequestsOnly) == (byte)SystemServiceClassFlags.VoiceServiceRequestsOnly;

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Source WACN ID", WACN.Id.ToString("X"));
            fields.Add("Source System ID", SystemID.Id.ToString("X"));
            Channel.GetFields(fields);
            fields.Add("Authentication Service Only", AuthenticationServiceOnly ? "1" : "0");
            fields.Add("Backup Control Channel Only", BackupControlChannelOnly ? "1" : "0");
            fields.Add("Composite Control Channel", CompositeControlChannel ? "1" : "0");
            fields.Add("Data Service Requests Only", DataServiceRequestsOnly ? "1" : "0");
            fields.Add("Registration Services Only", RegistrationServicesOnly ? "1" : "0");
            fields.Add("Update Control Channel Only", UpdateControlChannelOnly ? "1" : "0");
            fields.Add("Voice Service Requests Only", VoiceServiceRequestsOnly ? "1" : "0");
        }
    }

    [Serializable]
    public class QUE_RSP : OutboundTrunkingSingleBlock
    {
        // Public Constructors 
        /// <summary>
        /// Public Constructor QUE_RSP
        /// </summary>
        /// <param name="data"></param>
        public QUE_RSP(byte[] data) : base(data)
        {
        }


        // Public Properties 
        /// <summary>
        /// Property to get the ServiceTypeClass
        /// </summary>
        public ServiceTypeClass ServiceType => new ServiceTypeClass((byte)(fData[2] & 0x3F));

        /// <summary>
        /// Property to get the ReasonCodeValue
        /// </summary>
        public byte ReasonCodeValue => fData[3];

        /// <summary>
        /// Property to get the QueuedResponseReasonCodeType
        /// </summary>
        public QueuedResponseReasonCodeType ReasonCode => (QueuedResponseReasonCodeType)fData[3];

        /// <summary>
        /// Property to get the friendly name of the Reason Code
        /// </summary>
        public string FriendlyReasonCode => P25TrunkingPacketParser.StringValueOf(ReasonCode);

        /// <summary>
        /// Property to determine if the response was a Busy Response
        /// </summary>
        public bool IsBusyResponse
        {
            get
            {
                switch (ReasonCode)
                {
                    case QueuedResponseReasonCodeType
                        .Channelresourcesarenotcurrentlyavailable:
                    case QueuedResponseReasonCodeType.
                        Telephoneresourcesarenotcurrentlyavailable:
                    case QueuedResponseReasonCodeType.
                        Dataresourcesarenotcurrentlyavailable:
                        return true;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Property to get the Service Options
        /// </summary>
        public ServiceOptionsClass ServiceOptions => new ServiceOptionsClass(fData[4]);

        /// <summary>
        /// Property to get the goup Address
        /// </summary>
        public Address GroupAddress => new Address(fData[5], fData[6]);

        /// <summary>
        /// Property to get the TargetID
        /// </summary>
        public Address TargetID => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        /// <summary>
        /// Property to get the QueueTimePeriod in seconds 
        /// </summary>
        public int QueueTimePeriod => ((fData[4] << 16) + (fData[5] << 8) + fData[6]);

        /// <summary>
        /// Property to determine if the message definies a group
        /// </summary>
        public bool HasGroup => ServiceType.OpCode == 0;

        /// <summary>
        /// Property to determine if the message defines a TargetID
        /// </summary>
        public bool HasTargetID => (ServiceType.OpCode == 0x04) || (ServiceType.OpCode == 0x05);

        /// <summary>
        /// Property to determine if the message defines a group
        /// </summary>
        public bool IsGroup => ServiceType.OpCode == 0;

        /// <summary>
        /// Property to determine if the message defines a private call
        /// </summary>
        public bool IsPrivate
        {
            get
            {
                switch (ServiceType.OpCode)
                {
                    case 0x04: // Private calls
                    case 0x05:
                        return true;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Property to determine if the message refers to an Interconnection call
        /// </summary>
        public bool IsInterconnect
        {
            get
            {
                switch (ServiceType.OpCode)
                {
                    case 0x0A: // Interconnect calls
                    case 0x08:
                    case 0x09:
                        return true;
                    default:
                        return false;
                }
            }
        }

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", TargetAddress.ToString());
            if (IsGroup)
            {
                fields.Add("Group", "1");
                ServiceOptions.GetFields(fields);
                fields["Emergency"] = ServiceOptions.Emergency ? "1" : "0";
                fields.Add("Talkgroup", GroupAddress.ToString());
            }
            else if (IsPrivate)
            {
                fields.Add("Private", "1");
                fields.Add("Target ID", TargetID.ToString());
            }
            else if (IsInterconnect)
            {
                fields.Add("Interconnect", "1");
                fields.Add("Expected Queue Time Period", QueueTimePeriod.ToString());
            }
            fields.Add("Reason Code", ReasonCodeValue.ToString());
            fields["Packet Type"] = "Queued Response";
        }
    }

    [Serializable]
    public class RAD_MON_CMD : OutboundTrunkingSingleBlock
    {
        // Public Constructors 
        /// <summary>
        /// Public Constructor RAD_MON_CMD
        /// </summary>
        /// <param name="data"></param>
        public RAD_MON_CMD(byte[] data) : base(data)
        {
        }

        // Public Properties 


        /// <summary>
        /// Property to get the TxTime
        /// </summary>
        public byte TxTime => fData[2];

        /// <summary>
        /// Property to get the SilentMode
        /// </summary>
        public bool SilentMode => (fData[3] & 0x80) == 0x80;

        /// <summary>
        /// Property to get the TxMultiplier
        /// </summary>
        public int TxMultiplier => fData[3] & 0x03;

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        /// <summary>
        /// Property to get the Source Address
        /// </summary>
        public Address SourceAddress => new Address(fData[4], fData[5], fData[6]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Target ID", TargetAddress.ToString());
            if (SilentMode)
                fields.Add("Silent", "1");
            fields.Add("Tx Time", TxTime.ToString());
            fields.Add("Tx Multiplier", TxMultiplier.ToString());
        }
    }

    [Serializable]
    public class RFSS_STS_BCST : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor RFSS_STS_BCST
        /// </summary>
        /// <param name="data"></param>
        public RFSS_STS_BCST(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the LocationRegistrationAreaClass
        /// </summary>
        public LocationRegistrationAreaClass LocationRegistrationArea => new LocationRegistrationAreaClass(fData[2]);

        /// <summary>
        /// Property to get the RoamerVoiceChannelReaccessMethodType
        /// </summary>
        public RoamerVoiceChannelReaccessMethodType RoamerVoiceChannelReaccessMethod =>
            (fData[3] & 0x20) == 0x00 ? RoamerVoiceChannelReaccessMethodType.Voice :
                RoamerVoiceChannelReaccessMethodType.Control;


        /// <summary>
        /// Property to get the ActiveNetworkConnection
        /// </summary>
        public bool ActiveNetworkConnection => (((fData[3] & 0x10) == 0x00) ? false : true);

        /// <summary>
        /// Property to get the SystemID
        /// </summary>
        public SystemID SystemID => new SystemID(fData[3], fData[4]);

        /// <summary>
        /// Property to get the RFSubSystemID
        /// </summary>
        public RFSubSystemID RFSubSystemID => new RFSubSystemID(fData[5]);

        /// <summary>
        /// Property to get the SiteID
        /// </summary>
        public byte SiteID => fData[6];

        /// <summary>
        /// Property to get the ChannelClass
        /// </summary>
        public ChannelClass Channel => new ChannelClass(fData[7], fData[8]);

        /// <summary>
        /// Property to get the SystemServiceClassFlags
        /// </summary>
        public SystemServiceClassFlags SystemServiceClass => (SystemServiceClassFlags)fData[9];

        /// <summary>
        /// Property to determine if the message defines an Authentication Service Only.
        /// </summary>
        public bool AuthenticationServiceOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.AuthenticationServiceOnly) == (byte)SystemServiceClassFlags.AuthenticationServiceOnly;

        /// <summary>
        /// Property to determine if the message defines a Backup Control Channel Only.
        /// </summary>
        public bool BackupControlChannelOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.BackupControlChannelOnly) == (byte)SystemServiceClassFlags.BackupControlChannelOnly;

        /// <summary>
        /// Property to determine if the message defines a Composite Control Channel.
        /// </summary>
        public bool CompositeControlChannel => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.CompositeControlChannel) == (byte)SystemServiceClassFlags.CompositeControlChannel;

        /// <summary>
        /// Property to determine if the message defines Data Service Requests Only.
        /// </summary>
        public bool DataServiceRequestsOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.DataServiceRequestsOnly) == (byte)SystemServiceClassFlags.DataServiceRequestsOnly;

        /// <summary>
        /// Property to determine if the message defines Registration Services Only.
        /// </summary>
        public bool RegistrationServicesOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.RegistrationServicesOnly) == (byte)SystemServiceClassFlags.RegistrationServicesOnly;

        /// <summary>
        /// Property to determine if the message defines an Update Control Channel Only.
        /// </summary>
        public bool UpdateControlChannelOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.UpdateControlChannelOnly) == (byte)SystemServiceClassFlags.UpdateControlChannelOnly;

        /// <summary>
        /// Property to determine if the message defines a Voice Service Requests Only.
        /// </summary>
        public bool VoiceServiceRequestsOnly => ((byte)SystemServiceClass & (byte)SystemServiceClassFlags.VoiceServiceRequestsOnly) == (byte)SystemServiceClassFlags.VoiceServiceRequestsOnly;

        /// <summary>
        /// Property to determine if Voice or Control has been flagged
        /// </summary>
        public bool Voice => RoamerVoiceChannelReaccessMethod == RoamerVoiceChannelReaccessMethodType.Voice;

        /// <summary>
        /// Property to determine if CONTROL has been flagged
        /// </summary>
        public bool ControlChannel => RoamerVoiceChannelReaccessMethod == RoamerVoiceChannelReaccessMethodType.Control;

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Source System ID", SystemID.Id.ToString("X"));
            fields.Add("Source RFSS ID", RFSubSystemID.ToString());
            Channel.GetFields(fields);
            fields.Add("Authentication Service Only", AuthenticationServiceOnly ? "1" : "0");
            fields.Add("Backup Control Channel Only", BackupControlChannelOnly ? "1" : "0");
            fields.Add("Composite Control Channel", CompositeControlChannel ? "1" : "0");
            fields.Add("Data Service Requests Only", DataServiceRequestsOnly ? "1" : "0");
            fields.Add("Registration Services Only", RegistrationServicesOnly ? "1" : "0");
            fields.Add("Update Control Channel Only", UpdateControlChannelOnly ? "1" : "0");
            fields.Add("Voice Service Requests Only", VoiceServiceRequestsOnly ? "1" : "0");
            fields.Add("Voice", Voice ? "1" : "0");
            fields.Add("Control Channel", ControlChannel ? "1" : "0");
            fields.Add("Active Network Connection", ActiveNetworkConnection ? "1" : "0");
        }
    }

    [Serializable]
    public class SN_DATA_CH_GRANT : OutboundTrunkingSingleBlock
    {
        // Public Constructors 
        /// <summary>
        /// Public Constructor SN_DATA_CH_GRANT
        /// </summary>
        /// <param name="data"></param>
        public SN_DATA_CH_GRANT(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the DataServiceOptionsClass
        /// </summary>
        public DataServiceOptionsClass DataServiceOptions => new DataServiceOptionsClass(fData[2]);

        /// <summary>
        /// Property to get the Tx Channel
        /// </summary>
        public ChannelClass TxChannel => new ChannelClass(fData[3], fData[4]);

        /// <summary>
        /// Property to get the Rx Channel
        /// </summary>
        public ChannelClass RxChannel => new ChannelClass(fData[5], fData[6]);

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("RadioData", "1");
            DataServiceOptions.GetFields(fields);
            TxChannel.GetFields(fields);
            fields.Add("Rx ChannelIdentifer", RxChannel.ChannelIdentifer.ToString());
            fields.Add("Rx ChannelNumber", RxChannel.ChannelNumber.ToString());
            fields.Add("Rx Frequency", RxChannel.ChannelNumber.ToString());
            fields.Add("ID", TargetAddress.ToString());
        }
    }

    [Serializable]
    public class SN_DATA_PAGE_REQ : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor SN_DATA_PAGE_REQ
        /// </summary>
        /// <param name="data"></param>
        public SN_DATA_PAGE_REQ(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the DataServiceOptions Class
        /// </summary>
        public DataServiceOptionsClass DataServiceOptions => new DataServiceOptionsClass(fData[2]);

        /// <summary>
        /// Property to get the DataAccessControlClass
        /// </summary>
        public DataAccessControlClass DataAccessControl => new DataAccessControlClass(fData[5], fData[6]);

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("RadioData", "1");
            DataServiceOptions.GetFields(fields);
            DataAccessControl.GetFields(fields);
            fields.Add("ID", TargetAddress.ToString());
        }
    }

    [Serializable]
    public class STS_Q : OutboundTrunkingSingleBlock
    {
        // Public Constructors 
        /// <summary>
        /// Public Constructor STS_Q
        /// </summary>
        /// <param name="data"></param>
        public STS_Q(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Source Address
        /// </summary>
        public Address SourceAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Target ID", TargetAddress.ToString());
        }
    }

    [Serializable]
    public class STS_UPDT : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor STS_UPDT
        /// </summary>
        /// <param name="data"></param>
        public STS_UPDT(byte[] data) : base(data)
        {
        }

        // Public Properties 
        /// <summary>
        /// Property to get the Status
        /// </summary>
        public StatusClass Status => new StatusClass(fData[2], fData[3]);

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Source Address
        /// </summary>
        public Address SourceAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods

        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Target ID", TargetAddress.ToString());
            Status.AddFields(fields);
        }
    }

    [Serializable]
    public class SYS_SRV_BCST : OutboundTrunkingSingleBlock
    {
        // Public Constructors

        /// <summary>
        /// Public Constructor SYS_SRV_BCST
        /// </summary>
        /// <param name="data"></param>
        public SYS_SRV_BCST(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the Twuid Validity
        /// </summary>
        public Twuid_validityClass TWuid_Validity => new Twuid_validityClass(fData[2]);

        /// <summary>
        /// Property to get the SystemServicesAvailable
        /// </summary>
        public SystemServicesFlags SystemServicesAvailable => (SystemServicesFlags)(fData[3] << 16 | fData[4] << 8 | fData[5]);

        /// <summary>
        /// Property to get the SystemServicesSupported
        /// </summary>
        public SystemServicesFlags SystemServicesSupported => (SystemServicesFlags)(fData[6] << 16 | fData[7] << 8 | fData[8]);

        /// <summary>
        /// Property to get the Request Priority Level
        /// </summary>
        public ServiceOptionsClass.PriorityLevelType RequestPriorityLevel => new ServiceOptionsClass(fData[9]).PriorityLevel;
    }

    [Serializable]
    public class TELE_INT_ANS_REQ : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor TELE_INT_ANS_REQ
        /// </summary>
        /// <param name="data"></param>
        public TELE_INT_ANS_REQ(byte[] data) : base(data)
        {
        }

        // Public Properties 
        /// <summary>
        /// Property to get the Digits
        /// </summary>
        public PstnDigitsClass Digits => new PstnDigitsClass(fData[2], fData[3], fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods

        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Interconnect", "1");
            Digits.GetFields(fields);
            fields.Add("ID", TargetAddress.ToString());
        }
    }

    [Serializable]
    public class TELE_INT_CH_GRANT : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor TELE_INT_CH_GRANT
        /// </summary>
        /// <param name="data"></param>
        public TELE_INT_CH_GRANT(byte[] data) : base(data)
        {
        }

        // Public Properties

        /// <summary>
        /// Property to get the Service Options
        /// </summary>
        public ServiceOptionsClass ServiceOptions => new ServiceOptionsClass(fData[2]);

        /// <summary>
        /// Property to get the Channel
        /// </summary>
        public ChannelClass Channel => new ChannelClass(fData[3], fData[4]);

        /// <summary>
        /// Property to get the Call Timer
        /// </summary>
        public int CallTimer => (fData[5] << 8) | fData[6];

        /// <summary>
        /// Property to get the Source/Target Address
        /// </summary>
        public Address SourceOrTargetAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods

        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Interconnect", "1");
            ServiceOptions.GetFields(fields);
            Channel.GetFields(fields);
            fields.Add("Call Timer", CallTimer.ToString());
        }
    }

    [Serializable]
    public class UU_ANS_REQ : OutboundTrunkingSingleBlock
    {
        // Public Constructors 

        /// <summary>
        /// Public Constructor UU_ANS_REQ
        /// </summary>
        /// <param name="data"></param>
        public UU_ANS_REQ(byte[] data) : base(data)
        {
        }

        // Public Properties 

        /// <summary>
        /// Property to get the Service Options
        /// </summary>
        public ServiceOptionsClass ServiceOptions => new ServiceOptionsClass(fData[2]);

        /// <summary>
        /// Property to get the Target Address
        /// </summary>
        public Address TargetAddress => new Address(fData[4], fData[5], fData[6]);

        /// <summary>
        /// Property to get the Source Address
        /// </summary>
        public Address SourceAddress => new Address(fData[7], fData[8], fData[9]);

        // Public Methods
        /// <summary>
        /// Method to get the fields in the base class
        /// </summary>
        /// <param name="fields"></param>
        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Target ID", TargetAddress.ToString());
            ServiceOptions.GetFields(fields);
        }
    }
}
