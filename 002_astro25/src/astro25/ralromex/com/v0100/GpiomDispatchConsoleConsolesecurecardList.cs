namespace astro25.ralromex.com.v0100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
    public class GpiomDispatchConsoleConsolesecurecardList {
        
        private ConsoleSecureCardType consolesecurecardField;
        
        /// <remarks/>
        public ConsoleSecureCardType consolesecurecard {
            get {
                return this.consolesecurecardField;
            }
            set {
                this.consolesecurecardField = value;
            }
        }
    }
}
