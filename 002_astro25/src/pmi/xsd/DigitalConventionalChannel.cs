using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Xml.Serialization;
using astro25.ralromex.com;

namespace pmi.xsd
{
    /// <summary>
    /// This Object Type holds common configuration information that is applicable whenever a field unit or console uses an
    /// Analog, Conventional, Digital Channel, or PTP connection.
    /// Related Object Types: Digital Conventional Channel Group, Digital Conventional Channel Talkgroup,
    /// Digital Conventional Channel Site, Conventional Channel and Conventional Channel Site and Paging Format List.
    /// </summary>
    [Serializable]
    public class DigitalConventionalChannel : pmiObject
    {
        public DigitalConventionalChannel()
        {
            WireUp();
        }

        public DigitalConventionalChannel(
          astro25.ralromex.com.DigitalConventionalChannel p)
        {
            AstroObject = p;
            this.commonconvchansignalingparameters.AstroObject = p.commonconvchansignalingparameters;
            this.conventionalchannel.AstroObject = p.conventionalchannel;
            this.digitalcapableconventionalchannel.AstroObject = p.digitalcapableconventionalchannel;
            
        }

        private object astroLock = new object();
        [Browsable(false),
        XmlIgnore]
        public astro25.ralromex.com.DigitalConventionalChannel AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    astroObject = value;
                }
            }
        }
        private astro25.ralromex.com.DigitalConventionalChannel astroObject = new astro25.ralromex.com.DigitalConventionalChannel();

        /// <summary>
        /// This is the object Type used to dynamically describe common signaling parameters for
        /// all conventional channel.
        /// Related Object Type: Common Conventional Channel Signaling Parameters
        /// </summary>
        [TypeConverter(typeof(ObjectConverter)),
        Description("Common Conv Chan Signaling Parameters Type"),
        DisplayName("Common Conv Chan Signaling Parameters Type")]
        public CommonConvChanSignalingParametersType Commonconvchansignalingparameters
        {
            get
            {
                return commonconvchansignalingparameters;
            }
            set
            {
                commonconvchansignalingparameters = value;
            }
        }
        private CommonConvChanSignalingParametersType commonconvchansignalingparameters
            = new  CommonConvChanSignalingParametersType();

        /// <summary>
        /// This is the object Type used to describe common settings for a Conventional Channel or
        /// Conventional Site Channel.
        /// This represents channel settings that are common for both digital and analog
        /// conventional channels and their associated site channels.
        /// Related Object Type: Conventional Channel.
        /// </summary>
        [TypeConverter(typeof(ObjectConverter)),
        Description("Conventional Channel Type"),
        DisplayName("Conventional Channel Type")]
        public ConventionalChannelType Conventionalchannel
        {
            get
            {
                return conventionalchannel;
            }
            set
            {
                conventionalchannel = value;
            }
        }
        private ConventionalChannelType conventionalchannel = new ConventionalChannelType();

        /// <summary>
        /// This Object can refer to a Conventional Channel Group or an Digital Conventional Channel
        /// Group Object.
        /// Related Object Types: Digital Conventional Channel, and Digital Conventional Channel
        /// Talkgroup.
        /// </summary>
        [DisplayName("Conventional Channel Group"),
        Description("Conventional Channel Group"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter)),
        CreateOnly(true)]
        public ConventionalChannelGroupIdentifier ConventionalchannelgroupIdentifier
        {
            get
            {
                return conventionalchannelgroupIdentifier;
            }
            set
            {
                conventionalchannelgroupIdentifier = value;
            }
        }
        private ConventionalChannelGroupIdentifier conventionalchannelgroupIdentifier;

        /// <summary>
        /// This Object can refer to a Conventional Channel Talkgroup or an Digital Conventional
        /// Channel Talkgroup Object.
        /// Related Object Types: Digital Conventional Channel, and Conventional Channel Talkgroup.
        /// </summary>
        [Description("Conventional Talkgroup"),
        DisplayName("Conventional Talkgroup"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public ConventionalChannelTalkgroupIdentifier ConventionalchanneltalkgroupIdentifier
        {
            get
            {
                return conventionalchanneltalkgroupIdentifier;
            }
            set
            {
                conventionalchanneltalkgroupIdentifier = value;
            }
        }
        private ConventionalChannelTalkgroupIdentifier conventionalchanneltalkgroupIdentifier;

        /// <summary>
        /// This Object can refer to a Conventional Channel Site or an Digital Conventional Channel Site
        /// Object.
        /// Related Object Types: Digital Conventional Channel, Digital Conventional Channel Site, and
        /// Conventional Channel Site.
        /// </summary>
        [Description("Conventional Site"),
        DisplayName("Conventional Site"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter)),
        CreateOnly(true)]
        public ConventionalSiteIdentifier ConventionalsiteIdentifier
        {
            get
            {
                return conventionalsiteIdentifier;
            }
            set
            {
                conventionalsiteIdentifier = value;
            }
        }
        private ConventionalSiteIdentifier conventionalsiteIdentifier;

        /// <summary>
        /// Host name or IP address of the channel.
        /// </summary>
        [DisplayName("Hostname/IP Address"),
        Description("Hostname/IP Address")]
        public string ChannelAddress
        {
            get
            {
                return AstroObject.channelAddress;
            }
            set
            {
                AstroObject.channelAddress = value;
            }
        }

        /// <summary>
        /// Identifier of the conventional channel.
        /// </summary>
        [Description("Conventional Channel ID"),
        DisplayName("Conventional Channel ID"),
        CreateOnly(true)]
        public int ChannelId
        {
            get
            {
                return AstroObject.channelId;
            }
            set
            {
                AstroObject.channelId = value;
            }
        }

        /// <summary>
        /// List of Common Reference Keys (CKR) permitted on this conventional channel
        /// besides the default one.
        /// </summary>
        [DisplayName("Non-Default CKR List"),
        Description("Non-Default CKR List"),
        Editor(typeof(ListTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ListConverter))]
        public List<CommonReferenceKeyIdentifier> CkrlistList
        {
            get
            {
                return ckrlistList;
            }
            set
            {
                ckrlistList = value;
            }
        }
        private List<CommonReferenceKeyIdentifier> ckrlistList = new List<CommonReferenceKeyIdentifier>();

        /// <summary>
        /// This Identifier represents a Common Reference Key Object (CKR).  The CKR is used to target
        /// a particular key/crypto-group.
        /// </summary>
        [Description("Default CKR"),
        DisplayName("Default CKR"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public CommonReferenceKeyIdentifier DefaultckrIdentifier
        {
            get
            {
                return defaultckrIdentifier;
            }
            set
            {
                defaultckrIdentifier = value;
            }
        }
        private CommonReferenceKeyIdentifier defaultckrIdentifier;

        /// <summary>
        /// Settings of a conventional channel that is capable of digital operation.
        /// </summary>
        [TypeConverter(typeof(ObjectConverter)),
        Description("Digital Capable Conventional Channel Type"),
        DisplayName("Digital Capable Conventional Channel Type")]
        public DigitalCapableConventionalChannelType Digitalcapableconventionalchannel
        {
            get
            {
                return digitalcapableconventionalchannel;
            }
            set
            {
                digitalcapableconventionalchannel = value;
            }
        }
        private DigitalCapableConventionalChannelType digitalcapableconventionalchannel = new DigitalCapableConventionalChannelType();

        /// <summary>
        /// This Object Type is a list of Frequency Objects used by the channel.
        /// </summary>
        [TypeConverter(typeof(ListConverter)),
        Description("Channel Frequencies"),
        DisplayName("Channel Frequencies"),
        Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        public List<FrequencyType> DigitalfrequencyList
        {
            get
            {
                return digitalfrequencyList;
            }
            set
            {
                digitalfrequencyList = value;
            }
        }
        private List<FrequencyType> digitalfrequencyList = new List<FrequencyType>();

        /// <summary>
        /// This Identifier represents a Paging Format Object used for DTMF touch code paging.
        /// </summary>
        [DisplayName("Paging Format DTMF Touch Code"),
        Description("Paging Format DTMF Touch Code"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier DtmftouchcodeIdentifier
        {
            get
            {
                return dtmftouchcodeIdentifier;
            }
            set
            {
                dtmftouchcodeIdentifier = value;
            }
        }
        private PagingFormatIdentifier dtmftouchcodeIdentifier;

        /// <summary>
        /// Interface type of the channel.
        /// </summary>
        [DisplayName("Interface Type"),
        Description("Interface Type"),
        CreateOnly(true)]
        public DigitalConventionalChannelInterfaceType InterfaceType
        {
            get
            {
                return AstroObject.interfaceType;
            }
            set 
            {
                AstroObject.interfaceType = value;
            }
        }

        /// <summary>
        /// Paging Format Knox Touch Code.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format Knox Touch Code"),
        Description("Paging Format Knox Touch Code"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier KnoxtouchcodeIdentifier
        {
            get
            {
                return knoxtouchcodeIdentifier;
            }
            set
            {
                knoxtouchcodeIdentifier = value;
            }
        }
        private PagingFormatIdentifier knoxtouchcodeIdentifier;

        /// <summary>
        /// Refers to the main or alternate channel of this Digital Conventional channel.
        /// </summary>
        [Description("Main/Alternate Channel"),
        DisplayName("Main/Alternate Channel"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public ConventionalChannelIdentifier MainaltchannelIdentifier
        {
            get
            {
                return mainaltchannelIdentifier;
            }
            set
            {
                mainaltchannelIdentifier = value;
            }
        }
        private ConventionalChannelIdentifier mainaltchannelIdentifier;

        /// <summary>
        /// This variable sets the method used to key the transmitter.
        /// </summary>
        [Description("Method to Key the Transmitter"),
        DisplayName("Method to Key the Transmitter")]
        public DigitalConventionalChannelMethodToKeyTheTransmitter MethodToKeyTheTransmitter
        {
            get
            {
                return AstroObject.methodToKeyTheTransmitter;
            }
            set 
            {
                AstroObject.methodToKeyTheTransmitter = value;
            }
        }

        /// <summary>
        /// Paging Format Motorola 5/6 Tone.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format Motorola 5/6 Tone"),
        Description("Paging Format Motorola 5/6 Tone"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Motorola56toneIdentifier
        {
            get
            {
                return motorola56toneIdentifier;
            }
            set
            {
                motorola56toneIdentifier = value;
            }
        }
        private PagingFormatIdentifier motorola56toneIdentifier;

        /// <summary>
        /// The objectId value is the identifier of a configuration record.
        /// </summary>
        [XmlIgnore,
        Browsable(false),
        DisplayName("Record Identifier"),
        Description("Record Identifier")]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            set
            {
                AstroObject.objectId = value;
            }
        }

        /// <summary>
        /// Paging Format QuickCall I.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format QuickCall I"),
        Description("Paging Format QuickCall I"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Quickcall1Identifier
        {
            get
            {
                return quickcall1Identifier;
            }
            set
            {
                quickcall1Identifier = value;
            }
        }
        private PagingFormatIdentifier quickcall1Identifier;

        /// <summary>
        /// Paging Format QuickCall II B.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format QuickCall II B"),
        Description("Paging Format QuickCall II B"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Quickcall2bIdentifier
        {
            get
            {
                return quickcall2bIdentifier;
            }
            set
            {
                quickcall2bIdentifier = value;
            }
        }
        private PagingFormatIdentifier quickcall2bIdentifier;

        /// <summary>
        /// Paging Format QuickCall II C.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format QuickCall II C"),
        Description("Paging Format QuickCall II C"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Quickcall2cIdentifier
        {
            get
            {
                return quickcall2cIdentifier;
            }
            set
            {
                quickcall2cIdentifier = value;
            }
        }
        private PagingFormatIdentifier quickcall2cIdentifier;

        /// <summary>
        /// Paging Format QuickCall II D.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format QuickCall II D"),
        Description("Paging Format QuickCall II D"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Quickcall2dIdentifier
        {
            get
            {
                return quickcall2dIdentifier;
            }
            set
            {
                quickcall2dIdentifier = value;
            }
        }
        private PagingFormatIdentifier quickcall2dIdentifier;

        /// <summary>
        /// Paging Format QuickCall II E.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format QuickCall II E"),
        Description("Paging Format QuickCall II E"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Quickcall2eIdentifier
        {
            get
            {
                return quickcall2eIdentifier;
            }
            set
            {
                quickcall2eIdentifier = value;
            }
        }
        private PagingFormatIdentifier quickcall2eIdentifier;

        /// <summary>
        /// This enumeration allows the user to select the default Secure Communication Mode.
        /// </summary>
        [DisplayName("Secure Communication Mode Default"),
        Description("Secure Communication Mode Default")]
        public DigitalConventionalChannelSecureCommModeDefault SecureCommModeDefault
        {
            get
            {
                return AstroObject.secureCommModeDefault;
            }
            set 
            {
                AstroObject.secureCommModeDefault = value;
            }
        }

        /// <summary>
        /// Security Group configured for this channel.
        /// </summary>
        [DisplayName("Security Group"),
        Description("Security Group"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get
            {
                return securitygroupIdentifier;
            }
            set
            {
                securitygroupIdentifier = value;
            }
        }
        private SecurityGroupIdentifier securitygroupIdentifier;

        /// <summary>
        /// Paging Format Single Tone 0.5.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format Single Tone 0.5"),
        Description("Paging Format Single Tone 0.5"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Singletone05Identifier
        {
            get
            {
                return singletone05Identifier;
            }
            set
            {
                singletone05Identifier = value;
            }
        }
        private PagingFormatIdentifier singletone05Identifier;

        /// <summary>
        /// Paging Format Single Tone 1.5.  Referenced paging format identifier.
        /// </summary>
        [DisplayName("Paging Format Single Tone 1.5"),
        Description("Paging Format Single Tone 1.5"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public PagingFormatIdentifier Singletone15Identifier
        {
            get
            {
                return singletone15Identifier;
            }
            set
            {
                singletone15Identifier = value;
            }
        }
        private PagingFormatIdentifier singletone15Identifier;

        /// <summary>
        /// This is the date that the configuration was last modified.
        /// </summary>
        [Browsable(false),
        DisplayName("Date Modified"),
        Description("Date Modified")]
        public string Timestamp
        {
            get
            {
                return AstroObject.timestamp;
            }
            set
            {
                AstroObject.timestamp = value;
            }
        }

        /// <summary>
        /// This variable reports the transmit mode of the channel.
        /// </summary>
        [ReadOnly(true),
        DisplayName("Transmit Mode"),
        Description("Transmit Mode")]
        public DigitalConventionalChannelTransmitMode TransmitMode
        {
            get
            {
                return AstroObject.transmitMode;
            }
            set
            {
                AstroObject.transmitMode = value;
            }
        }

        /// <summary>
        /// Clock source of the channel interface.
        /// </summary>
        [DisplayName("Clock Source"),
        Description("Clock Source")]
        public DigitalConventionalChannelV24ClockSource V24ClockSource
        {
            get
            {
                return AstroObject.v24ClockSource;
            }
            set 
            {
                AstroObject.v24ClockSource = value;
            }
        }

        public override void WireUp()
        {
            base.WireUp();
            this.AstroObject.commonconvchansignalingparameters = this.commonconvchansignalingparameters.AstroObject;
            this.AstroObject.conventionalchannel = this.conventionalchannel.AstroObject;
            this.AstroObject.digitalcapableconventionalchannel = this.digitalcapableconventionalchannel.AstroObject;
            
        }
    }
}
