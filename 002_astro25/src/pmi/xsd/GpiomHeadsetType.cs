/*
 * Wraps one astro25.ralromex.com headset entry so it can be edited in a property grid, passing its
 * audio levels and record ID straight through to the wrapped object. The headset type is held
 * twice: as a HeadsetType wrapper in this class, and as that wrapper's inner object inside the
 * wrapped entry. The constructors and the Headset setter keep those two in step.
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
  public class GpiomHeadsetType {
    [Browsable(false)]
    [XmlIgnore()]
    public astro25.ralromex.com.GpiomHeadsetType AstroObject {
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

    [Description("Audio Input Level (dBu)")]
    [DisplayName("Audio Input Level (dBu)")]
    public double AudioInputLevel {
      get {
        return this.AstroObject.audioInputLevel;
      }
      set {
        this.AstroObject.audioInputLevel = value;
      }
    }

    [DisplayName("Audio Output Level (dBu)")]
    [Description("Audio Output Level (dBu)")]
    public double AudioOutputLevel {
      get {
        return this.AstroObject.audioOutputLevel;
      }
      set {
        this.AstroObject.audioOutputLevel = value;
      }
    }

    [TypeConverter(typeof(ObjectConverter))]
    [Description("Headset Type")]
    [DisplayName("Headset Type")]
    public HeadsetType Headset {
      get {
        return this.headset;
      }
      set {
        this.headset = value;
        // A null value clears both sides. Otherwise the wrapped entry gets the new wrapper's inner
        // object, so the two agree after every set.
        this.AstroObject.headset = (value == null) ? null : value.AstroObject;
      }
    }

    [Browsable(false)]
    [DisplayName("Record Identifier")]
    [XmlIgnore()]
    [Description("Record Identifier")]
    public ulong ObjectId {
      get {
        return this.AstroObject.objectId;
      }
      set {
        // Marks the ID as present through objectIdSpecified, the same way the other wrappers do.
        this.AstroObject.objectId = value;
        this.AstroObject.objectIdSpecified = true;
      }
    }

    private object astroLock = new object();
    private astro25.ralromex.com.GpiomHeadsetType astroObject = new astro25.ralromex.com.GpiomHeadsetType();
    private HeadsetType headset = new HeadsetType();

    /// <summary>
    /// Links the fresh entry to the inner object of the HeadsetType created by the field
    /// initializer.
    /// </summary>
    public GpiomHeadsetType() {
      this.AstroObject.headset = this.headset.AstroObject;
    }

    /// <summary>
    /// p must not be null. The HeadsetType wrapper is pointed at p.headset, so the headset data
    /// already in p is kept.
    /// </summary>
    public GpiomHeadsetType(astro25.ralromex.com.GpiomHeadsetType p) {
      this.AstroObject = p;
      this.headset.AstroObject = p.headset;
    }
  }
}
