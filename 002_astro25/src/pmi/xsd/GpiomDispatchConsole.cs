/*
 * Presents a GPIOM dispatch console record from the astro25.ralromex.com types as an editable
 * object for a property grid and for XML, by wrapping one such object. Scalar properties read and
 * write straight through AstroObject, so the wrapped object is the only store for those values.
 * The console platform and dispatch application are held as wrapper objects, and their own
 * AstroObject must match the parts of the wrapped console. The default constructor builds fresh
 * parts and calls WireUp to link them in. The constructor that takes an existing object points the
 * wrappers at that object's parts instead. The card, headset and speaker lists and the four
 * identifier references are kept in fields of this wrapper rather than passed through.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace pmi.xsd {
  [Serializable()]
  public class GpiomDispatchConsole : pmiObject {
    /// <summary>
    /// The four identifier references have no initializer, so they start null and their getters
    /// return null until something is assigned.
    /// </summary>
    private ConsoleSiteIdentifier consolesiteIdentifier;
    private ConsoleUserIdentifier consoleuserIdentifier;
    private KeyManagementFacilityIdentifier keymanagementfacilityIdentifier;
    private SecurityGroupIdentifier securitygroupIdentifier;

    /// <summary>
    /// Hidden from the grid and from XML, so serializing the wrapper writes the pass-through
    /// properties rather than the nested object. The lock covers only reading or swapping the
    /// reference. A caller that reads AstroObject and then one of its fields does that second step
    /// outside the lock. Replacing it does not re-link the consoleplatform and dispatchapplication
    /// wrappers, which keep pointing at the old object's parts unless re-linked as the constructors
    /// do.
    /// </summary>
    [Browsable(false)]
    [XmlIgnore()]
    public astro25.ralromex.com.GpiomDispatchConsole AstroObject {
      get {
        lock(astroLock)  {
          return this.astroObject;
        }
      }
      set {
        lock(astroLock)  {
          this.astroObject = value;
        }
      }
    }

    /// <summary>
    /// The setter swaps only the wrapper. AstroObject.consoleplatform still refers to the previous
    /// wrapper's inner object until WireUp runs again.
    /// </summary>
    [Description("Console Platform Type")]
    [TypeConverter(typeof(ObjectConverter))]
    [DisplayName("Console Platform Type")]
    public ConsolePlatformType Consoleplatform {
      get {
        return this.consoleplatform;
      }
      set {
        this.consoleplatform = value;
      }
    }

    /// <summary>
    /// The list is a field of this wrapper and is not copied into AstroObject here. Assigning null
    /// is accepted and replaces the empty list created at construction.
    /// </summary>
    [DisplayName("Secure Card Configuration")]
    [TypeConverter(typeof(ListConverter))]
    [Description("Secure Card Configuration")]
    [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
    public List<ConsoleSecureCardType> ConsolesecurecardList {
      get {
        return this.consolesecurecardList;
      }
      set {
        this.consolesecurecardList = value;
      }
    }

    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    [DisplayName("Console Site")]
    [Description("Console Site")]
    [CreateOnly(true)]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    public ConsoleSiteIdentifier ConsolesiteIdentifier {
      get {
        return this.consolesiteIdentifier;
      }
      set {
        this.consolesiteIdentifier = value;
      }
    }

    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    [DisplayName("Console User")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [Description("Console User")]
    public ConsoleUserIdentifier ConsoleuserIdentifier {
      get {
        return this.consoleuserIdentifier;
      }
      set {
        this.consoleuserIdentifier = value;
      }
    }

    [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
    [DisplayName("Voice Card Configuration")]
    [TypeConverter(typeof(ListConverter))]
    [Description("Voice Card Configuration")]
    public List<ConsoleVoiceCardType> ConsolevoicecardList {
      get {
        return this.consolevoicecardList;
      }
      set {
        this.consolevoicecardList = value;
      }
    }

    /// <summary>
    /// Same linking rule as Consoleplatform: the setter replaces the wrapper without updating
    /// AstroObject.dispatchapplication.
    /// </summary>
    [Description("Dispatch Application Type")]
    [TypeConverter(typeof(ObjectConverter))]
    [DisplayName("Dispatch Application Type")]
    public DispatchApplicationType Dispatchapplication {
      get {
        return this.dispatchapplication;
      }
      set {
        this.dispatchapplication = value;
      }
    }

    /// <summary>
    /// The dBu value goes straight to the wrapped object with no range check or conversion. The
    /// other level properties below behave the same way.
    /// </summary>
    [Description("Input Sensitivity Level (dBu)")]
    [DisplayName("Input Sensitivity Level (dBu)")]
    public double EpeInputSensLevel {
      get {
        return this.AstroObject.epeInputSensLevel;
      }
      set {
        this.AstroObject.epeInputSensLevel = value;
      }
    }

    /// <summary>
    /// ReadOnly only blocks editing in a property grid. Code can still call the setter, which
    /// writes through to the wrapped object.
    /// </summary>
    [DisplayName("PTT Pin Pair ID")]
    [Description("PTT Pin Pair ID")]
    [ReadOnly(true)]
    public int EpePttPinPairId {
      get {
        return this.AstroObject.epePttPinPairId;
      }
      set {
        this.AstroObject.epePttPinPairId = value;
      }
    }

    [Description("Microphone Audio Output Level (dBu)")]
    [DisplayName("Microphone Audio Output Level (dBu)")]
    public double EtiMicAudOutLevel {
      get {
        return this.AstroObject.etiMicAudOutLevel;
      }
      set {
        this.AstroObject.etiMicAudOutLevel = value;
      }
    }

    [DisplayName("Telephone Audio Input Level (dBu)")]
    [Description("Telephone Audio Input Level (dBu)")]
    public double EtiTelAudInLevel {
      get {
        return this.AstroObject.etiTelAudInLevel;
      }
      set {
        this.AstroObject.etiTelAudInLevel = value;
      }
    }

    [Description("Headset")]
    [DisplayName("Headset")]
    [TypeConverter(typeof(ListConverter))]
    [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
    public List<GpiomHeadsetType> GpiomheadsetList {
      get {
        return this.gpiomheadsetList;
      }
      set {
        this.gpiomheadsetList = value;
      }
    }

    [Description("Speaker")]
    [TypeConverter(typeof(ListConverter))]
    [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
    [DisplayName("Speaker")]
    public List<GpiomSpeakerType> GpiomspeakerList {
      get {
        return this.gpiomspeakerList;
      }
      set {
        this.gpiomspeakerList = value;
      }
    }

    [DisplayName("Audio Output Level (dBu)")]
    [Description("Audio Output Level (dBu)")]
    public double IrrAudOutLevel {
      get {
        return this.AstroObject.irrAudOutLevel;
      }
      set {
        this.AstroObject.irrAudOutLevel = value;
      }
    }

    [DisplayName("KMF Configuration")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    [Description("KMF Configuration")]
    public KeyManagementFacilityIdentifier KeymanagementfacilityIdentifier {
      get {
        return this.keymanagementfacilityIdentifier;
      }
      set {
        this.keymanagementfacilityIdentifier = value;
      }
    }

    [Description("Audio Output Level (dBu)")]
    [DisplayName("Audio Output Level (dBu)")]
    public double LlrAudioOutputLevel {
      get {
        return this.AstroObject.llrAudioOutputLevel;
      }
      set {
        this.AstroObject.llrAudioOutputLevel = value;
      }
    }

    /// <summary>
    /// The four logging settings use the wrapped type's own value types directly, so the grid shows
    /// and stores exactly those values with no mapping.
    /// </summary>
    [Description("Log Locally Generated Tones")]
    [DisplayName("Log Locally Generated Tones")]
    public astro25.ralromex.com.GpiomDispatchConsoleLlrLogLocalGenTones LlrLogLocalGenTones {
      get {
        return this.AstroObject.llrLogLocalGenTones;
      }
      set {
        this.AstroObject.llrLogLocalGenTones = value;
      }
    }

    [Description("Log Non-Select Transmit Audio")]
    [DisplayName("Log Non-Select Transmit Audio")]
    public astro25.ralromex.com.GpiomDispatchConsoleLlrLogNonSelTranAudio LlrLogNonSelTranAudio {
      get {
        return this.AstroObject.llrLogNonSelTranAudio;
      }
      set {
        this.AstroObject.llrLogNonSelTranAudio = value;
      }
    }

    [Description("Log Select Receive Audio")]
    [DisplayName("Log Select Receive Audio")]
    public astro25.ralromex.com.GpiomDispatchConsoleLlrLogSelRecAudio LlrLogSelRecAudio {
      get {
        return this.AstroObject.llrLogSelRecAudio;
      }
      set {
        this.AstroObject.llrLogSelRecAudio = value;
      }
    }

    [Description("Log Select Transmit Audio")]
    [DisplayName("Log Select Transmit Audio")]
    public astro25.ralromex.com.GpiomDispatchConsoleLlrLogSelTranAudio LlrLogSelTranAudio {
      get {
        return this.AstroObject.llrLogSelTranAudio;
      }
      set {
        this.AstroObject.llrLogSelTranAudio = value;
      }
    }

    /// <summary>
    /// Read-only in the grid only, like EpePttPinPairId; the setter still writes through.
    /// </summary>
    [Description("Module Connector ID")]
    [DisplayName("Module Connector ID")]
    [ReadOnly(true)]
    public int MicModConnId {
      get {
        return this.AstroObject.micModConnId;
      }
      set {
        this.AstroObject.micModConnId = value;
      }
    }

    [Description("Microphone Sensitivity Level (dBu)")]
    [DisplayName("Microphone Sensitivity Level (dBu)")]
    public double MicSensitivityLevel {
      get {
        return this.AstroObject.micSensitivityLevel;
      }
      set {
        this.AstroObject.micSensitivityLevel = value;
      }
    }

    /// <summary>
    /// Read-only in the grid only; the setter still writes through.
    /// </summary>
    [ReadOnly(true)]
    [Description("Microphone Type")]
    [DisplayName("Microphone Type")]
    public astro25.ralromex.com.GpiomDispatchConsoleMicType MicType {
      get {
        return this.AstroObject.micType;
      }
      set {
        this.AstroObject.micType = value;
      }
    }

    /// <summary>
    /// Read-only in the grid only; the setter still writes through.
    /// </summary>
    [DisplayName("GPIOM Bus Address")]
    [ReadOnly(true)]
    [Description("GPIOM Bus Address")]
    public int ModuleBusAddress {
      get {
        return this.AstroObject.moduleBusAddress;
      }
      set {
        this.AstroObject.moduleBusAddress = value;
      }
    }

    /// <summary>
    /// Read-only in the grid only; the setter still writes through.
    /// </summary>
    [Description("GPIOM ID")]
    [DisplayName("GPIOM ID")]
    [ReadOnly(true)]
    public int ModuleId {
      get {
        return this.AstroObject.moduleId;
      }
      set {
        this.AstroObject.moduleId = value;
      }
    }

    /// <summary>
    /// Setting the ID also sets objectIdSpecified. Under the XmlSerializer naming pattern, that
    /// flag marks the optional value as present, so without it an assigned ID could be left out
    /// when the wrapped object is written. The getter ignores the flag. XmlIgnore keeps the ID out
    /// of the wrapper's own XML.
    /// </summary>
    [DisplayName("Record Identifier")]
    [Browsable(false)]
    [XmlIgnore()]
    [Description("Record Identifier")]
    public ulong ObjectId {
      get {
        return this.AstroObject.objectId;
      }
      set {
        this.AstroObject.objectId = value;
        this.AstroObject.objectIdSpecified = true;
      }
    }

    [Description("Security Group")]
    [DisplayName("Security Group")]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    public SecurityGroupIdentifier SecuritygroupIdentifier {
      get {
        return this.securitygroupIdentifier;
      }
      set {
        this.securitygroupIdentifier = value;
      }
    }

    /// <summary>
    /// Hidden from the grid but, lacking XmlIgnore, still written when the wrapper itself is
    /// serialized.
    /// </summary>
    [Description("Date Modified")]
    [DisplayName("Date Modified")]
    [Browsable(false)]
    public string Timestamp {
      get {
        return this.AstroObject.timestamp;
      }
      set {
        this.AstroObject.timestamp = value;
      }
    }

    /// <summary>
    /// Field initializers run before any constructor body, so the lock exists whenever AstroObject
    /// is first used.
    /// </summary>
    private object astroLock = new object();
    /// <summary>
    /// The constructor that takes an existing object replaces this fresh instance with its
    /// argument.
    /// </summary>
    private astro25.ralromex.com.GpiomDispatchConsole astroObject = new astro25.ralromex.com.GpiomDispatchConsole();
    /// <summary>
    /// In the default constructor, WireUp pulls this wrapper's inner object into the console. In
    /// the other constructor, this wrapper's AstroObject is replaced by p.consoleplatform.
    /// </summary>
    private ConsolePlatformType consoleplatform = new ConsolePlatformType();
    /// <summary>
    /// The lists start empty rather than null.
    /// </summary>
    private List<ConsoleSecureCardType> consolesecurecardList = new List<ConsoleSecureCardType>();
    private List<ConsoleVoiceCardType> consolevoicecardList = new List<ConsoleVoiceCardType>();
    private DispatchApplicationType dispatchapplication = new DispatchApplicationType();
    private List<GpiomHeadsetType> gpiomheadsetList = new List<GpiomHeadsetType>();
    private List<GpiomSpeakerType> gpiomspeakerList = new List<GpiomSpeakerType>();

    /// <summary>
    /// Calls WireUp so the fresh console's platform and dispatch application slots refer to the
    /// inner objects of the wrappers created by the field initializers.
    /// </summary>
    public GpiomDispatchConsole() {
      this.WireUp();
    }

    /// <summary>
    /// p must not be null, since its fields are read at once. The wrappers are pointed at p's
    /// existing parts rather than p being pointed at new ones, so data already in p is kept. WireUp
    /// is not called here.
    /// </summary>
    public GpiomDispatchConsole(astro25.ralromex.com.GpiomDispatchConsole p) {
      this.AstroObject = p;
      this.consoleplatform.AstroObject = p.consoleplatform;
      this.dispatchapplication.AstroObject = p.dispatchapplication;
    }

    /// <summary>
    /// Runs the base step first, then copies the inner objects of the two part wrappers into the
    /// console. Call it after replacing Consoleplatform or Dispatchapplication to bring the wrapped
    /// object in line. For example, after Consoleplatform = x, AstroObject.consoleplatform becomes
    /// x.AstroObject.
    /// </summary>
    public override void WireUp() {
      base.WireUp();
      this.AstroObject.consoleplatform = this.consoleplatform.AstroObject;
      this.AstroObject.dispatchapplication = this.dispatchapplication.AstroObject;
    }
  }
}
