/*
 * Wraps an underlying astro25.ralromex.com.StatusSet for editing and serialization. Its scalar
 * properties (alias, id, status set number, timestamp) forward to fields of the object in
 * AstroObject. The security group reference and the list of StatusType entries are instead stored
 * in fields of this wrapper, and nothing in this class reads them from or writes them into
 * AstroObject, so those two stay separate from the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pmi.xsd
{
  [Serializable()]
  public class StatusSet : pmiObject
  {
    private object astroLock = new object();
    private astro25.ralromex.com.StatusSet astroObject
      = new astro25.ralromex.com.StatusSet();

    [Browsable(false),XmlIgnore]
    public astro25.ralromex.com.StatusSet AstroObject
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

    public StatusSet()
    {
    }

    public StatusSet(astro25.ralromex.com.StatusSet p)
    {
      AstroObject = p;
    }

      [DisplayName("Status Set Alias"), Description("Status Set Alias")]
      public string Alias
      {
          get
          {
              return AstroObject.alias;
          }

          set
          {
              AstroObject.alias = value;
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
              // Sets the Specified flag so the id counts as present in the wrapped object;
              // assigning 0 still marks it present.
              AstroObject.objectIdSpecified = true;
          }
      }

    /// <summary>
    /// Held only by the wrapper and null until assigned; the editor and converter attributes on the
    /// property below control how a property grid shows and picks it.
    /// </summary>
    private SecurityGroupIdentifier securitygroupIdentifier;

    [DisplayName("Security Group"), Description("Security Group"), Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
    public SecurityGroupIdentifier SecuritygroupIdentifier
    {
      get { return this.securitygroupIdentifier; }
      set { this.securitygroupIdentifier = value; }
    }

    /// <summary>
    /// Starts empty rather than null, so callers can add StatusType entries to a new set without
    /// creating the list first.
    /// </summary>
    private List<StatusType> statusList = new List<StatusType>();

    [DisplayName("Status Configuration"), Description("Status Configuration"), Editor(typeof(ListTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ListConverter))]
    public List<StatusType> StatusList
    {
      get { return this.statusList; }
      // Replaces the whole list reference; a null assigned here is stored as given, and later
      // enumeration would then throw.
      set { this.statusList = value; }
    }

      [DisplayName("Status Set ID"), Description("Status Set ID"),CreateOnly(true)]
      public int StatusSetId
      {
          get
          {
              return AstroObject.statusSetId;
          }

          set
          {
              AstroObject.statusSetId = value;
          }
      }

    /// <summary>
    /// Hidden from the property grid but not marked XmlIgnore, so unlike ObjectId it still appears
    /// in the wrapper's serialized form.
    /// </summary>
    [DisplayName("Date Modified"), Description("Date Modified"), Browsable(false)]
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
