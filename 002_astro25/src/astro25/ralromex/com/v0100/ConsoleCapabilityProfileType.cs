namespace astro25.ralromex.com.v0100 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="pmi/xsd")]
    public class ConsoleCapabilityProfileType {

        private ConsoleCapabilityProfileTypeCanModifyAudioDestination canModifyAudioDestinationField;

        private ConsoleCapabilityProfileTypeCanSetCriticalResource canSetCriticalResourceField;

        private ConsoleCapabilityProfileTypeIndicateInboundCall indicateInboundCallField;

        private ConsoleCapabilityProfileTypeDisplayInboundPtt displayInboundPttField;

        private ConsoleCapabilityProfileTypeEnableInstantTransmit enableInstantTransmitField;

        private ConsoleCapabilityProfileTypeEnableSingleSelect enableSingleSelectField;

        private ConsoleCapabilityProfileTypeEnableVolumeControl enableVolumeControlField;

        public ConsoleCapabilityProfileType() {
            this.canModifyAudioDestinationField = ConsoleCapabilityProfileTypeCanModifyAudioDestination.Yes;
            this.canSetCriticalResourceField = ConsoleCapabilityProfileTypeCanSetCriticalResource.Yes;
            this.indicateInboundCallField = ConsoleCapabilityProfileTypeIndicateInboundCall.Yes;
            this.displayInboundPttField = ConsoleCapabilityProfileTypeDisplayInboundPtt.Yes;
            this.enableInstantTransmitField = ConsoleCapabilityProfileTypeEnableInstantTransmit.Yes;
            this.enableSingleSelectField = ConsoleCapabilityProfileTypeEnableSingleSelect.Yes;
            this.enableVolumeControlField = ConsoleCapabilityProfileTypeEnableVolumeControl.Yes;
        }

        public ConsoleCapabilityProfileTypeCanModifyAudioDestination canModifyAudioDestination {
            get {
                return this.canModifyAudioDestinationField;
            }
            set {
                this.canModifyAudioDestinationField = value;
            }
        }

        public ConsoleCapabilityProfileTypeCanSetCriticalResource canSetCriticalResource {
            get {
                return this.canSetCriticalResourceField;
            }
            set {
                this.canSetCriticalResourceField = value;
            }
        }

        public ConsoleCapabilityProfileTypeIndicateInboundCall indicateInboundCall {
            get {
                return this.indicateInboundCallField;
            }
            set {
                this.indicateInboundCallField = value;
            }
        }

        public ConsoleCapabilityProfileTypeDisplayInboundPtt displayInboundPtt {
            get {
                return this.displayInboundPttField;
            }
            set {
                this.displayInboundPttField = value;
            }
        }

        public ConsoleCapabilityProfileTypeEnableInstantTransmit enableInstantTransmit {
            get {
                return this.enableInstantTransmitField;
            }
            set {
                this.enableInstantTransmitField = value;
            }
        }

        public ConsoleCapabilityProfileTypeEnableSingleSelect enableSingleSelect {
            get {
                return this.enableSingleSelectField;
            }
            set {
                this.enableSingleSelectField = value;
            }
        }

        public ConsoleCapabilityProfileTypeEnableVolumeControl enableVolumeControl {
            get {
                return this.enableVolumeControlField;
            }
            set {
                this.enableVolumeControlField = value;
            }
        }
    }
}
