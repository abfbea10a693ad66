namespace astro25.ralromex.com.v0200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public partial class CommonConvChanSignalingParametersType {
        
        private string statusUpdateField;
        
        private string statusRequestField;
        
        private string messageUpdateField;
        
        private string radioCheckField;
        
        private string radioEnableDisableField;
        
        private string remoteMonitorField;
        
        private string inboundCallAlertField;
        
        private string outboundCallAlertField;
        
        private string inboundEmergencyField;
        
        private string emergencyRecognizeField;
        
        private string endEmergencyField;
        
        private string emergencyAlarmField;
        
        private int ackDelayTimerField;
        
        private int retryDelayTimerField;
        
        /// <remarks/>
        public CommonConvChanSignalingParametersType() {
            this.statusUpdateField = "No";
            this.statusRequestField = "No";
            this.messageUpdateField = "No";
            this.radioCheckField = "No";
            this.radioEnableDisableField = "No";
            this.remoteMonitorField = "No";
            this.inboundCallAlertField = "Yes";
            this.outboundCallAlertField = "Yes";
            this.inboundEmergencyField = "Yes";
            this.emergencyRecognizeField = "Yes";
            this.endEmergencyField = "Yes";
            this.emergencyAlarmField = "Yes";
            this.ackDelayTimerField = ((int)(0));
            this.retryDelayTimerField = ((int)(2));
        }
        
        /// <remarks/>
        public string statusUpdate {
            get {
                return this.statusUpdateField;
            }
            set {
                this.statusUpdateField = value;
            }
        }
        
        /// <remarks/>
        public string statusRequest {
            get {
                return this.statusRequestField;
            }
            set {
                this.statusRequestField = value;
            }
        }
        
        /// <remarks/>
        public string messageUpdate {
            get {
                return this.messageUpdateField;
            }
            set {
                this.messageUpdateField = value;
            }
        }
        
        /// <remarks/>
        public string radioCheck {
            get {
                return this.radioCheckField;
            }
            set {
                this.radioCheckField = value;
            }
        }
        
        /// <remarks/>
        public string radioEnableDisable {
            get {
                return this.radioEnableDisableField;
            }
            set {
                this.radioEnableDisableField = value;
            }
        }
        
        /// <remarks/>
        public string remoteMonitor {
            get {
                return this.remoteMonitorField;
            }
            set {
                this.remoteMonitorField = value;
            }
        }
        
        /// <remarks/>
        public string inboundCallAlert {
            get {
                return this.inboundCallAlertField;
            }
            set {
                this.inboundCallAlertField = value;
            }
        }
        
        /// <remarks/>
        public string outboundCallAlert {
            get {
                return this.outboundCallAlertField;
            }
            set {
                this.outboundCallAlertField = value;
            }
        }
        
        /// <remarks/>
        public string inboundEmergency {
            get {
                return this.inboundEmergencyField;
            }
            set {
                this.inboundEmergencyField = value;
            }
        }
        
        /// <remarks/>
        public string emergencyRecognize {
            get {
                return this.emergencyRecognizeField;
            }
            set {
                this.emergencyRecognizeField = value;
            }
        }
        
        /// <remarks/>
        public string endEmergency {
            get {
                return this.endEmergencyField;
            }
            set {
                this.endEmergencyField = value;
            }
        }
        
        /// <remarks/>
        public string emergencyAlarm {
            get {
                return this.emergencyAlarmField;
            }
            set {
                this.emergencyAlarmField = value;
            }
        }
        
        /// <remarks/>
        public int ackDelayTimer {
            get {
                return this.ackDelayTimerField;
            }
            set {
                this.ackDelayTimerField = value;
            }
        }
        
        /// <remarks/>
        public int retryDelayTimer {
            get {
                return this.retryDelayTimerField;
            }
            set {
                this.retryDelayTimerField = value;
            }
        }
    }
}
