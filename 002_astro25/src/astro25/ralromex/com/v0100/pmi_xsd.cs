namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Mdc1200ConventionalChannelList {
        
        private Mdc1200ConventionalChannel[] mdc1200ConventionalChannelField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mdc1200ConventionalChannel")]
        public Mdc1200ConventionalChannel[] Mdc1200ConventionalChannel {
            get {
                return this.mdc1200ConventionalChannelField;
            }
            set {
                this.mdc1200ConventionalChannelField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class deletedMdc1200ConventionalChannelList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MessageSet {
        
        private int messageSetIdField;
        
        private string aliasField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private MessageType[] messageListField;
        
        /// <remarks/>
        public int messageSetId {
            get {
                return this.messageSetIdField;
            }
            set {
                this.messageSetIdField = value;
            }
        }
        
        /// <remarks/>
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("message", IsNullable=false)]
        public MessageType[] messageList {
            get {
                return this.messageListField;
            }
            set {
                this.messageListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MessageType {
        
        private int messageNumberField;
        
        private string messageNumberTextField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        /// <remarks/>
        public int messageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string messageNumberText {
            get {
                return this.messageNumberTextField;
            }
            set {
                this.messageNumberTextField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MessageSetList {
        
        private MessageSet[] messageSetField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MessageSet")]
        public MessageSet[] MessageSet {
            get {
                return this.messageSetField;
            }
            set {
                this.messageSetField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class deletedMessageSetList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MixedModeConventionalChannel {
        
        private int channelIdField;
        
        private MixedModeConventionalChannelInterfaceType interfaceTypeField;
        
        private MixedModeConventionalChannelV24ClockSource v24ClockSourceField;
        
        private string channelAddressField;
        
        private MixedModeConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitterField;
        
        private int voxThresholdAdjustmentField;
        
        private MixedModeConventionalChannelTransmitMode transmitModeField;
        
        private MixedModeConventionalChannelTransmitWithoutPL transmitWithoutPLField;
        
        private MixedModeConventionalChannelPageDeemphasis pageDeemphasisField;
        
        private MixedModeConventionalChannelTransmitModeDefault transmitModeDefaultField;
        
        private int tonePreTimeDelayField;
        
        private MixedModeConventionalChannelImpedance impedanceField;
        
        private MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImpedField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private DigitalCapableConventionalChannelType digitalcapableconventionalchannelField;
        
        private ConventionalChannelType conventionalchannelField;
        
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparametersField;
        
        private CommonConvChanSignalingParametersType commonconvchansignalingparametersField;
        
        private string conventionalsiteRefUriField;
        
        private string conventionalchannelgroupRefUriField;
        
        private string securitygroupRefUriField;
        
        private string mainaltchannelRefUriField;
        
        private FrequencyType[] mmfrequencyListField;
        
        private string conventionalchanneltalkgroupRefUriField;
        
        private string defaultckrRefUriField;
        
        private string[] ckrlistListField;
        
        private string quickcall1RefUriField;
        
        private string quickcall2bRefUriField;
        
        private string quickcall2cRefUriField;
        
        private string quickcall2dRefUriField;
        
        private string quickcall2eRefUriField;
        
        private string dtmftouchcodeRefUriField;
        
        private string knoxtouchcodeRefUriField;
        
        private string singletone05RefUriField;
        
        private string singletone15RefUriField;
        
        private string pritatro56toneRefUriField;
        
        public MixedModeConventionalChannel() {
            this.interfaceTypeField = MixedModeConventionalChannelInterfaceType.V24;
            this.v24ClockSourceField = MixedModeConventionalChannelV24ClockSource.Internal;
            this.methodToKeyTheTransmitterField = MixedModeConventionalChannelMethodToKeyTheTransmitter.Digital;
            this.voxThresholdAdjustmentField = 0;
            this.transmitModeField = MixedModeConventionalChannelTransmitMode.Both;
            this.transmitWithoutPLField = MixedModeConventionalChannelTransmitWithoutPL.Yes;
            this.pageDeemphasisField = MixedModeConventionalChannelPageDeemphasis.Yes;
            this.transmitModeDefaultField = MixedModeConventionalChannelTransmitModeDefault.DigitalClear;
            this.tonePreTimeDelayField = 400;
            this.impedanceField = MixedModeConventionalChannelImpedance.Item600Ohms;
            this.twoWireTxRxorFourWireTxImpedField = MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped.Item600;
            this.objectIdField = ((ulong)(1));
        }
        
        /// <remarks/>
        public int channelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelInterfaceType interfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelV24ClockSource v24ClockSource {
            get {
                return this.v24ClockSourceField;
            }
            set {
                this.v24ClockSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string channelAddress {
            get {
                return this.channelAddressField;
            }
            set {
                this.channelAddressField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelMethodToKeyTheTransmitter methodToKeyTheTransmitter {
            get {
                return this.methodToKeyTheTransmitterField;
            }
            set {
                this.methodToKeyTheTransmitterField = value;
            }
        }
        
        /// <remarks/>
        public int voxThresholdAdjustment {
            get {
                return this.voxThresholdAdjustmentField;
            }
            set {
                this.voxThresholdAdjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(MixedModeConventionalChannelTransmitMode.Both)]
        public MixedModeConventionalChannelTransmitMode transmitMode {
            get {
                return this.transmitModeField;
            }
            set {
                this.transmitModeField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelTransmitWithoutPL transmitWithoutPL {
            get {
                return this.transmitWithoutPLField;
            }
            set {
                this.transmitWithoutPLField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelPageDeemphasis pageDeemphasis {
            get {
                return this.pageDeemphasisField;
            }
            set {
                this.pageDeemphasisField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelTransmitModeDefault transmitModeDefault {
            get {
                return this.transmitModeDefaultField;
            }
            set {
                this.transmitModeDefaultField = value;
            }
        }
        
        /// <remarks/>
        public int tonePreTimeDelay {
            get {
                return this.tonePreTimeDelayField;
            }
            set {
                this.tonePreTimeDelayField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelImpedance impedance {
            get {
                return this.impedanceField;
            }
            set {
                this.impedanceField = value;
            }
        }
        
        /// <remarks/>
        public MixedModeConventionalChannelTwoWireTxRxorFourWireTxImped twoWireTxRxorFourWireTxImped {
            get {
                return this.twoWireTxRxorFourWireTxImpedField;
            }
            set {
                this.twoWireTxRxorFourWireTxImpedField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(ulong), "1")]
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        public DigitalCapableConventionalChannelType digitalcapableconventionalchannel {
            get {
                return this.digitalcapableconventionalchannelField;
            }
            set {
                this.digitalcapableconventionalchannelField = value;
            }
        }
        
        /// <remarks/>
        public ConventionalChannelType conventionalchannel {
            get {
                return this.conventionalchannelField;
            }
            set {
                this.conventionalchannelField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters {
            get {
                return this.commonconvchananaloginterfaceparametersField;
            }
            set {
                this.commonconvchananaloginterfaceparametersField = value;
            }
        }
        
        /// <remarks/>
        public CommonConvChanSignalingParametersType commonconvchansignalingparameters {
            get {
                return this.commonconvchansignalingparametersField;
            }
            set {
                this.commonconvchansignalingparametersField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalsiteRefUri {
            get {
                return this.conventionalsiteRefUriField;
            }
            set {
                this.conventionalsiteRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalchannelgroupRefUri {
            get {
                return this.conventionalchannelgroupRefUriField;
            }
            set {
                this.conventionalchannelgroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mainaltchannelRefUri {
            get {
                return this.mainaltchannelRefUriField;
            }
            set {
                this.mainaltchannelRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("mmfrequency", IsNullable=false)]
        public FrequencyType[] mmfrequencyList {
            get {
                return this.mmfrequencyListField;
            }
            set {
                this.mmfrequencyListField = value;
            }
        }
        
        /// <remarks/>
        public string conventionalchanneltalkgroupRefUri {
            get {
                return this.conventionalchanneltalkgroupRefUriField;
            }
            set {
                this.conventionalchanneltalkgroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defaultckrRefUri {
            get {
                return this.defaultckrRefUriField;
            }
            set {
                this.defaultckrRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ckrlistRefUri", IsNullable=false)]
        public string[] ckrlistList {
            get {
                return this.ckrlistListField;
            }
            set {
                this.ckrlistListField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall1RefUri {
            get {
                return this.quickcall1RefUriField;
            }
            set {
                this.quickcall1RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2bRefUri {
            get {
                return this.quickcall2bRefUriField;
            }
            set {
                this.quickcall2bRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2cRefUri {
            get {
                return this.quickcall2cRefUriField;
            }
            set {
                this.quickcall2cRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2dRefUri {
            get {
                return this.quickcall2dRefUriField;
            }
            set {
                this.quickcall2dRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string quickcall2eRefUri {
            get {
                return this.quickcall2eRefUriField;
            }
            set {
                this.quickcall2eRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string dtmftouchcodeRefUri {
            get {
                return this.dtmftouchcodeRefUriField;
            }
            set {
                this.dtmftouchcodeRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string knoxtouchcodeRefUri {
            get {
                return this.knoxtouchcodeRefUriField;
            }
            set {
                this.knoxtouchcodeRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string singletone05RefUri {
            get {
                return this.singletone05RefUriField;
            }
            set {
                this.singletone05RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string singletone15RefUri {
            get {
                return this.singletone15RefUriField;
            }
            set {
                this.singletone15RefUriField = value;
            }
        }
        
        /// <remarks/>
        public string pritatro56toneRefUri {
            get {
                return this.pritatro56toneRefUriField;
            }
            set {
                this.pritatro56toneRefUriField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MixedModeConventionalChannelList {
        
        private MixedModeConventionalChannel[] mixedModeConventionalChannelField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MixedModeConventionalChannel")]
        public MixedModeConventionalChannel[] MixedModeConventionalChannel {
            get {
                return this.mixedModeConventionalChannelField;
            }
            set {
                this.mixedModeConventionalChannelField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class deletedMixedModeConventionalChannelList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MultiGroup {
        
        private MultiGroupInterruptOrWaitMode interruptOrWaitModeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private GroupType groupField;
        
        private string securitygroupRefUriField;
        
        private string consolegroupcapabilityprofileRefUriField;
        
        private string groupcapabilityprofileRefUriField;
        
        private string groupsiteaccessprofileRefUriField;
        
        private string[] talkgroupListField;
        
        public MultiGroup() {
            this.interruptOrWaitModeField = MultiGroupInterruptOrWaitMode.Wait;
        }
        
        /// <remarks/>
        public MultiGroupInterruptOrWaitMode interruptOrWaitMode {
            get {
                return this.interruptOrWaitModeField;
            }
            set {
                this.interruptOrWaitModeField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public GroupType group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string consolegroupcapabilityprofileRefUri {
            get {
                return this.consolegroupcapabilityprofileRefUriField;
            }
            set {
                this.consolegroupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string groupcapabilityprofileRefUri {
            get {
                return this.groupcapabilityprofileRefUriField;
            }
            set {
                this.groupcapabilityprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        public string groupsiteaccessprofileRefUri {
            get {
                return this.groupsiteaccessprofileRefUriField;
            }
            set {
                this.groupsiteaccessprofileRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("talkgroupRefUri", IsNullable=false)]
        public string[] talkgroupList {
            get {
                return this.talkgroupListField;
            }
            set {
                this.talkgroupListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MultiGroupList {
        
        private MultiGroup[] multiGroupField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MultiGroup")]
        public MultiGroup[] MultiGroup {
            get {
                return this.multiGroupField;
            }
            set {
                this.multiGroupField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class deletedMultiGroupList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Page {
        
        private int pageIdField;
        
        private string pageAliasField;
        
        private string pagingCodeField;
        
        private PagePagingFormatType pagingFormatTypeField;
        
        private PageResourceType resourceTypeField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string frequencyRefUriField;
        
        private string subscribergrpRefUriField;
        
        private string consoleprivatecallresourceRefUriField;
        
        public Page() {
            this.pagingFormatTypeField = PagePagingFormatType.QuickCallI;
            this.resourceTypeField = PageResourceType.UseConsoleSelectedResource;
        }
        
        /// <remarks/>
        public int pageId {
            get {
                return this.pageIdField;
            }
            set {
                this.pageIdField = value;
            }
        }
        
        /// <remarks/>
        public string pageAlias {
            get {
                return this.pageAliasField;
            }
            set {
                this.pageAliasField = value;
            }
        }
        
        /// <remarks/>
        public string pagingCode {
            get {
                return this.pagingCodeField;
            }
            set {
                this.pagingCodeField = value;
            }
        }
        
        /// <remarks/>
        public PagePagingFormatType pagingFormatType {
            get {
                return this.pagingFormatTypeField;
            }
            set {
                this.pagingFormatTypeField = value;
            }
        }
        
        /// <remarks/>
        public PageResourceType resourceType {
            get {
                return this.resourceTypeField;
            }
            set {
                this.resourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string frequencyRefUri {
            get {
                return this.frequencyRefUriField;
            }
            set {
                this.frequencyRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string subscribergrpRefUri {
            get {
                return this.subscribergrpRefUriField;
            }
            set {
                this.subscribergrpRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string consoleprivatecallresourceRefUri {
            get {
                return this.consoleprivatecallresourceRefUriField;
            }
            set {
                this.consoleprivatecallresourceRefUriField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PageList {
        
        private Page[] pageField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Page")]
        public Page[] Page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class deletedPageList {
        
        private string[] uriField;
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        /// <remarks/>
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PageGroup {
        
        private int pageGroupIdField;
        
        private string pageGroupAliasField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private PagesInPageGroupType[] pagesinpagegroupListField;
        
        /// <remarks/>
        public int pageGroupId {
            get {
                return this.pageGroupIdField;
            }
            set {
                this.pageGroupIdField = value;
            }
        }
        
        /// <remarks/>
        public string pageGroupAlias {
            get {
                return this.pageGroupAliasField;
            }
            set {
                this.pageGroupAliasField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public ulong objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectIdSpecified {
            get {
                return this.objectIdFieldSpecified;
            }
            set {
                this.objectIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string securitygroupRefUri {
            get {
                return this.securitygroupRefUriField;
            }
            set {
                this.securitygroupRefUriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("pagesinpagegroup", IsNullable=false)]
        public PagesInPageGroupType[] pagesinpagegroupList {
            get {
                return this.pagesinpagegroupListField;
            }
            set {
                this.pagesinpagegroupListField = value;
            }
        }
    }
}
