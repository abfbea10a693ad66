namespace astro25.ralromex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedPagingFormatList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedPagingFormatList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedRadioUserCapabilityProfileList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedRadioUserCapabilityProfileList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedZoneList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedZoneList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedRfCrossBusyCrossMuteList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedRfCrossBusyCrossMuteList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedStatusSetList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedStatusSetList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedSecurityGroupList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedSecurityGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedTrunkingSystemList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedTrunkingSystemList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedTalkgroupList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedTalkgroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedSubscriberModulationMapList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedSubscriberModulationMapList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedPageList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedPageList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedPageGroupList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedPageGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedRfTrunkingSiteList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedRfTrunkingSiteList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedVpmAISList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedVpmAISList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedVpmDispatchConsoleList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedVpmDispatchConsoleList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedUserGroupList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedUserGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedPagingToneGroupList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedPagingToneGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedMultiGroupList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedMultiGroupList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute("deletedMixedModeConventionalChannelList", Namespace="pmi/xsd", IsNullable=false)]
    public class deletedMixedModeConventionalChannelList {
        
        private ulong nextOidField;
        
        private bool nextOidFieldSpecified;
        
        private string[] uriField;
        
        public ulong nextOid {
            get {
                return this.nextOidField;
            }
            set {
                this.nextOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextOidSpecified {
            get {
                return this.nextOidFieldSpecified;
            }
            set {
                this.nextOidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uri")]
        public string[] uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class DigitalCapableConventionalChannelType {
        
        private DigitalCapableConventionalChannelTypeAutoKey autoKeyField;
        
        private DigitalCapableConventionalChannelTypeBaseType baseTypeField;
        
        private DigitalCapableConventionalChannelTypeDataCapable dataCapableField;
        
        private int dataControlStationPacingIntervalField;
        
        private DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode dataConventionalChannelDataModeField;
        
        private DigitalCapableConventionalChannelTypeDataVoiceRepeat dataVoiceRepeatField;
        
        private DigitalCapableConventionalChannelTypeDataVoteScan dataVoteScanField;
        
        private DigitalCapableConventionalChannelTypeFastUnmute fastUnmuteField;
        
        private int frequencySelectField;
        
        private DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall ignoreMobileToMobileCallField;
        
        private DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall inboundVoiceSelectiveCallField;
        
        private DigitalCapableConventionalChannelTypeNodeType nodeTypeField;
        
        private DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall outboundVoiceSelectiveCallField;
        
        private DigitalCapableConventionalChannelTypeRepeatOnOff repeatOnOffField;
        
        private DigitalCapableConventionalChannelTypeSecureKeyIn secureKeyInField;
        
        public DigitalCapableConventionalChannelType() {
            this.autoKey = DigitalCapableConventionalChannelTypeAutoKey.No;
            this.baseType = DigitalCapableConventionalChannelTypeBaseType.T1Standard;
            this.dataCapable = DigitalCapableConventionalChannelTypeDataCapable.False;
            this.dataControlStationPacingInterval = 0;
            this.dataConventionalChannelDataMode = DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode.ASTRO25Normal;
            this.dataVoiceRepeat = DigitalCapableConventionalChannelTypeDataVoiceRepeat.Disable;
            this.dataVoteScan = DigitalCapableConventionalChannelTypeDataVoteScan.Disable;
            this.fastUnmute = DigitalCapableConventionalChannelTypeFastUnmute.No;
            this.ignoreMobileToMobileCall = DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall.No;
            this.inboundVoiceSelectiveCall = DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall.No;
            this.nodeType = DigitalCapableConventionalChannelTypeNodeType.T1R1;
            this.outboundVoiceSelectiveCall = DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall.No;
            this.repeatOnOff = DigitalCapableConventionalChannelTypeRepeatOnOff.No;
            this.secureKeyIn = DigitalCapableConventionalChannelTypeSecureKeyIn.No;
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeAutoKey.No)]
        public DigitalCapableConventionalChannelTypeAutoKey autoKey {
            get {
                return this.autoKeyField;
            }
            set {
                this.autoKeyField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeBaseType.T1Standard)]
        public DigitalCapableConventionalChannelTypeBaseType baseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeDataCapable.False)]
        public DigitalCapableConventionalChannelTypeDataCapable dataCapable {
            get {
                return this.dataCapableField;
            }
            set {
                this.dataCapableField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(((int)(0)))]
        public int dataControlStationPacingInterval {
            get {
                return this.dataControlStationPacingIntervalField;
            }
            set {
                this.dataControlStationPacingIntervalField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode.ASTRO25Normal)]
        public DigitalCapableConventionalChannelTypeDataConventionalChannelDataMode dataConventionalChannelDataMode {
            get {
                return this.dataConventionalChannelDataModeField;
            }
            set {
                this.dataConventionalChannelDataModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeDataVoiceRepeat.Disable)]
        public DigitalCapableConventionalChannelTypeDataVoiceRepeat dataVoiceRepeat {
            get {
                return this.dataVoiceRepeatField;
            }
            set {
                this.dataVoiceRepeatField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeDataVoteScan.Disable)]
        public DigitalCapableConventionalChannelTypeDataVoteScan dataVoteScan {
            get {
                return this.dataVoteScanField;
            }
            set {
                this.dataVoteScanField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeFastUnmute.No)]
        public DigitalCapableConventionalChannelTypeFastUnmute fastUnmute {
            get {
                return this.fastUnmuteField;
            }
            set {
                this.fastUnmuteField = value;
            }
        }
        
        public int frequencySelect {
            get {
                return this.frequencySelectField;
            }
            set {
                this.frequencySelectField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall.No)]
        public DigitalCapableConventionalChannelTypeIgnoreMobileToMobileCall ignoreMobileToMobileCall {
            get {
                return this.ignoreMobileToMobileCallField;
            }
            set {
                this.ignoreMobileToMobileCallField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall.No)]
        public DigitalCapableConventionalChannelTypeInboundVoiceSelectiveCall inboundVoiceSelectiveCall {
            get {
                return this.inboundVoiceSelectiveCallField;
            }
            set {
                this.inboundVoiceSelectiveCallField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeNodeType.T1R1)]
        public DigitalCapableConventionalChannelTypeNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall.No)]
        public DigitalCapableConventionalChannelTypeOutboundVoiceSelectiveCall outboundVoiceSelectiveCall {
            get {
                return this.outboundVoiceSelectiveCallField;
            }
            set {
                this.outboundVoiceSelectiveCallField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeRepeatOnOff.No)]
        public DigitalCapableConventionalChannelTypeRepeatOnOff repeatOnOff {
            get {
                return this.repeatOnOffField;
            }
            set {
                this.repeatOnOffField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(DigitalCapableConventionalChannelTypeSecureKeyIn.No)]
        public DigitalCapableConventionalChannelTypeSecureKeyIn secureKeyIn {
            get {
                return this.secureKeyInField;
            }
            set {
                this.secureKeyInField = value;
            }
        }
    }
}
