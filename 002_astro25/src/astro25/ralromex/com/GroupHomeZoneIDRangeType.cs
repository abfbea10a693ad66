namespace astro25.ralromex.com {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class GroupHomeZoneIDRangeType {
        
        private int endIdField;
        
        private GroupHomeZoneIDRangeTypeIdType idTypeField;
        
        private ulong objectIdField;
        
        private bool objectIdFieldSpecified;
        
        private int startIdField;
        
        private string zoneRefUriField;

        public GroupHomeZoneIDRangeType() {
            this.idType = GroupHomeZoneIDRangeTypeIdType.HomeRange;
        }
        
        /// <remarks/>
        public int endId {
            get {
                return this.endIdField;
            }
            set {
                this.endIdField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(GroupHomeZoneIDRangeTypeIdType.HomeRange)]
        public GroupHomeZoneIDRangeTypeIdType idType {
            get {
                return this.idTypeField;
            }
            set {
                this.idTypeField = value;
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
        public int startId {
            get {
                return this.startIdField;
            }
            set {
                this.startIdField = value;
            }
        }
        
        /// <remarks/>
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
