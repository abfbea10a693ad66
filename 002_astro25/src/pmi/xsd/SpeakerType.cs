/*
 * Presents the speaker settings of an underlying astro25.ralromex.com.SpeakerType as editable
 * properties. Every property forwards to the same-named field of the object in AstroObject, so the
 * wrapper keeps no values of its own and a read always reflects the current object. It does not
 * derive from pmiObject and has no ObjectId or Timestamp.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using astro25.ralromex.com;

namespace pmi.xsd
{
  [Serializable()]
  public class SpeakerType
  {
    private object astroLock = new object();
    private astro25.ralromex.com.SpeakerType astroObject
      = new astro25.ralromex.com.SpeakerType();

    /// <summary>
    /// Hidden from the property grid and kept out of the wrapper's XML, which is built from the
    /// forwarding properties below instead; the lock covers only the reference swap or read.
    /// </summary>
    [Browsable(false),XmlIgnore]
    public astro25.ralromex.com.SpeakerType AstroObject
    {
      set
      {
        lock (astroLock)
        {
          astroObject = value;
        }
      }
      get
      {
        lock (astroLock)
        {
          return astroObject;
        }
      }
    }

    public SpeakerType()
    {
    }

    /// <summary>
    /// Adopts p rather than copying it, so edits made here change p; a null p makes every later
    /// property access throw NullReferenceException.
    /// </summary>
    public SpeakerType(astro25.ralromex.com.SpeakerType p)
    {
      AstroObject = p;
    }

    [DisplayName("Default Select"), Description("Default Select")]
    public SpeakerTypeDefaultSelectSpkr DefaultSelectSpkr
    {
      get
      {
        return AstroObject.defaultSelectSpkr;
      }

      set
      {
        AstroObject.defaultSelectSpkr = value;
      }
    }

    [DisplayName("Default Unselect"), Description("Default Unselect")]
    public SpeakerTypeDefaultUnselectSpkr DefaultUnselectSpkr
    {
      get
      {
        return AstroObject.defaultUnselectSpkr;
      }

      set
      {
        AstroObject.defaultUnselectSpkr = value;
      }
    }

    [DisplayName("Mute on PTT"), Description("Mute on PTT")]
    public SpeakerTypeMuteOnPtt MuteOnPtt
    {
      get
      {
        return AstroObject.muteOnPtt;
      }

      set
      {
        AstroObject.muteOnPtt = value;
      }
    }

    [DisplayName("Primary Speaker"), Description("Primary Speaker")]
    public SpeakerTypePrimarySpeaker PrimarySpeaker
    {
      get
      {
        return AstroObject.primarySpeaker;
      }

      set
      {
        AstroObject.primarySpeaker = value;
      }
    }

    [DisplayName("Speaker Alias"), Description("Speaker Alias")]
    public string SpeakerAlias
    {
      get
      {
        return AstroObject.speakerAlias;
      }

      set
      {
        AstroObject.speakerAlias = value;
      }
    }

    /// <summary>
    /// ReadOnly(true) only stops a property grid from editing the value; code can still assign
    /// through the setter, which writes spkrConnId directly.
    /// </summary>
    [DisplayName("Module Connector ID"), Description("Module Connector ID"), ReadOnly(true)]
    public SpeakerTypeSpkrConnId SpkrConnId
    {
      get
      {
        return AstroObject.spkrConnId;
      }

      set
      {
        AstroObject.spkrConnId = value;
      }
    }
  }
}
