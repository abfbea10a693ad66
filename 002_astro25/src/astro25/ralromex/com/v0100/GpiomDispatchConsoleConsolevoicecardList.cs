namespace astro25.ralromex.com.v0100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public class GpiomDispatchConsoleConsolevoicecardList {
        
        private ConsoleVoiceCardType consolevoicecardField;
        
        /// <remarks/>
        public ConsoleVoiceCardType consolevoicecard {
            get {
                return this.consolevoicecardField;
            }
            set {
                this.consolevoicecardField = value;
            }
        }
    }
}
