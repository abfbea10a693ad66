/*
 * Exposes an underlying astro25.ralromex.com.SecurityGroup as editable, serializable properties.
 * Each property reads or writes the matching field of the object held in AstroObject, so edits go
 * straight into that object. A fresh object is created up front, so a default-constructed wrapper
 * is usable at once, while the second constructor adopts the caller's object instead of copying
 * it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pmi.xsd
{
  [Serializable()]
  public class SecurityGroup : pmiObject
  {
    private object astroLock = new object();
    private astro25.ralromex.com.SecurityGroup astroObject
      = new astro25.ralromex.com.SecurityGroup();

    /// <summary>
    /// The lock only makes replacing or reading this reference atomic; field reads and writes made
    /// through the properties below are not under it.
    /// </summary>
    [Browsable(false),XmlIgnore]
    public astro25.ralromex.com.SecurityGroup AstroObject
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

    public SecurityGroup()
    {
    }

    public SecurityGroup(astro25.ralromex.com.SecurityGroup p)
    {
      AstroObject = p;
    }

    [DisplayName("Notes"),Description("Notes")]
    public string Notes
    {
      get
      {
        return AstroObject.notes;
      }

      set
      {
        AstroObject.notes = value;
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
              // Marks objectId as present; under the XmlSerializer Specified pattern an unflagged
              // value is left out, so once set even an id of 0 is written.
              AstroObject.objectIdSpecified = true;
          }
      }

      [DisplayName("Security Group Alias"), Description("Security Group Alias")]
      public string SecurityGroupName
      {
          get
          {
              return AstroObject.securityGroupName;
          }

          set
          {
              AstroObject.securityGroupName = value;
          }
      }

    [DisplayName("Date Modified"), Browsable(false), Description("Date Modified")]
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

  }
}
