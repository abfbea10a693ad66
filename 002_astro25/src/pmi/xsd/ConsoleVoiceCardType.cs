/*
 * Wraps an astro25.ralromex.com.ConsoleVoiceCardType, passing the vocoder type and voice card ID
 * straight through to the wrapped object. Unlike the other wrappers, it has no base class and no
 * WireUp step.
 */
using System;
using System.Windows.Forms;
using astro25.ralromex.com;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace pmi.xsd
{
    [Serializable]
    public class ConsoleVoiceCardType
    {
        #region astro
        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConsoleVoiceCardType AstroObject
        {
            get
            {
                lock (astroLock) return astroObject;
            }
            set
            {
                lock (astroLock) astroObject = value;
            }
        }
        object astroLock = new object();
        private astro25.ralromex.com.ConsoleVoiceCardType astroObject = new astro25.ralromex.com.ConsoleVoiceCardType();
        #endregion astro

        #region properties
        /// <summary>
        /// ReadOnly(true) only blocks editing in a property grid; code can still assign through the
        /// setter.
        /// </summary>
        [ReadOnly(true)]
        [DisplayName("Vocoder Type")]
        [Description("Vocoder Type")]
        public ConsoleVoiceCardTypeVocoderType VocoderType {
            get { return AstroObject.vocoderType; }
            set { AstroObject.vocoderType = value; }
        }
        /// <summary>
        /// CreateOnly sits on the property only, so the setter writes any int it is given.
        /// </summary>
        [CreateOnly]
        [Description("Voice Card ID")]
        [DisplayName("Voice Card ID")]
        public int VoiceCardId {
            get { return AstroObject.voiceCardId; }
            set { AstroObject.voiceCardId = value; }
        }
        #endregion
    
        #region cTors
        public ConsoleVoiceCardType()
        {
        }

        public ConsoleVoiceCardType(astro25.ralromex.com.ConsoleVoiceCardType p)
        {
            // Adopts p itself, so later edits through this wrapper change p.
            AstroObject = p;
        }
        #endregion
    }
}
