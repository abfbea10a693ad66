/*
 * Wraps an astro25.ralromex.com.TrunkingSubscriberType held in AstroObject and exposes its radio
 * ID and subscriber type as properties that forward to that object's fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using astro25.ralromex.com;

namespace pmi.xsd
{
  [Serializable()]
  public class TrunkingSubscriberType
  {
    private object astroLock = new object();
    private astro25.ralromex.com.TrunkingSubscriberType astroObject
      = new astro25.ralromex.com.TrunkingSubscriberType();

    [Browsable(false), XmlIgnore]
    public astro25.ralromex.com.TrunkingSubscriberType AstroObject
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

    public TrunkingSubscriberType()
    {
    }

    /// <summary>
    /// Adopts p, so edits here change p; with a null p, later property access throws.
    /// </summary>
    public TrunkingSubscriberType(astro25.ralromex.com.TrunkingSubscriberType p)
    {
      AstroObject = p;
    }

    [DisplayName("Radio ID"), Description("Radio ID"),CreateOnly(true)]
    public int SubscriberUnitId
    {
      get
      {
        return AstroObject.subscriberUnitId;
      }

      set
      {
        AstroObject.subscriberUnitId = value;
      }
    }

      /// <summary>
      /// ReadOnly(true) applies only to property-grid editing; the setter still writes
      /// trunkSubscriberType when called from code.
      /// </summary>
      [DisplayName("Subscriber Type"), Description("Subscriber Type"), ReadOnly(true)]
      public TrunkingSubscriberTypeTrunkSubscriberType TrunkSubscriberType
      {
          get
          {
              return AstroObject.trunkSubscriberType;
          }

          set
          {
              AstroObject.trunkSubscriberType = value;
          }
      }
  }
}
