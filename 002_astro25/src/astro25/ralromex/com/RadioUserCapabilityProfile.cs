namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RadioUserCapabilityProfile {
        
        private RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled affiliationInactivityTimeoutEnabledField;
        
        private string aliasField;
        
        private RadioUserCapabilityProfileCallAlertCapable callAlertCapableField;
        
        private int capabilityProfileIdField;
        
        private RadioUserCapabilityProfileDispatchCapable dispatchCapableField;
        
        private int dispatchPrivCallPriorityLevelField;
        
        private RadioUserCapabilityProfileMultigroupCallCapable multigroupCallCapableField;
        
        private RadioUserCapabilityProfileMultigroupEmergencyCallCapable multigroupEmergencyCallCapableField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private RadioUserCapabilityProfilePrivateCallCapable privateCallCapableField;
        
        private string securitygroupRefUriField;
        
        private string statussetRefUriField;
        
        private string timestampField;
        
        private string usergroupRefUriField;

        public RadioUserCapabilityProfile()
        {
            this.affiliationInactivityTimeoutEnabled = RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled.Yes;
            this.callAlertCapable = RadioUserCapabilityProfileCallAlertCapable.Yes;
            this.dispatchCapable = RadioUserCapabilityProfileDispatchCapable.Yes;
            this.dispatchPrivCallPriorityLevel = 10;
            this.multigroupCallCapable = RadioUserCapabilityProfileMultigroupCallCapable.No;
            this.multigroupEmergencyCallCapable = RadioUserCapabilityProfileMultigroupEmergencyCallCapable.No;
            this.privateCallCapable = RadioUserCapabilityProfilePrivateCallCapable.Yes;
        }

        [System.ComponentModel.DefaultValueAttribute(RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled.Yes)]
        public RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled affiliationInactivityTimeoutEnabled {
            get {
                return this.affiliationInactivityTimeoutEnabledField;
            }
            set {
                this.affiliationInactivityTimeoutEnabledField = value;
            }
        }

        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(RadioUserCapabilityProfileCallAlertCapable.Yes)]
        public RadioUserCapabilityProfileCallAlertCapable callAlertCapable {
            get {
                return this.callAlertCapableField;
            }
            set {
                this.callAlertCapableField = value;
            }
        }

        public int capabilityProfileId {
            get {
                return this.capabilityProfileIdField;
            }
            set {
                this.capabilityProfileIdField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(RadioUserCapabilityProfileDispatchCapable.Yes)]
        public RadioUserCapabilityProfileDispatchCapable dispatchCapable {
            get {
                return this.dispatchCapableField;
            }
            set {
                this.dispatchCapableField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(10)]
        public int dispatchPrivCallPriorityLevel {
            get {
                return this.dispatchPrivCallPriorityLevelField;
            }
            set {
                this.dispatchPrivCallPriorityLevelField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(RadioUserCapabilityProfileMultigroupCallCapable.No)]
        public RadioUserCapabilityProfileMultigroupCallCapable multigroupCallCapable {
            get {
                return this.multigroupCallCapableField;
            }
            set {
                this.multigroupCallCapableField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(RadioUserCapabilityProfileMultigroupEmergencyCallCapable.No)]
        public RadioUserCapabilityProfileMultigroupEmergencyCallCapable multigroupEmergencyCallCapable {
            get {
                return this.multigroupEmergencyCallCapableField;
            }
            set {
                this.multigroupEmergencyCallCapableField = value;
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

        [System.ComponentModel.DefaultValueAttribute(RadioUserCapabilityProfilePrivateCallCapable.Yes)]
        public RadioUserCapabilityProfilePrivateCallCapable privateCallCapable {
            get {
                return this.privateCallCapableField;
            }
            set {
                this.privateCallCapableField = value;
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

        public string statussetRefUri {
            get {
                return this.statussetRefUriField;
            }
            set {
                this.statussetRefUriField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string usergroupRefUri {
            get {
                return this.usergroupRefUriField;
            }
            set {
                this.usergroupRefUriField = value;
            }
        }
    }
}
