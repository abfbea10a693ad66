namespace astro25.ralromex.com
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RfTrunkingSite {
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private RemoteSiteType[] remotesiteListField;
        
        private string securitygroupRefUriField;
        
        private string siteAliasField;
        
        private int siteIdField;
        
        private RfTrunkingSiteSiteType siteTypeField;
        
        private string timestampField;
        
        private RfTrunkingSiteVoiceTransportType voiceTransportTypeField;
        
        private string zoneRefUriField;

        public RfTrunkingSite()
        {
            this.siteType = RfTrunkingSiteSiteType.RepeaterSite;
            this.voiceTransportType = RfTrunkingSiteVoiceTransportType.Ethernet;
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

        [System.Xml.Serialization.XmlArrayItemAttribute("remotesite", IsNullable=false)]
        public RemoteSiteType[] remotesiteList {
            get {
                return this.remotesiteListField;
            }
            set {
                this.remotesiteListField = value;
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

        public string siteAlias {
            get {
                return this.siteAliasField;
            }
            set {
                this.siteAliasField = value;
            }
        }

        public int siteId {
            get {
                return this.siteIdField;
            }
            set {
                this.siteIdField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(RfTrunkingSiteSiteType.RepeaterSite)]
        public RfTrunkingSiteSiteType siteType {
            get {
                return this.siteTypeField;
            }
            set {
                this.siteTypeField = value;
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

        [System.ComponentModel.DefaultValueAttribute(RfTrunkingSiteVoiceTransportType.Ethernet)]
        public RfTrunkingSiteVoiceTransportType voiceTransportType {
            get {
                return this.voiceTransportTypeField;
            }
            set {
                this.voiceTransportTypeField = value;
            }
        }

        public string zoneRefUri {
            get {
                return this.zoneRefUriField;
            }
            set {
                this.zoneRefUriField = value;
            }
        }
    }
}
