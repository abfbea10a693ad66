/*
 * Wraps a generated astro25.ralromex.com.VpmHeadsetType record, the element type of the console's
 * headset list. It keeps one nested HeadsetType child whose inner object must be the same instance
 * as the record's headset field. This class does not derive from pmiObject and has no WireUp, so
 * the link is made directly in each constructor and kept current by the Headset setter. Gain and
 * id properties forward straight to AstroObject.
 */
namespace pmi.xsd
{
    using System.ComponentModel;
    using astro25.ralromex.com;


    [System.SerializableAttribute()]
    public class VpmHeadsetType
    {
        /// <summary>
        /// Protects only reading or swapping the reference, not field access through it.
        /// </summary>
        private object astroLock = new object();
        private astro25.ralromex.com.VpmHeadsetType astroObject = new astro25.ralromex.com.VpmHeadsetType();
        private HeadsetType headset = new HeadsetType();

        /// <remarks/>
        public VpmHeadsetType()
        {
            // Links the new record to the child's inner object right away, because no WireUp call
            // follows.
            AstroObject.headset = headset.AstroObject;
        }

        /// <remarks/>
        public VpmHeadsetType(astro25.ralromex.com.VpmHeadsetType p)
        {
            // p must not be null, because the next line dereferences it.
            AstroObject = p;
            // The child adopts the record's existing headset object, and wraps null if p.headset
            // is null.
            headset.AstroObject = p.headset;
        }

        /// <remarks/>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public astro25.ralromex.com.VpmHeadsetType AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    astroObject = value;
                }
            }
        }

        /// <remarks/>
        [TypeConverterAttribute(typeof(ObjectConverter))]
        [DisplayName("Headset Type")]
        [Description("Headset Type")]
        public HeadsetType Headset
        {
            get
            {
                return headset;
            }
            set
            {
                headset = value;
                // Keeps the record in step with the new child, which the sibling wrappers' setters
                // leave to WireUp. A null child clears the record's headset field instead of
                // throwing.
                AstroObject.headset = value != null ? value.AstroObject : null;
            }
        }

        /// <remarks/>
        [DisplayName("Audio Input Gain (dBu)")]
        [Description("Audio Input Gain (dBu)")]
        public double HeadsetAudioInputGain
        {
            get
            {
                return AstroObject.headsetAudioInputGain;
            }
            set
            {
                AstroObject.headsetAudioInputGain = value;
            }
        }

        /// <remarks/>
        [DisplayName("Audio Output Gain (dBu)")]
        [Description("Audio Output Gain (dBu)")]
        public double HeadsetAudioOutGain
        {
            get
            {
                return AstroObject.headsetAudioOutGain;
            }
            set
            {
                AstroObject.headsetAudioOutGain = value;
            }
        }

        /// <remarks/>
        [Browsable(false)]
        [DisplayName("Record Identifier")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Description("Record Identifier")]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            set
            {
                AstroObject.objectId = value;
                // Marks the optional objectId as present for XML output; it stays true for any
                // assigned value, including 0.
                AstroObject.objectIdSpecified = true;
            }
        }
    }
}
