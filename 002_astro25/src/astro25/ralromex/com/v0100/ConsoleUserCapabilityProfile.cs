namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class ConsoleUserCapabilityProfile {
        
        private int profileIdField;
        
        private string profileAliasField;
        
        private ConsoleUserCapabilityProfileRouteTonesToHeadset routeTonesToHeadsetField;
        
        private int channelMarkerRepeatIntervalField;
        
        private double alertToneTalkExtendTimeField;
        
        private ConsoleUserCapabilityProfileMonitorOn monitorOnField;
        
        private ConsoleUserCapabilityProfileDisplayRxCallAlert displayRxCallAlertField;
        
        private ConsoleUserCapabilityProfileAllowTxCallAlert allowTxCallAlertField;
        
        private ConsoleUserCapabilityProfileSidetoneEnabled sidetoneEnabledField;
        
        private ConsoleUserCapabilityProfileConsoleTelephonyCapable consoleTelephonyCapableField;
        
        private int patchIdleDelayField;
        
        private int numberPatchGroupsField;
        
        private int numberMultiSelectGroupsField;
        
        private int numberAPBTransmitsField;
        
        private ConsoleUserCapabilityProfileAliasSource aliasSourceField;
        
        private string camServerFqdnField;
        
        private ConsoleUserCapabilityProfileEnablePrivatePatch enablePrivatePatchField;
        
        private ConsoleUserCapabilityProfilePagingCapability pagingCapabilityField;
        
        private double pagingTalkExtendTimeField;
        
        private ConsoleUserCapabilityProfileExternalPagingCapability externalPagingCapabilityField;
        
        private ConsoleUserCapabilityProfileAllMuteCapability allMuteCapabilityField;
        
        private int allMuteTimeoutField;
        
        private int allMuteLevelField;
        
        private ConsoleUserCapabilityProfileMomentaryOverride momentaryOverrideField;
        
        private ConsoleUserCapabilityProfileMomentaryOverrideAutoKey momentaryOverrideAutoKeyField;
        
        private string timestampField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private ConsoleCapabilityProfileType consolecapabilityprofileField;
        
        private string securitygroupRefUriField;
        
        private string[] consolealerttoneListField;
        
        private string[] ckrlistListField;
        
        public ConsoleUserCapabilityProfile() {
            this.routeTonesToHeadsetField = ConsoleUserCapabilityProfileRouteTonesToHeadset.No;
            this.channelMarkerRepeatIntervalField = 10;
            this.alertToneTalkExtendTimeField = 1.2D;
            this.monitorOnField = ConsoleUserCapabilityProfileMonitorOn.Yes;
            this.displayRxCallAlertField = ConsoleUserCapabilityProfileDisplayRxCallAlert.Yes;
            this.allowTxCallAlertField = ConsoleUserCapabilityProfileAllowTxCallAlert.Yes;
            this.sidetoneEnabledField = ConsoleUserCapabilityProfileSidetoneEnabled.No;
            this.consoleTelephonyCapableField = ConsoleUserCapabilityProfileConsoleTelephonyCapable.No;
            this.patchIdleDelayField = 30;
            this.numberPatchGroupsField = 0;
            this.numberMultiSelectGroupsField = 0;
            this.numberAPBTransmitsField = 0;
            this.aliasSourceField = ConsoleUserCapabilityProfileAliasSource.UserConfigurationManager;
            this.enablePrivatePatchField = ConsoleUserCapabilityProfileEnablePrivatePatch.Yes;
            this.pagingCapabilityField = ConsoleUserCapabilityProfilePagingCapability.Simultaneous;
            this.pagingTalkExtendTimeField = 1.2D;
            this.externalPagingCapabilityField = ConsoleUserCapabilityProfileExternalPagingCapability.No;
            this.allMuteCapabilityField = ConsoleUserCapabilityProfileAllMuteCapability.Yes;
            this.allMuteTimeoutField = 30;
            this.allMuteLevelField = 42;
            this.momentaryOverrideField = ConsoleUserCapabilityProfileMomentaryOverride.No;
            this.momentaryOverrideAutoKeyField = ConsoleUserCapabilityProfileMomentaryOverrideAutoKey.No;
        }
        
        /// <remarks/>
        public int profileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
            }
        }
        
        /// <remarks/>
        public string profileAlias {
            get {
                return this.profileAliasField;
            }
            set {
                this.profileAliasField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileRouteTonesToHeadset routeTonesToHeadset {
            get {
                return this.routeTonesToHeadsetField;
            }
            set {
                this.routeTonesToHeadsetField = value;
            }
        }
        
        /// <remarks/>
        public int channelMarkerRepeatInterval {
            get {
                return this.channelMarkerRepeatIntervalField;
            }
            set {
                this.channelMarkerRepeatIntervalField = value;
            }
        }
        
        /// <remarks/>
        public double alertToneTalkExtendTime {
            get {
                return this.alertToneTalkExtendTimeField;
            }
            set {
                this.alertToneTalkExtendTimeField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileMonitorOn monitorOn {
            get {
                return this.monitorOnField;
            }
            set {
                this.monitorOnField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileDisplayRxCallAlert displayRxCallAlert {
            get {
                return this.displayRxCallAlertField;
            }
            set {
                this.displayRxCallAlertField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileAllowTxCallAlert allowTxCallAlert {
            get {
                return this.allowTxCallAlertField;
            }
            set {
                this.allowTxCallAlertField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileSidetoneEnabled sidetoneEnabled {
            get {
                return this.sidetoneEnabledField;
            }
            set {
                this.sidetoneEnabledField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileConsoleTelephonyCapable consoleTelephonyCapable {
            get {
                return this.consoleTelephonyCapableField;
            }
            set {
                this.consoleTelephonyCapableField = value;
            }
        }
        
        /// <remarks/>
        public int patchIdleDelay {
            get {
                return this.patchIdleDelayField;
            }
            set {
                this.patchIdleDelayField = value;
            }
        }
        
        /// <remarks/>
        public int numberPatchGroups {
            get {
                return this.numberPatchGroupsField;
            }
            set {
                this.numberPatchGroupsField = value;
            }
        }
        
        /// <remarks/>
        public int numberMultiSelectGroups {
            get {
                return this.numberMultiSelectGroupsField;
            }
            set {
                this.numberMultiSelectGroupsField = value;
            }
        }
        
        /// <remarks/>
        public int numberAPBTransmits {
            get {
                return this.numberAPBTransmitsField;
            }
            set {
                this.numberAPBTransmitsField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileAliasSource aliasSource {
            get {
                return this.aliasSourceField;
            }
            set {
                this.aliasSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string camServerFqdn {
            get {
                return this.camServerFqdnField;
            }
            set {
                this.camServerFqdnField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileEnablePrivatePatch enablePrivatePatch {
            get {
                return this.enablePrivatePatchField;
            }
            set {
                this.enablePrivatePatchField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfilePagingCapability pagingCapability {
            get {
                return this.pagingCapabilityField;
            }
            set {
                this.pagingCapabilityField = value;
            }
        }
        
        /// <remarks/>
        public double pagingTalkExtendTime {
            get {
                return this.pagingTalkExtendTimeField;
            }
            set {
                this.pagingTalkExtendTimeField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileExternalPagingCapability externalPagingCapability {
            get {
                return this.externalPagingCapabilityField;
            }
            set {
                this.externalPagingCapabilityField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileAllMuteCapability allMuteCapability {
            get {
                return this.allMuteCapabilityField;
            }
            set {
                this.allMuteCapabilityField = value;
            }
        }
        
        /// <remarks/>
        public int allMuteTimeout {
            get {
                return this.allMuteTimeoutField;
            }
            set {
                this.allMuteTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int allMuteLevel {
            get {
                return this.allMuteLevelField;
            }
            set {
                this.allMuteLevelField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileMomentaryOverride momentaryOverride {
            get {
                return this.momentaryOverrideField;
            }
            set {
                this.momentaryOverrideField = value;
            }
        }
        
        /// <remarks/>
        public ConsoleUserCapabilityProfileMomentaryOverrideAutoKey momentaryOverrideAutoKey {
            get {
                return this.momentaryOverrideAutoKeyField;
            }
            set {
                this.momentaryOverrideAutoKeyField = value;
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
        public ConsoleCapabilityProfileType consolecapabilityprofile {
            get {
                return this.consolecapabilityprofileField;
            }
            set {
                this.consolecapabilityprofileField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("consolealerttoneRefUri", IsNullable=false)]
        public string[] consolealerttoneList {
            get {
                return this.consolealerttoneListField;
            }
            set {
                this.consolealerttoneListField = value;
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
    }
}
