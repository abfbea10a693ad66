/*
 * Wraps one modulation range, an astro25.ralromex.com.SubscriberModulationRangeType in
 * AstroObject, and is used as an entry of SubscriberModulationMap's range list. Each property
 * forwards to a field of that object. The radio ID bounds are plain assignments, while the
 * talkgroup bounds also raise their Specified flags, so only the talkgroup bounds carry a separate
 * is-present marker.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using astro25.ralromex.com;

namespace pmi.xsd
{
  [Serializable()]
  public class SubscriberModulationRangeType
  {
    private object astroLock = new object();
    private astro25.ralromex.com.SubscriberModulationRangeType astroObject
      = new astro25.ralromex.com.SubscriberModulationRangeType();

    [Browsable(false),XmlIgnore]
    public astro25.ralromex.com.SubscriberModulationRangeType AstroObject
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

    public SubscriberModulationRangeType()
    {
    }

    public SubscriberModulationRangeType(astro25.ralromex.com.SubscriberModulationRangeType p)
    {
      // Adopts p by reference; a null p makes later property reads and writes throw
      // NullReferenceException.
      AstroObject = p;
    }

    [DisplayName("Modulation Type"), Description("Modulation Type")]
    public SubscriberModulationRangeTypeModulationType ModulationType
    {
      get
      {
        return AstroObject.modulationType;
      }

      set
      {
        AstroObject.modulationType = value;
      }
    }

      [DisplayName("Record Identifier"), Description("Record Identifier"),Browsable(false), XmlIgnore]
      public ulong ObjectId
      {
          get
          {
              return AstroObject.objectId;
          }

          set
          {
              AstroObject.objectId = value;
              AstroObject.objectIdSpecified = true;
          }
      }

    /// <summary>
    /// Stored exactly as given; no ordering against RadioStartRange is enforced here, so start 200
    /// with end 100 is kept as is.
    /// </summary>
    [DisplayName("Radio ID End"), Description("Radio ID End")]
    public int RadioEndRange
    {
      get
      {
        return AstroObject.radioEndRange;
      }

      set
      {
        AstroObject.radioEndRange = value;
      }
    }

    [DisplayName("Radio ID Start"), Description("Radio ID Start")]
    public int RadioStartRange
    {
      get
      {
        return AstroObject.radioStartRange;
      }

      set
      {
        AstroObject.radioStartRange = value;
      }
    }

      /// <summary>
      /// ReadOnly(true) blocks editing only in a property grid; code that sets it also marks it
      /// present.
      /// </summary>
      [DisplayName("TGMG ID End"), Description("TGMG ID End"), ReadOnly(true)]
      public int TgEndRange
      {
          get
          {
              return AstroObject.tgEndRange;
          }

          set
          {
              AstroObject.tgEndRange = value;
              // Setting the flag even for 0 means a bound of 0 counts as present; never assigning
              // leaves the flag as the wrapped object has it.
              AstroObject.tgEndRangeSpecified = true;
          }
      }

      [DisplayName("TGMG ID Start"), Description("TGMG ID Start"), ReadOnly(true)]
      public int TgStartRange
      {
          get
          {
              return AstroObject.tgStartRange;
          }

          set
          {
              // Assigns the value and marks it present in one step, so the pair cannot drift apart
              // through this setter.
              AstroObject.tgStartRange = value;
              AstroObject.tgStartRangeSpecified = true;
          }
      }
  }
}
