/*
 * Wraps one astro25.ralromex.com speaker entry for property-grid editing, passing its output level
 * and record ID straight through to the wrapped object. The speaker type is held both as a
 * SpeakerType wrapper and as that wrapper's inner object in the wrapped entry. The constructors
 * and the Speaker setter keep those two references matched.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace pmi.xsd {
  [Serializable()]
  public class GpiomSpeakerType {
    [Browsable(false)]
    [XmlIgnore()]
    public astro25.ralromex.com.GpiomSpeakerType AstroObject {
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

    [Description("Audio Output Level (dBu)")]
    [DisplayName("Audio Output Level (dBu)")]
    public double AudioOutputLevel {
      get {
        return this.AstroObject.audioOutputLevel;
      }
      set {
        this.AstroObject.audioOutputLevel = value;
      }
    }

    [DisplayName("Record Identifier")]
    [Browsable(false)]
    [Description("Record Identifier")]
    [XmlIgnore()]
    public ulong ObjectId {
      get {
        return this.AstroObject.objectId;
      }
      set {
        this.AstroObject.objectId = value;
        this.AstroObject.objectIdSpecified = true;
      }
    }

    [TypeConverter(typeof(ObjectConverter))]
    [DisplayName("Speaker Type")]
    [Description("Speaker Type")]
    public SpeakerType Speaker {
      get {
        return this.speaker;
      }
      set {
        this.speaker = value;
        // A null value clears both sides. Otherwise the wrapped entry takes the new wrapper's
        // inner object.
        this.AstroObject.speaker = value == null ? null : value.AstroObject;
      }
    }

    private object astroLock = new object();
    private astro25.ralromex.com.GpiomSpeakerType astroObject = new astro25.ralromex.com.GpiomSpeakerType();
    private SpeakerType speaker = new SpeakerType();

    /// <summary>
    /// Links the fresh entry to the inner object of the SpeakerType made by the field initializer.
    /// </summary>
    public GpiomSpeakerType() {
      this.AstroObject.speaker = this.speaker.AstroObject;
    }

    /// <summary>
    /// p must not be null. The SpeakerType wrapper is pointed at p.speaker rather than replacing
    /// it.
    /// </summary>
    public GpiomSpeakerType(astro25.ralromex.com.GpiomSpeakerType p) {
      this.AstroObject = p;
      this.speaker.AstroObject = p.speaker;
    }
  }
}
