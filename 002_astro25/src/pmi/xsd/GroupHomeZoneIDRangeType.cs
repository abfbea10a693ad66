/*
 * Wraps one astro25.ralromex.com group ID range entry (a start ID, an end ID and an ID type) for
 * property-grid editing and XML. The range bounds, ID type and record ID pass straight through to
 * the wrapped object. The home zone reference is kept in a field of this class, starts null and is
 * not written into the wrapped object here. The class does not derive from pmiObject, and neither
 * constructor links any nested wrappers.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace pmi.xsd {
  [Serializable()]
  public class GroupHomeZoneIDRangeType {
    /// <summary>
    /// Null until assigned through ZoneIdentifier.
    /// </summary>
    private ZoneIdentifier zoneIdentifier;
    [XmlIgnore()]
    [Browsable(false)]
    public astro25.ralromex.com.GroupHomeZoneIDRangeType AstroObject {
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

    /// <summary>
    /// StartId and EndId are set independently and stored as given. A range such as start 200 and
    /// end 100 is accepted here unchanged.
    /// </summary>
    [DisplayName("Group ID Mapping End")]
    [Description("Group ID Mapping End")]
    public int EndId {
      get {
        return this.AstroObject.endId;
      }
      set {
        this.AstroObject.endId = value;
      }
    }

    [Description("ID Type")]
    [DisplayName("ID Type")]
    public astro25.ralromex.com.GroupHomeZoneIDRangeTypeIdType IdType {
      get {
        return this.AstroObject.idType;
      }
      set {
        this.AstroObject.idType = value;
      }
    }

    [Description("Record Identifier")]
    [DisplayName("Record Identifier")]
    [Browsable(false)]
    [XmlIgnore()]
    public ulong ObjectId {
      get {
        return this.AstroObject.objectId;
      }
      set {
        // Also sets objectIdSpecified so the XmlSerializer treats the optional ID as present. The
        // getter does not check that flag.
        this.AstroObject.objectId = value;
        this.AstroObject.objectIdSpecified = true;
      }
    }

    [DisplayName("Group ID Mapping Start")]
    [Description("Group ID Mapping Start")]
    public int StartId {
      get {
        return this.AstroObject.startId;
      }
      set {
        this.AstroObject.startId = value;
      }
    }

    [DisplayName("Group Home Zone")]
    [Description("Group Home Zone")]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    public ZoneIdentifier ZoneIdentifier {
      get {
        return this.zoneIdentifier;
      }
      set {
        this.zoneIdentifier = value;
      }
    }

    private object astroLock = new object();
    private astro25.ralromex.com.GroupHomeZoneIDRangeType astroObject = new astro25.ralromex.com.GroupHomeZoneIDRangeType();

    public GroupHomeZoneIDRangeType() {
    }

    /// <summary>
    /// A null p is stored as given, and the first pass-through property access then throws
    /// NullReferenceException.
    /// </summary>
    public GroupHomeZoneIDRangeType(astro25.ralromex.com.GroupHomeZoneIDRangeType p) {
      this.AstroObject = p;
    }
  }
}
