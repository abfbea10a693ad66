/*
 * Wraps a conventional frequency record, forwarding alias, frequency id and record id to the
 * wrapped object through AstroObject. Unlike the other wrappers here, it does not derive from
 * pmiObject.
 */
namespace pmi.xsd {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    [System.SerializableAttribute()]
    public class FrequencyType {
        
        private object astroLock = new object();
        
        private astro25.ralromex.com.FrequencyType astroObject = new astro25.ralromex.com.FrequencyType();
        
        [Browsable(false)]
        [XmlIgnoreAttribute()]
        public astro25.ralromex.com.FrequencyType AstroObject {
            get {
                lock (astroLock) { 
                    return this.astroObject;
                }
            }
            set {
                lock (astroLock){ 
                    this.astroObject = value;
                }
            }
        }
        
        [DisplayName("Conventional Frequency Alias"), Description("Conventional Frequency Alias")]
        public string FrequencyAlias {
            get {
                return this.AstroObject.frequencyAlias;
            }
            set {
               	this.AstroObject.frequencyAlias = value;
            }
        }
        
        /// <summary>
        /// ReadOnly(true) only stops editing in a property grid; the public setter still works from
        /// code. Like ObjectId, it also sets frequencyIdSpecified, so the id counts as supplied
        /// even when it is 0.
        /// </summary>
        [DisplayName("Conventional Frequency Id"), Description("Conventional Frequency Id")]
        [ReadOnlyAttribute(true)]
        public int FrequencyId {
            get {
                return this.AstroObject.frequencyId;
            }
            set {
                this.AstroObject.frequencyId = value;
                this.AstroObject.frequencyIdSpecified = true;
            }
        }
        
        [Browsable(false)]
        [XmlIgnoreAttribute()]
        [DisplayName("Record Identifier"), Description("Record Identifier")]
        public ulong ObjectId {
            get {
                return this.AstroObject.objectId;
            }
            set {
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
            }
        }
        
        public FrequencyType() {
        }
        
        /// <summary>
        /// Adopts p by reference, so this wrapper and p share one record from then on; a null p
        /// makes later property access throw.
        /// </summary>
        public FrequencyType( astro25.ralromex.com.FrequencyType p ) {
            AstroObject = p;
        }
    }
}
