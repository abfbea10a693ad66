namespace astro25.ralromex.com.v0100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class DispatchApplicationType {
        
        private DispatchApplicationTypeAcousticAndRfCrossMuteScope acousticAndRfCrossMuteScopeField;
        
        private DispatchApplicationTypeOutboundAgcType outboundAgcTypeField;
        
        private int outboundAudioLevelField;
        
        public DispatchApplicationType() {
            this.acousticAndRfCrossMuteScopeField = DispatchApplicationTypeAcousticAndRfCrossMuteScope.Speakers;
            this.outboundAgcTypeField = DispatchApplicationTypeOutboundAgcType.DLM;
            this.outboundAudioLevelField = -26;
        }
        
        /// <remarks/>
        public DispatchApplicationTypeAcousticAndRfCrossMuteScope acousticAndRfCrossMuteScope {
            get {
                return this.acousticAndRfCrossMuteScopeField;
            }
            set {
                this.acousticAndRfCrossMuteScopeField = value;
            }
        }
        
        /// <remarks/>
        public DispatchApplicationTypeOutboundAgcType outboundAgcType {
            get {
                return this.outboundAgcTypeField;
            }
            set {
                this.outboundAgcTypeField = value;
            }
        }
        
        /// <remarks/>
        public int outboundAudioLevel {
            get {
                return this.outboundAudioLevelField;
            }
            set {
                this.outboundAudioLevelField = value;
            }
        }
    }
}
