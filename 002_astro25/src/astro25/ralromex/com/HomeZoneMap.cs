namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
    public class HomeZoneMap {
        
        private GroupHomeZoneIDRangeType[] grouphomezoneidrangeListField;
        
        private IndividualHomeZoneIDRangeType[] individualhomezoneidrangeListField;
        
        private string mapAliasField;
        
        private int mapIdField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private string securitygroupRefUriField;
        
        private string timestampField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("grouphomezoneidrange")]
        public GroupHomeZoneIDRangeType[] grouphomezoneidrangeList {
            get {
                return this.grouphomezoneidrangeListField;
            }
            set {
                this.grouphomezoneidrangeListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("individualhomezoneidrange")]
        public IndividualHomeZoneIDRangeType[] individualhomezoneidrangeList {
            get {
                return this.individualhomezoneidrangeListField;
            }
            set {
                this.individualhomezoneidrangeListField = value;
            }
        }
        
        /// <remarks/>
        public string mapAlias {
            get {
                return this.mapAliasField;
            }
            set {
                this.mapAliasField = value;
            }
        }
        
        /// <remarks/>
        public int mapId {
            get {
                return this.mapIdField;
            }
            set {
                this.mapIdField = value;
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
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
}
