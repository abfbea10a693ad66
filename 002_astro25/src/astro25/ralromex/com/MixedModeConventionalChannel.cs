namespace astro25.ralromex.com
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "pmi/xsd", IsNullable = false)]
    public class MixedModeConventionalChannel
    {
        private string channelAddressField;

        private int channelIdField;

        private string[] ckrlistListField;

        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;

        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;

        private ConventionalChannelType conventionalchannelField;

        private string conventionalchannelgroupRefUriField;

        private string conventionalchanneltalkgroupRefUriField;

        private string conventionalsiteRefUriField;

        private string defaultckrRefUriField;

        private DigitalCapableConventionalChannelType digitalcapableconventionalchannelField;

        private string dtmftouchcodeRefUriField;

        private MixedModeConventionalChannelImpedance impedanceField;

        private MixedModeConventionalChannelInterfaceType interfaceTypeField;

        private string knoxtouchcodeRefUriField;

        private string mainaltchannelRefUriField;

        private MixedModeConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitterField;

        private FrequencyType[] mmfrequencyListField;

        private string pritatro56toneRefUriField;

        private ulong objectIdField;

        private MixedModeConventionalChannelPageDeemphasis pageDeemphasisField;

        private string quickcall1RefUriField;

        private string quickcall2bRefUriField;

        private string quickcall2cRefUriField;

        private string quickcall2dRefUriField;

        private string quickcall2eRefUriField;

        private string securitygroupRefUriField;

        private string singletone05RefUriField;

        private string singletone15RefUriField;

        private string timestampField;

        private int tonePreTimeDelayField;

        private MixedModeConventionalChannelTransmitMode transmitModeField;

        private MixedModeConventionalChannelTransmitModeDefault transmitModeDefaultField;

        private MixedModeConventionalChannelTransmitWithoutPL transmitWithoutPLField;

        private MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;

        private MixedModeConventionalChannelV24ClockSource v24ClockSourceField;

        private int voxThresholdAdjustmentField;
        public MixedModeConventionalChannel()
        {
            this.impedance = MixedModeConventionalChannelImpedance.Item600Ohms;
            this.interfaceType = MixedModeConventionalChannelInterfaceType.V24;
            this.methodToKeyTheTransmitter = MixedModeConventionalChannelMethodToKeyTheTransmitter.Digital;
            this.objectId = ((ulong)(1));
            this.pageDeemphasis = MixedModeConventionalChannelPageDeemphasis.Yes;
            this.tonePreTimeDelay = 400;
            this.transmitMode = MixedModeConventionalChannelTransmitMode.Both;
            this.transmitModeDefault = MixedModeConventionalChannelTransmitModeDefault.DigitalClear;
            this.transmitWithoutPL = MixedModeConventionalChannelTransmitWithoutPL.Yes;
            this.twoWireTxRxorFourWireTxImped = MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.v24ClockSource = MixedModeConventionalChannelV24ClockSource.Internal;
            this.voxThresholdAdjustment = 0;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string channelAddress
        {
            get
            {
                return this.channelAddressField;
            }
            set
            {
                this.channelAddressField = value;
            }
        }

        public int channelId
        {
            get
            {
                return this.channelIdField;
            }
            set
            {
                this.channelIdField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ckrlistRefUri", IsNullable = false)]
        public string[] ckrlistList
        {
            get
            {
                return this.ckrlistListField;
            }
            set
            {
                this.ckrlistListField = value;
            }
        }

        public CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters
        {
            get
            {
                return this.commonconvchananaloginterfaceparametersField;
            }
            set
            {
                this.commonconvchananaloginterfaceparametersField = value;
            }
        }

        public CommonConvChanSignalingParametersType commonconvchansignalingparameters
        {
            get
            {
                return this.commonconvchansignalingparametersField;
            }
            set
            {
                this.commonconvchansignalingparametersField = value;
            }
        }

        public ConventionalChannelType conventionalchannel
        {
            get
            {
                return this.conventionalchannelField;
            }
            set
            {
                this.conventionalchannelField = value;
            }
        }

        public string conventionalchannelgroupRefUri
        {
            get
            {
                return this.conventionalchannelgroupRefUriField;
            }
            set
            {
                this.conventionalchannelgroupRefUriField = value;
            }
        }

        public string conventionalchanneltalkgroupRefUri
        {
            get
            {
                return this.conventionalchanneltalkgroupRefUriField;
            }
            set
            {
                this.conventionalchanneltalkgroupRefUriField = value;
            }
        }

        public string conventionalsiteRefUri
        {
            get
            {
                return this.conventionalsiteRefUriField;
            }
            set
            {
                this.conventionalsiteRefUriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string defaultckrRefUri
        {
            get
            {
                return this.defaultckrRefUriField;
            }
            set
            {
                this.defaultckrRefUriField = value;
            }
        }

        public DigitalCapableConventionalChannelType digitalcapableconventionalchannel
        {
            get
            {
                return this.digitalcapableconventionalchannelField;
            }
            set
            {
                this.digitalcapableconventionalchannelField = value;
            }
        }

        public string dtmftouchcodeRefUri
        {
            get
            {
                return this.dtmftouchcodeRefUriField;
            }
            set
            {
                this.dtmftouchcodeRefUriField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelImpedance.Item600Ohms)]
        public MixedModeConventionalChannelImpedance impedance
        {
            get
            {
                return this.impedanceField;
            }
            set
            {
                this.impedanceField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelInterfaceType.V24)]
        public MixedModeConventionalChannelInterfaceType interfaceType
        {
            get
            {
                return this.interfaceTypeField;
            }
            set
            {
                this.interfaceTypeField = value;
            }
        }

        public string knoxtouchcodeRefUri
        {
            get
            {
                return this.knoxtouchcodeRefUriField;
            }
            set
            {
                this.knoxtouchcodeRefUriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string mainaltchannelRefUri
        {
            get
            {
                return this.mainaltchannelRefUriField;
            }
            set
            {
                this.mainaltchannelRefUriField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelMethodToKeyTheTransmitter.Digital)]
        public MixedModeConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitter
        {
            get
            {
                return this.methodToKeyTheTransmitterField;
            }
            set
            {
                this.methodToKeyTheTransmitterField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("mmfrequency", IsNullable = false)]
        public FrequencyType[] mmfrequencyList
        {
            get
            {
                return this.mmfrequencyListField;
            }
            set
            {
                this.mmfrequencyListField = value;
            }
        }

        public string pritatro56toneRefUri
        {
            get
            {
                return this.pritatro56toneRefUriField;
            }
            set
            {
                this.pritatro56toneRefUriField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(1)]
        public ulong objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelPageDeemphasis.Yes)]
        public MixedModeConventionalChannelPageDeemphasis pageDeemphasis
        {
            get
            {
                return this.pageDeemphasisField;
            }
            set
            {
                this.pageDeemphasisField = value;
            }
        }

        public string quickcall1RefUri
        {
            get
            {
                return this.quickcall1RefUriField;
            }
            set
            {
                this.quickcall1RefUriField = value;
            }
        }

        public string quickcall2bRefUri
        {
            get
            {
                return this.quickcall2bRefUriField;
            }
            set
            {
                this.quickcall2bRefUriField = value;
            }
        }

        public string quickcall2cRefUri
        {
            get
            {
                return this.quickcall2cRefUriField;
            }
            set
            {
                this.quickcall2cRefUriField = value;
            }
        }

        public string quickcall2dRefUri
        {
            get
            {
                return this.quickcall2dRefUriField;
            }
            set
            {
                this.quickcall2dRefUriField = value;
            }
        }

        public string quickcall2eRefUri
        {
            get
            {
                return this.quickcall2eRefUriField;
            }
            set
            {
                this.quickcall2eRefUriField = value;
            }
        }

        public string securitygroupRefUri
        {
            get
            {
                return this.securitygroupRefUriField;
            }
            set
            {
                this.securitygroupRefUriField = value;
            }
        }

        public string singletone05RefUri
        {
            get
            {
                return this.singletone05RefUriField;
            }
            set
            {
                this.singletone05RefUriField = value;
            }
        }

        public string singletone15RefUri
        {
            get
            {
                return this.singletone15RefUriField;
            }
            set
            {
                this.singletone15RefUriField = value;
            }
        }

        public string timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(400)]
        public int tonePreTimeDelay
        {
            get
            {
                return this.tonePreTimeDelayField;
            }
            set
            {
                this.tonePreTimeDelayField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelTransmitMode.Both)]
        public MixedModeConventionalChannelTransmitMode transmitMode
        {
            get
            {
                return this.transmitModeField;
            }
            set
            {
                this.transmitModeField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelTransmitModeDefault.DigitalClear)]
        public MixedModeConventionalChannelTransmitModeDefault transmitModeDefault
        {
            get
            {
                return this.transmitModeDefaultField;
            }
            set
            {
                this.transmitModeDefaultField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelTransmitWithoutPL.Yes)]
        public MixedModeConventionalChannelTransmitWithoutPL transmitWithoutPL
        {
            get
            {
                return this.transmitWithoutPLField;
            }
            set
            {
                this.transmitWithoutPLField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped.Item600)]
        public MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped
        {
            get
            {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set
            {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelV24ClockSource.Internal)]
        public MixedModeConventionalChannelV24ClockSource v24ClockSource
        {
            get
            {
                return this.v24ClockSourceField;
            }
            set
            {
                this.v24ClockSourceField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(0)]
        public int voxThresholdAdjustment
        {
            get
            {
                return this.voxThresholdAdjustmentField;
            }
            set
            {
                this.voxThresholdAdjustmentField = value;
            }
        }
    }
}
