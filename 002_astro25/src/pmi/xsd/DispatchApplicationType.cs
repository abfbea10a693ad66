using System;
using System.ComponentModel;
using System.Xml.Serialization;
using astro25.ralromex.com;

namespace pmi.xsd
{
    /// <summary>
    /// This Object Type contains dispatch specific configuration items.
    /// Related Object Type: Application Configuration Object.
    /// </summary>
    [Serializable]
    public class DispatchApplicationType
    {
        public DispatchApplicationType()
        {
        }

        public DispatchApplicationType(
          astro25.ralromex.com.DispatchApplicationType p)
        {
            AstroObject = p;
        }

        private object astroLock = new object();
        [Browsable(false),
        XmlIgnore]
        public astro25.ralromex.com.DispatchApplicationType AstroObject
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
        private astro25.ralromex.com.DispatchApplicationType astroObject = new astro25.ralromex.com.DispatchApplicationType();

        /// <summary>
        /// This variable defines how calls are grouped for acoustic and RF cross mute.
        /// </summary>
        [Description("Acoustic Cross Mute and RF Cross Mute Scope"),
        DisplayName("Acoustic Cross Mute and RF Cross Mute Scope")]
        public DispatchApplicationTypeAcousticAndRfCrossMuteScope AcousticAndRfCrossMuteScope
        {
            get
            {
                return AstroObject.acousticAndRfCrossMuteScope;
            }
            set 
            {
                AstroObject.acousticAndRfCrossMuteScope = value;
            }
        }

        /// <summary>
        /// This variable defines the Automatic Gain Control (AGC) algorithm used to achieve a consistent outbound signal
        /// level.
        /// </summary>
        [Description("Outbound AGC Type"),
        DisplayName("Outbound AGC Type")]
        public DispatchApplicationTypeOutboundAgcType OutboundAgcType
        {
            get
            {
                return AstroObject.outboundAgcType;
            }
            set 
            {
                AstroObject.outboundAgcType = value;
            }
        }

        /// <summary>
        /// This variable is used to adjust the outbound vocoded audio level in dBm0.
        /// </summary>
        [Description("Outbound Vocoded Audio Level (dBm0)"),
        DisplayName("Outbound Vocoded Audio Level (dBm0)")]
        public int OutboundAudioLevel
        {
            get
            {
                return AstroObject.outboundAudioLevel;
            }
            set
            {
                AstroObject.outboundAudioLevel = value;
            }
        }
    }
}
