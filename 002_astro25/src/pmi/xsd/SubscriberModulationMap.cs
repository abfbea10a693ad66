/*
 * Wraps an underlying astro25.ralromex.com.SubscriberModulationMap for editing and serialization.
 * MapId, ObjectId and Timestamp forward to fields of the object in AstroObject, while the security
 * group reference and the list of SubscriberModulationRangeType entries live in fields of this
 * wrapper. This class never copies those two into AstroObject, so they are kept apart from the
 * wrapped object. Constructing with an existing object adopts it, so later scalar edits change
 * that instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pmi.xsd
{
  [Serializable()]
  public class SubscriberModulationMap : pmiObject
  {
    private object astroLock = new object();
    private astro25.ralromex.com.SubscriberModulationMap astroObject
      = new astro25.ralromex.com.SubscriberModulationMap();

    /// <summary>
    /// XmlIgnore keeps the raw object out of the wrapper's XML; its contents are written through
    /// the forwarding properties, and the lock guards only the reference itself.
    /// </summary>
    [Browsable(false), XmlIgnore]
    public astro25.ralromex.com.SubscriberModulationMap AstroObject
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
    
    public SubscriberModulationMap()
    {
    }

    public SubscriberModulationMap(astro25.ralromex.com.SubscriberModulationMap p)
    {
      AstroObject = p;
    }

      [DisplayName("Map ID"), Description("Map ID"),CreateOnly(true)]
      public int MapId
      {
          get
          {
              return AstroObject.mapId;
          }

          set
          {
              AstroObject.mapId = value;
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
              // Both the value and its Specified flag must be written together, or the id would be
              // treated as absent even when set.
              AstroObject.objectIdSpecified = true;
          }
      }

    /// <summary>
    /// Null until assigned, so readers must allow for a map with no security group chosen.
    /// </summary>
    private SecurityGroupIdentifier securitygroupIdentifier;

    [DisplayName("Security Group"), Description("Security Group"), Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
    public SecurityGroupIdentifier SecuritygroupIdentifier
    {
      get { return this.securitygroupIdentifier; }
      set { this.securitygroupIdentifier = value; }
    }

    /// <summary>
    /// Initialised empty so ranges can be appended straight away; each entry is a wrapper holding
    /// its own underlying range object.
    /// </summary>
    private List<SubscriberModulationRangeType> subscribermodulationrangeList = new List<SubscriberModulationRangeType>();

    [DisplayName("Modulation Mapping Ranges"), Description("Modulation Mapping Ranges"), Editor(typeof(ListTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ListConverter))]
    public List<SubscriberModulationRangeType> SubscribermodulationrangeList
    {
      get { return this.subscribermodulationrangeList; }
      // Assigning replaces the list wholesale, including with null, which is stored as given.
      set { this.subscribermodulationrangeList = value; }
    }

      /// <summary>
      /// Hidden from the property grid yet still serialized, since only Browsable(false) is applied
      /// here.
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
