/*
 * Wraps a generated astro25.ralromex.com.VpmDispatchConsole record for property-grid editing.
 * Scalar settings such as gains, logging choices, module addresses and gateway hostnames read and
 * write fields of the wrapped AstroObject directly. Two nested records (console platform and
 * dispatch application) are reached through child wrappers that must share their inner objects
 * with the record. The parameterless constructor makes that link through WireUp, and the wrapping
 * constructor makes it by pointing each child at the record's own nested objects. The identifier
 * references and the headset, recorder and speaker lists are held only on this wrapper and are not
 * moved into or out of AstroObject by this class.
 */
namespace pmi.xsd
{
    using System.ComponentModel;
    using astro25.ralromex.com;
    using System.Collections.Generic;


    [System.SerializableAttribute()]
    public class VpmDispatchConsole : pmiObject
    {
        /// <summary>
        /// Guards only reading or swapping the reference; every forwarding property below does its
        /// own field access outside this lock.
        /// </summary>
        private object astroLock = new object();
        private astro25.ralromex.com.VpmDispatchConsole astroObject = new astro25.ralromex.com.VpmDispatchConsole();
        /// <summary>
        /// This child and dispatchapplication stay connected to the record only while each child's
        /// AstroObject is the same instance as the matching nested field of astroObject.
        /// </summary>
        private ConsolePlatformType consoleplatform = new ConsolePlatformType();
        /// <summary>
        /// This reference and the other identifier fields are kept only on the wrapper; they start
        /// null, and the wrapping constructor does not fill them from p.
        /// </summary>
        private ConsoleSiteIdentifier consolesiteIdentifier;
        private ConsoleUserIdentifier consoleuserIdentifier;
        private DispatchApplicationType dispatchapplication = new DispatchApplicationType();
        private KeyManagementFacilityIdentifier keymanagementfacilityIdentifier;
        private SecurityGroupIdentifier securitygroupIdentifier;
        /// <summary>
        /// The three lists start empty rather than null. Neither constructor nor WireUp copies them
        /// to or from AstroObject, so a console built from an existing record begins with empty
        /// lists.
        /// </summary>
        private List<VpmHeadsetType> vpmheadsetList = new List<VpmHeadsetType>();
        private List<VpmInstantRecallRecorderType> vpminstantrecallrecorderList = new List<VpmInstantRecallRecorderType>();
        private List<VpmSpeakerType> vpmspeakerList = new List<VpmSpeakerType>();

        /// <remarks/>
        public VpmDispatchConsole()
        {
            // Field initializers have run, so WireUp can set the record's consoleplatform and
            // dispatchapplication to the children's inner objects.
            WireUp();
        }

        /// <remarks/>
        public VpmDispatchConsole(astro25.ralromex.com.VpmDispatchConsole p)
        {
            // p must not be null, because the following lines dereference it; the default record
            // from the field initializer is dropped.
            AstroObject = p;
            // The children take over the record's existing nested objects; if a nested field of p
            // is null, that child wraps null.
            consoleplatform.AstroObject = p.consoleplatform;
            dispatchapplication.AstroObject = p.dispatchapplication;
        }

        /// <remarks/>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public astro25.ralromex.com.VpmDispatchConsole AstroObject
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
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [Description("Console Phone Identifier")]
        [DisplayName("Console Phone Identifier")]
        public string ConsolePhoneIdentifier
        {
            // Despite the identifier-style converter and editor, this is a plain string stored
            // directly in AstroObject, unlike the wrapper-only identifier fields.
            get
            {
                return AstroObject.consolePhoneIdentifier;
            }
            set
            {
                AstroObject.consolePhoneIdentifier = value;
            }
        }

