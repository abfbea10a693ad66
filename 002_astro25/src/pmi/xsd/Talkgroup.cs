/*
 * Wraps an underlying astro25.ralromex.com.Talkgroup and exposes it as editable, serializable
 * properties. Scalar properties forward to fields of the object in AstroObject. The group is
 * itself a GroupType wrapper, and keeping it tied to the underlying talkgroup's group field is the
 * job of the constructors and WireUp: the default constructor points the underlying group at the
 * wrapper's group object, and the other constructor points the wrapper's group at the incoming
 * object's group. The profile and security group references are held only in wrapper fields and
 * are not copied into AstroObject here.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;


namespace pmi.xsd
{
  [Serializable()]
  public class Talkgroup : pmiObject
  {
    private object astroLock = new object();
    private astro25.ralromex.com.Talkgroup astroObject
      = new astro25.ralromex.com.Talkgroup();

    [Browsable(false), XmlIgnore]
    public astro25.ralromex.com.Talkgroup AstroObject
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

    /// <summary>
    /// Null until assigned; like the other identifier fields it lives only in this wrapper.
    /// </summary>
    private ConsoleGroupCapabilityProfileIdentifier consolegroupcapabilityprofileIdentifier;

    [DisplayName("Console TG/MG Capabilities Profile"), Description("Console TG/MG Capabilities Profile"), Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
    public ConsoleGroupCapabilityProfileIdentifier ConsolegroupcapabilityprofileIdentifier
    {
      get { return this.consolegroupcapabilityprofileIdentifier; }
      set { this.consolegroupcapabilityprofileIdentifier = value; }
    }

    /// <summary>
    /// Created eagerly so WireUp has a GroupType whose underlying object it can attach to the
    /// talkgroup.
    /// </summary>
    private GroupType group = new GroupType();

    [DisplayName("Group Type"), Description("Group Type"), TypeConverterAttribute(typeof(ObjectConverter))]
    public GroupType Group
    {
      get { return this.group; }
      // Replacing the wrapper does not update AstroObject.group; the link holds again only after
      // WireUp runs or the underlying group is set by other means.
      set { this.group = value; }
    }

    private GroupCapabilityProfileIdentifier groupcapabilityprofileIdentifier;

    [DisplayName("TG/MG Capabilities Profile"), Description("TG/MG Capabilities Profile"), Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
    public GroupCapabilityProfileIdentifier GroupcapabilityprofileIdentifier
    {
      get { return this.groupcapabilityprofileIdentifier; }
      set { this.groupcapabilityprofileIdentifier = value; }
    }

    private GroupSiteAccessProfileIdentifier groupsiteaccessprofileIdentifier;

    [DisplayName("TG/MG Site Access Profile"), Description("TG/MG Site Access Profile"), Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
    public GroupSiteAccessProfileIdentifier GroupsiteaccessprofileIdentifier
    {
      get { return this.groupsiteaccessprofileIdentifier; }
      set { this.groupsiteaccessprofileIdentifier = value; }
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
              // The Specified flag is raised with the value, so an id of 0 still counts as
              // present.
              AstroObject.objectIdSpecified = true;
          }
      }

      [DisplayName("Talkgroup Regroupable"), Description("Talkgroup Regroupable")]
      public astro25.ralromex.com.TalkgroupRegroupAble RegroupAble
      {
          get
          {
              return AstroObject.regroupAble;
          }

          set
          {
              AstroObject.regroupAble = value;
          }
      }

    private SecurityGroupIdentifier securitygroupIdentifier;

    [DisplayName("Security Group"), Description("Security Group"), Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
    public SecurityGroupIdentifier SecuritygroupIdentifier
    {
      get { return this.securitygroupIdentifier; }
      set { this.securitygroupIdentifier = value; }
    }

      [DisplayName("Service Mode"), Description("Service Mode")]
      public astro25.ralromex.com.TalkgroupServiceMode ServiceMode
      {
          get
          {
              return AstroObject.serviceMode;
          }

          set
          {
              AstroObject.serviceMode = value;
          }
      }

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

    /// <summary>
    /// WireUp runs here so the fresh underlying talkgroup shares the group wrapper's object;
    /// without it, edits through Group would not reach AstroObject.group.
    /// </summary>
    public Talkgroup()
    {
      WireUp();
    }

    /// <summary>
    /// Links in the opposite direction from WireUp: the group wrapper adopts p.group, so both views
    /// share one object. A null p throws at once, on the p.group read.
    /// </summary>
    public Talkgroup( astro25.ralromex.com.Talkgroup p )
    {
      AstroObject = p;
      // Needed because group still holds the GroupType created by its initializer, which is
      // unrelated to p.
      group.AstroObject = p.group;
    }

    /// <summary>
    /// Calls the base WireUp first, then sets AstroObject.group to the group wrapper's object. It
    /// must run again after Group or AstroObject is replaced, or the wrapper and the underlying
    /// talkgroup will hold different group objects.
    /// </summary>
    public override void WireUp()
    {
      base.WireUp();
      AstroObject.group = group.AstroObject;
    }
  }
}
