namespace astro25.ralromex.com.v0200 {
        using System.Xml.Serialization;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
        public partial class ConsoleUserCapabilityProfile {
            private int profileIdField;

            private string profileAliasField;

            private string routeTonesToHeadsetField;

            private int channelMarkerRepeatIntervalField;

            private double alertToneTalkExtendTimeField;

            private string monitorOnField;

            private string displayRxCallAlertField;

            private string allowTxCallAlertField;

            private string sidetoneEnabledField;

            private string consoleTelephonyCapableField;

            private int patchIdleDelayField;

            private int duplexPatchDropoutDelayField;

            private int numberPatchGroupsField;

            private int numberMultiSelectGroupsField;

            private int numberAPBTransmitsField;

            private string aliasSourceField;

            private string camServerFqdnField;

            private string enablePrivatePatchField;

            private string pagingCapabilityField;

            private double pagingTalkExtendTimeField;

            private string externalPagingCapabilityField;

            private string allMuteCapabilityField;

            private int allMuteTimeoutField;

            private int allMuteLevelField;

            private string momentaryOverrideField;

            private string momentaryOverrideAutoKeyField;

            private string timestampField;

            private ulong objectIdField;

            private bool objectIdFieldSpecified;

            private ConsoleCapabilityProfileType consolecapabilityprofileField;

            private string securitygroupRefUriField;

            private string[] ckrlistListField;

            public ConsoleUserCapabilityProfile() {
                this.routeTonesToHeadsetField = "No";
                this.channelMarkerRepeatIntervalField = 10;
                this.alertToneTalkExtendTimeField = 1.2D;
                this.monitorOnField = "Yes";
                this.displayRxCallAlertField = "Yes";
                this.allowTxCallAlertField = "Yes";
                this.sidetoneEnabledField = "No";
                this.consoleTelephonyCapableField = "No";
                this.patchIdleDelayField = 30;
                this.duplexPatchDropoutDelayField = 5;
                this.numberPatchGroupsField = 0;
                this.numberMultiSelectGroupsField = 0;
                this.numberAPBTransmitsField = 0;
                this.aliasSourceField = "User Configuration Manager";
                this.enablePrivatePatchField = "Yes";
                this.pagingCapabilityField = "Simultaneous";
                this.pagingTalkExtendTimeField = 1.2D;
                this.externalPagingCapabilityField = "No";
                this.allMuteCapabilityField = "Yes";
                this.allMuteTimeoutField = 30;
                this.allMuteLevelField = 42;
                this.momentaryOverrideField = "No";
                this.momentaryOverrideAutoKeyField = "No";
            }

            public int profileId {
                get {
                    return this.profileIdField;
                }
                set {
                    this.profileIdField = value;
                }
            }

            public string profileAlias {
                get {
                    return this.profileAliasField;
                }
                set {
                    this.profileAliasField = value;
                }
            }

            public string routeTonesToHeadset {
                get {
                    return this.routeTonesToHeadsetField;
                }
                set {
                    this.routeTonesToHeadsetField = value;
                }
            }

            public int channelMarkerRepeatInterval {
                get {
                    return this.channelMarkerRepeatIntervalField;
                }
                set {
                    this.channelMarkerRepeatIntervalField = value;
                }
            }

            public double alertToneTalkExtendTime {
                get {
                    return this.alertToneTalkExtendTimeField;
                }
                set {
                    this.alertToneTalkExtendTimeField = value;
                }
            }

            public string monitorOn {
                get {
                    return this.monitorOnField;
                }
                set {
                    this.monitorOnField = value;
                }
            }

            public string displayRxCallAlert {
                get {
                    return this.displayRxCallAlertField;
                }
                set {
                    this.displayRxCallAlertField = value;
                }
            }

            public string allowTxCallAlert {
                get {
                    return this.allowTxCallAlertField;
                }
                set {
                    this.allowTxCallAlertField = value;
                }
            }

            public string sidetoneEnabled {
                get {
                    return this.sidetoneEnabledField;
                }
                set {
                    this.sidetoneEnabledField = value;
                }
            }

            public string consoleTelephonyCapable {
                get {
                    return this.consoleTelephonyCapableField;
                }
                set {
                    this.consoleTelephonyCapableField = value;
                }
            }

            public int patchIdleDelay {
                get {
                    return this.patchIdleDelayField;
                }
                set {
                    this.patchIdleDelayField = value;
                }
            }

            public int duplexPatchDropoutDelay {
                get {
                    return this.duplexPatchDropoutDelayField;
                }
                set {
                    this.duplexPatchDropoutDelayField = value;
                }
            }

            public int numberPatchGroups {
                get {
                    return this.numberPatchGroupsField;
                }
                set {
                    this.numberPatchGroupsField = value;
                }
            }

            public int numberMultiSelectGroups {
                get {
                    return this.numberMultiSelectGroupsField;
                }
                set {
                    this.numberMultiSelectGroupsField = value;
                }
            }

            public int numberAPBTransmits {
                get {
                    return this.numberAPBTransmitsField;
                }
                set {
                    this.numberAPBTransmitsField = value;
                }
            }

            public string aliasSource {
                get {
                    return this.aliasSourceField;
                }
                set {
                    this.aliasSourceField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public string camServerFqdn {
                get {
                    return this.camServerFqdnField;
                }
                set {
                    this.camServerFqdnField = value;
                }
            }

            public string enablePrivatePatch {
                get {
                    return this.enablePrivatePatchField;
                }
                set {
                    this.enablePrivatePatchField = value;
                }
            }

            public string pagingCapability {
                get {
                    return this.pagingCapabilityField;
                }
                set {
                    this.pagingCapabilityField = value;
                }
            }

            public double pagingTalkExtendTime {
                get {
                    return this.pagingTalkExtendTimeField;
                }
                set {
                    this.pagingTalkExtendTimeField = value;
                }
            }

            public string externalPagingCapability {
                get {
                    return this.externalPagingCapabilityField;
                }
                set {
                    this.externalPagingCapabilityField = value;
                }
            }

            public string allMuteCapability {
                get {
                    return this.allMuteCapabilityField;
                }
                set {
                    this.allMuteCapabilityField = value;
                }
            }

            public int allMuteTimeout {
                get {
                    return this.allMuteTimeoutField;
                }
                set {
                    this.allMuteTimeoutField = value;
                }
            }

            public int allMuteLevel {
                get {
                    return this.allMuteLevelField;
                }
                set {
                    this.allMuteLevelField = value;
                }
            }

            public string momentaryOverride {
                get {
                    return this.momentaryOverrideField;
                }
                set {
                    this.momentaryOverrideField = value;
                }
            }

            public string momentaryOverrideAutoKey {
                get {
                    return this.momentaryOverrideAutoKeyField;
                }
                set {
                    this.momentaryOverrideAutoKeyField = value;
                }
            }

            public string timestamp {
                get {
                    return this.timestampField;
                }
                set {
                    this.timestampField = value;
                }
            }

            public ulong objectId {
                get {
                    return this.objectIdField;
                }
                set {
                    this.objectIdField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool objectIdSpecified {
                get {
                    return this.objectIdFieldSpecified;
                }
                set {
                    this.objectIdFieldSpecified = value;
                }
            }

            public ConsoleCapabilityProfileType consolecapabilityprofile {
                get {
                    return this.consolecapabilityprofileField;
                }
                set {
                    this.consolecapabilityprofileField = value;
                }
            }

            public string securitygroupRefUri {
                get {
                    return this.securitygroupRefUriField;
                }
                set {
                    this.securitygroupRefUriField = value;
                }
            }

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