        /// <remarks/>
        [DisplayName("Console Platform Type")]
        [TypeConverterAttribute(typeof(ObjectConverter))]
        [Description("Console Platform Type")]
        public ConsolePlatformType Consoleplatform
        {
            get
            {
                return consoleplatform;
            }
            set
            {
                // Replaces only the wrapper; AstroObject.consoleplatform still points at the old
                // inner object until WireUp runs again. The Dispatchapplication setter behaves the
                // same way.
                consoleplatform = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [CreateOnly(true)]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [Description("Console Site")]
        [DisplayName("Console Site")]
        public ConsoleSiteIdentifier ConsolesiteIdentifier
        {
            get
            {
                return consolesiteIdentifier;
            }
            set
            {
                consolesiteIdentifier = value;
            }
        }

        /// <remarks/>
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Console User")]
        [DisplayName("Console User")]
        public ConsoleUserIdentifier ConsoleuserIdentifier
        {
            get
            {
                return consoleuserIdentifier;
            }
            set
            {
                consoleuserIdentifier = value;
            }
        }

        /// <remarks/>
        [TypeConverterAttribute(typeof(ObjectConverter))]
        [DisplayName("Dispatch Application Type")]
        [Description("Dispatch Application Type")]
        public DispatchApplicationType Dispatchapplication
        {
            get
            {
                return dispatchapplication;
            }
            set
            {
                dispatchapplication = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("KMF Configuration")]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [DisplayName("KMF Configuration")]
        public KeyManagementFacilityIdentifier KeymanagementfacilityIdentifier
        {
            get
            {
                return keymanagementfacilityIdentifier;
            }
            set
            {
                keymanagementfacilityIdentifier = value;
            }
        }

        /// <remarks/>
        [DisplayName("Audio Output Gain (dB)")]
        [Description("Audio Output Gain (dB)")]
        public double LlrAudioOutputGain
        {
            get
            {
                return AstroObject.llrAudioOutputGain;
            }
            set
            {
                // Stored without a range check; the unit in the display name is only a label. The
                // same holds for every gain property below.
                AstroObject.llrAudioOutputGain = value;
            }
        }

        /// <remarks/>
        [DisplayName("Log Locally Generated Tones")]
        [Description("Log Locally Generated Tones")]
        public astro25.ralromex.com.VpmDispatchConsoleLlrLogLocalTones LlrLogLocalTones
        {
            get
            {
                return AstroObject.llrLogLocalTones;
            }
            set
            {
                AstroObject.llrLogLocalTones = value;
            }
        }

        /// <remarks/>
        [DisplayName("Log Non-Select Transmit Audio")]
        [Description("Log Non-Select Transmit Audio")]
        public astro25.ralromex.com.VpmDispatchConsoleLlrLogNonselectTxAudio LlrLogNonselectTxAudio
        {
            get
            {
                return AstroObject.llrLogNonselectTxAudio;
            }
            set
            {
                AstroObject.llrLogNonselectTxAudio = value;
            }
        }

        /// <remarks/>
        [DisplayName("Log Select Receive Audio")]
        [Description("Log Select Receive Audio")]
        public astro25.ralromex.com.VpmDispatchConsoleLlrLogSelectRxAudio LlrLogSelectRxAudio
        {
            get
            {
                return AstroObject.llrLogSelectRxAudio;
            }
            set
            {
                AstroObject.llrLogSelectRxAudio = value;
            }
        }

        /// <remarks/>
        [DisplayName("Log Select Transmit Audio")]
        [Description("Log Select Transmit Audio")]
        public astro25.ralromex.com.VpmDispatchConsoleLlrLogSelectTxAudio LlrLogSelectTxAudio
        {
            get
            {
                return AstroObject.llrLogSelectTxAudio;
            }
            set
            {
                AstroObject.llrLogSelectTxAudio = value;
            }
        }

        /// <remarks/>
        [DisplayName("Microphone Audio Input Gain (dBu)")]
        [Description("Microphone Audio Input Gain (dBu)")]
        public double MicGain
        {
            get
            {
                return AstroObject.micGain;
            }
            set
            {
                AstroObject.micGain = value;
            }
        }

        /// <remarks/>
        [DisplayName("Module Connector ID")]
        [Description("Module Connector ID")]
        [ReadOnly(true)]
        public int MicModConnId
        {
            get
            {
                return AstroObject.micModConnId;
            }
            set
            {
                // ReadOnly(true) stops editing only in the property grid; code can still write
                // this and the other ReadOnly module values through their setters.
                AstroObject.micModConnId = value;
            }
        }

        /// <remarks/>
        [DisplayName("Microphone Type")]
        [Description("Microphone Type")]
        public astro25.ralromex.com.VpmDispatchConsoleMicType MicType
        {
            get
            {
                return AstroObject.micType;
            }
            set
            {
                AstroObject.micType = value;
            }
        }

        /// <remarks/>
        [DisplayName("VPM Bus Address")]
        [Description("VPM Bus Address")]
        [ReadOnly(true)]
        public int ModuleBusAddress
        {
            get
            {
                return AstroObject.moduleBusAddress;
            }
            set
            {
                AstroObject.moduleBusAddress = value;
            }
        }

        /// <remarks/>
        [DisplayName("VPM Peripheral Module ID")]
        [Description("VPM Peripheral Module ID")]
        [ReadOnly(true)]
        public int ModuleID
        {
            get
            {
                return AstroObject.moduleID;
            }
            set
            {
                AstroObject.moduleID = value;
            }
        }

        /// <remarks/>
        [Browsable(false)]
        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            set
            {
                AstroObject.objectId = value;
                // Flags the optional objectId as present for serialization; the flag is never
                // cleared here, so an assigned 0 also counts as specified.
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <remarks/>
        [Description("Audio Input Gain (dB)")]
        [DisplayName("Audio Input Gain (dB)")]
        public double PgInputGain
        {
            get
            {
                return AstroObject.pgInputGain;
            }
            set
            {
                AstroObject.pgInputGain = value;
            }
        }

        /// <remarks/>
        [DisplayName("PTT Pin Pair ID")]
        [Description("PTT Pin Pair ID")]
        [ReadOnly(true)]
        public int PgPttPinId
        {
            get
            {
                return AstroObject.pgPttPinId;
            }
            set
            {
                AstroObject.pgPttPinId = value;
            }
        }

        /// <remarks/>
        [DisplayName("Preferred Console Telephony Gateway Hostname")]
        [Description("Preferred Console Telephony Gateway Hostname")]
        public string PreferredTelephonyGateway
        {
            get
            {
                return AstroObject.preferredTelephonyGateway;
            }
            set
            {
                // Stored as given, with no hostname format check; null or empty values pass
                // straight through, and the secondary gateway works the same way.
                AstroObject.preferredTelephonyGateway = value;
            }
        }

        /// <remarks/>
        [Description("Secondary Console Telephony Gateway Hostname")]
        [DisplayName("Secondary Console Telephony Gateway Hostname")]
        public string SecondaryTelephonyGateway
        {
            get
            {
                return AstroObject.secondaryTelephonyGateway;
            }
            set
            {
                AstroObject.secondaryTelephonyGateway = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Security Group")]
        [DisplayName("Security Group")]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get
            {
                return securitygroupIdentifier;
            }
            set
            {
                securitygroupIdentifier = value;
            }
        }

        /// <remarks/>
        [DisplayName("Telephone Audio Input Gain (dB)")]
        [Description("Telephone Audio Input Gain (dB)")]
        public double TelAudioInputGain
        {
            get
            {
                return AstroObject.telAudioInputGain;
            }
            set
            {
                AstroObject.telAudioInputGain = value;
            }
        }

        /// <remarks/>
        [DisplayName("Echo Cancelling Delay (msec)")]
        [Description("Echo Cancelling Delay (msec)")]
        public int TelEchoCancelDelay
        {
            get
            {
                return AstroObject.telEchoCancelDelay;
            }
            set
            {
                // Any int is accepted, negative values included; no range is enforced here.
                AstroObject.telEchoCancelDelay = value;
            }
        }

        /// <remarks/>
        [DisplayName("Microphone Audio Output Gain (dB)")]
        [Description("Microphone Audio Output Gain (dB)")]
        public double TelMicAudioOutGain
        {
            get
            {
                return AstroObject.telMicAudioOutGain;
            }
            set
            {
                AstroObject.telMicAudioOutGain = value;
            }
        }

        /// <remarks/>
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        [Browsable(false)]
        public string Timestamp
        {
            get
            {
                return AstroObject.timestamp;
            }
            set
            {
                AstroObject.timestamp = value;
            }
        }

        /// <remarks/>
        [DisplayName("Headset")]
        [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Headset")]
        [TypeConverterAttribute(typeof(ListConverter))]
        public List<VpmHeadsetType> VpmheadsetList
        {
            get
            {
                return vpmheadsetList;
            }
            set
            {
                // Replaces the list reference, and null is accepted. A list a caller fetched
                // earlier is no longer the one this wrapper holds, and the other two list setters
                // behave the same way.
                vpmheadsetList = value;
            }
        }

        /// <remarks/>
        [TypeConverterAttribute(typeof(ListConverter))]
        [Description("Instant Recall Recorder")]
        [DisplayName("Instant Recall Recorder")]
        [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<VpmInstantRecallRecorderType> VpminstantrecallrecorderList
        {
            get
            {
                return vpminstantrecallrecorderList;
            }
            set
            {
                vpminstantrecallrecorderList = value;
            }
        }

        /// <remarks/>
        [DisplayName("Speaker")]
        [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Speaker")]
        [TypeConverterAttribute(typeof(ListConverter))]
        public List<VpmSpeakerType> VpmspeakerList
        {
            get
            {
                return vpmspeakerList;
            }
            set
            {
                vpmspeakerList = value;
            }
        }

        public override void WireUp()
        {
            // The base work runs first, then both nested record fields are set from the children
            // currently assigned.
            base.WireUp();
            AstroObject.consoleplatform = consoleplatform.AstroObject;
            AstroObject.dispatchapplication = dispatchapplication.AstroObject;
        }
    }
}
