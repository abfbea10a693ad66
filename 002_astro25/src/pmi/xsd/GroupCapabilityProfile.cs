/*
 * Wraps an astro25.ralromex.com group capabilities profile for editing in a property grid and for
 * serializing to XML. Nearly every property reads and writes a field of the wrapped object
 * directly. The wrapper keeps no copy of those values, so a change is visible at once to anything
 * holding the same wrapped object. The common key, security group and user group references are
 * the exception. They are held in fields of this class, start null and are not passed into the
 * wrapped object here. With no nested part wrappers, neither constructor needs to link anything
 * beyond AstroObject.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace pmi.xsd {
  [Serializable()]
  public class GroupCapabilityProfile : pmiObject {
    /// <summary>
    /// Null until assigned. The getters return whatever was last set, including null.
    /// </summary>
    private CommonReferenceKeyIdentifier commonreferencekeyIdentifier;
    private SecurityGroupIdentifier securitygroupIdentifier;
    private UserGroupIdentifier usergroupIdentifier;

    /// <summary>
    /// The lock covers only reading or swapping the reference. Each pass-through property reads its
    /// field after the lock is released.
    /// </summary>
    [Browsable(false)]
    [XmlIgnore()]
    public astro25.ralromex.com.GroupCapabilityProfile AstroObject {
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
    /// Typed with the wrapped schema's own timeout type, so no conversion happens here.
    /// </summary>
    [DisplayName("Affiliation Inactivity Timeout (hr)")]
    [Description("Affiliation Inactivity Timeout (hr)")]
    public astro25.ralromex.com.GroupCapabilityProfileAffiliationTimeoutTimer AffiliationTimeoutTimer {
      get {
        return this.AstroObject.affiliationTimeoutTimer;
      }
      set {
        this.AstroObject.affiliationTimeoutTimer = value;
      }
    }

    /// <summary>
    /// Stored as given, including null or empty, with no length check here.
    /// </summary>
    [DisplayName("Group Capabilities Profile Alias")]
    [Description("Group Capabilities Profile Alias")]
    public string Alias {
      get {
        return this.AstroObject.alias;
      }
      set {
        this.AstroObject.alias = value;
      }
    }

    [DisplayName("Audio Interrupt Mode")]
    [Description("Audio Interrupt Mode")]
    public astro25.ralromex.com.GroupCapabilityProfileAudioInterruptMode AudioInterruptMode {
      get {
        return this.AstroObject.audioInterruptMode;
      }
      set {
        this.AstroObject.audioInterruptMode = value;
      }
    }

    [DisplayName("Busy Override")]
    [Description("Busy Override")]
    public astro25.ralromex.com.GroupCapabilityProfileBusyOverride BusyOverride {
      get {
        return this.AstroObject.busyOverride;
      }
      set {
        this.AstroObject.busyOverride = value;
      }
    }

    /// <summary>
    /// Kept on the wrapper only; assigning it changes nothing in AstroObject.
    /// </summary>
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    [DisplayName("Common Key Reference")]
    [Description("Common Key Reference")]
    public CommonReferenceKeyIdentifier CommonreferencekeyIdentifier {
      get {
        return this.commonreferencekeyIdentifier;
      }
      set {
        this.commonreferencekeyIdentifier = value;
      }
    }

    [DisplayName("Data Channel Preemption")]
    [Description("Data Channel Preemption")]
    public astro25.ralromex.com.GroupCapabilityProfileDataPremptFlag DataPremptFlag {
      get {
        return this.AstroObject.dataPremptFlag;
      }
      set {
        this.AstroObject.dataPremptFlag = value;
      }
    }

    [Description("Emergency Acknowledged By")]
    [DisplayName("Emergency Acknowledged By")]
    public astro25.ralromex.com.GroupCapabilityProfileEmergAlarmAckDevice EmergAlarmAckDevice {
      get {
        return this.AstroObject.emergAlarmAckDevice;
      }
      set {
        this.AstroObject.emergAlarmAckDevice = value;
      }
    }

    [DisplayName("Emergency at Not Valid Sites")]
    [Description("Emergency at Not Valid Sites")]
    public astro25.ralromex.com.GroupCapabilityProfileEmergencyAtNotValid EmergencyAtNotValid {
      get {
        return this.AstroObject.emergencyAtNotValid;
      }
      set {
        this.AstroObject.emergencyAtNotValid = value;
      }
    }

    [Description("Emergency Enabled")]
    [DisplayName("Emergency Enabled")]
    public astro25.ralromex.com.GroupCapabilityProfileEmergencyCallsAllowed EmergencyCallsAllowed {
      get {
        return this.AstroObject.emergencyCallsAllowed;
      }
      set {
        this.AstroObject.emergencyCallsAllowed = value;
      }
    }

    [Description("Emergency Queue Mode")]
    [DisplayName("Emergency Queue Mode")]
    public astro25.ralromex.com.GroupCapabilityProfileEmergencyPreemptOrToQ EmergencyPreemptOrToQ {
      get {
        return this.AstroObject.emergencyPreemptOrToQ;
      }
      set {
        this.AstroObject.emergencyPreemptOrToQ = value;
      }
    }

    [Description("Conversation Type")]
    [DisplayName("Conversation Type")]
    public astro25.ralromex.com.GroupCapabilityProfileMessageTransmissionTrunk MessageTransmissionTrunk {
      get {
        return this.AstroObject.messageTransmissionTrunk;
      }
      set {
        this.AstroObject.messageTransmissionTrunk = value;
      }
    }

    [Description("Multi-System Call Start Mode")]
    [DisplayName("Multi-System Call Start Mode")]
    public astro25.ralromex.com.GroupCapabilityProfileMultiSysCallStartMode MultiSysCallStartMode {
      get {
        return this.AstroObject.multiSysCallStartMode;
      }
      set {
        this.AstroObject.multiSysCallStartMode = value;
      }
    }

    /// <summary>
    /// Setting the ID also sets objectIdSpecified, so the XmlSerializer treats the optional value
    /// as present. The getter returns the field without checking that flag.
    /// </summary>
    [Browsable(false)]
    [Description("Record Identifier")]
    [DisplayName("Record Identifier")]
    [XmlIgnore()]
    public ulong ObjectId {
      get {
        return this.AstroObject.objectId;
      }
      set {
        this.AstroObject.objectId = value;
        this.AstroObject.objectIdSpecified = true;
      }
    }

    /// <summary>
    /// Any int passes through to the wrapped object unchecked.
    /// </summary>
    [Description("Group Priority Level")]
    [DisplayName("Group Priority Level")]
    public int PriorityLevel {
      get {
        return this.AstroObject.priorityLevel;
      }
      set {
        this.AstroObject.priorityLevel = value;
      }
    }

    [DisplayName("Priority Monitor")]
    [Description("Priority Monitor")]
    public astro25.ralromex.com.GroupCapabilityProfilePriorityMonitor PriorityMonitor {
      get {
        return this.AstroObject.priorityMonitor;
      }
      set {
        this.AstroObject.priorityMonitor = value;
      }
    }

    /// <summary>
    /// A plain pass-through: the CreateOnly mark does not change what the setter does here.
    /// </summary>
    [DisplayName("Group Capabilities Profile ID")]
    [CreateOnly(true)]
    [Description("Group Capabilities Profile ID")]
    public int ProfileId {
      get {
        return this.AstroObject.profileId;
      }
      set {
        this.AstroObject.profileId = value;
      }
    }

    /// <summary>
    /// The default and the mode below are separate fields on the wrapped object. Setting one does
    /// not change the other.
    /// </summary>
    [DisplayName("Secure Communication Mode Default")]
    [Description("Secure Communication Mode Default")]
    public astro25.ralromex.com.GroupCapabilityProfileSecureCommModeDefault SecureCommModeDefault {
      get {
        return this.AstroObject.secureCommModeDefault;
      }
      set {
        this.AstroObject.secureCommModeDefault = value;
      }
    }

    [Description("Secure Communication Mode")]
    [DisplayName("Secure Communication Mode")]
    public astro25.ralromex.com.GroupCapabilityProfileSecureCommunicationMode SecureCommunicationMode {
      get {
        return this.AstroObject.secureCommunicationMode;
      }
      set {
        this.AstroObject.secureCommunicationMode = value;
      }
    }

    [DisplayName("Security Group")]
    [Description("Security Group")]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    public SecurityGroupIdentifier SecuritygroupIdentifier {
      get {
        return this.securitygroupIdentifier;
      }
      set {
        this.securitygroupIdentifier = value;
      }
    }

    [DisplayName("Status Acknowledged By")]
    [Description("Status Acknowledged By")]
    public astro25.ralromex.com.GroupCapabilityProfileStatusMessageAckBy StatusMessageAckBy {
      get {
        return this.AstroObject.statusMessageAckBy;
      }
      set {
        this.AstroObject.statusMessageAckBy = value;
      }
    }

    /// <summary>
    /// Hidden from the grid but, lacking XmlIgnore, still written when the wrapper is serialized.
    /// </summary>
    [DisplayName("Date Modified")]
    [Browsable(false)]
    [Description("Date Modified")]
    public string Timestamp {
      get {
        return this.AstroObject.timestamp;
      }
      set {
        this.AstroObject.timestamp = value;
      }
    }

    [DisplayName("User Group")]
    [Description("User Group")]
    [TypeConverter(typeof(ObjectReadOnlyConverter))]
    [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
    public UserGroupIdentifier UsergroupIdentifier {
      get {
        return this.usergroupIdentifier;
      }
      set {
        this.usergroupIdentifier = value;
      }
    }

    /// <summary>
    /// Created by a field initializer, so the lock exists before any constructor body runs.
    /// </summary>
    private object astroLock = new object();
    private astro25.ralromex.com.GroupCapabilityProfile astroObject = new astro25.ralromex.com.GroupCapabilityProfile();

    /// <summary>
    /// Keeps the fresh wrapped object from the field initializer. WireUp is not called.
    /// </summary>
    public GroupCapabilityProfile() {
    }

    /// <summary>
    /// Adopts p as the wrapped object. A null p is stored as given, and the first pass-through
    /// property access then throws NullReferenceException.
    /// </summary>
    public GroupCapabilityProfile(astro25.ralromex.com.GroupCapabilityProfile p) {
      this.AstroObject = p;
    }
  }
}
