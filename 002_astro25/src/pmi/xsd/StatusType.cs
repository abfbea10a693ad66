/*
 * Wraps one status entry, an astro25.ralromex.com.StatusType, held in AstroObject; each property
 * forwards to a field of that object. Instances appear in StatusSet.StatusList, and the default
 * constructor gives a fresh underlying object so a new entry can be filled in directly.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pmi.xsd
{
  [Serializable()]
  public class StatusType
  {
    private object astroLock = new object();
    private astro25.ralromex.com.StatusType astroObject
      = new astro25.ralromex.com.StatusType();

    [Browsable(false), XmlIgnore]
    public astro25.ralromex.com.StatusType AstroObject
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
    
    public StatusType()
    {
    }

    public StatusType(astro25.ralromex.com.StatusType p)
    {
      AstroObject = p;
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
            // Raising objectIdSpecified alongside the value marks the id as present, so an id of 0
            // is still written rather than omitted.
            AstroObject.objectIdSpecified = true;
        }
    }

      [DisplayName("Status Number"), Description("Status Number"), CreateOnly(true)]
      public int StatusNumber
      {
          get
          {
              return AstroObject.statusNumber;
          }

          set
          {
              AstroObject.statusNumber = value;
          }
      }

    /// <summary>
    /// Stored separately from StatusNumber; changing one does not update the other.
    /// </summary>
    [DisplayName("Status Text"), Description("Status Text")]
    public string StatusNumberText
    {
      get
      {
        return AstroObject.statusNumberText;
      }

      set
      {
        AstroObject.statusNumberText = value;
      }
    }
  }
}
