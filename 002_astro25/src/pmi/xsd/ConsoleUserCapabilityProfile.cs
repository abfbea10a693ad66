/*
 * Wraps an astro25.ralromex.com.ConsoleUserCapabilityProfile so a console user capability profile
 * can be edited in a property grid and serialized. Most properties read and write one field of the
 * wrapped object with no conversion or range check, so values such as seconds or dB are stored
 * exactly as entered. The two identifier lists and the security group exist only in this wrapper.
 * The nested ConsoleCapabilityProfileType wrapper is tied to the astro object's
 * consolecapabilityprofile in one of two ways. WireUp, run from the parameterless constructor,
 * pushes the wrapper's object into the astro object, and the wrapping constructor does the
 * reverse.
 */
using System;
using System.Collections.Generic;
using astro25.ralromex.com;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace pmi.xsd
{
    [Serializable]
    public class ConsoleUserCapabilityProfile : pmi.xsd.pmiObject
    {
        #region astro
        /// <summary>
        /// The lock covers only getting or swapping the reference, not the field reads and writes
        /// that the properties below make on the returned object.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConsoleUserCapabilityProfile AstroObject
        {
            get
            {
                lock (astroLock) return astroObject;
            }
            set
            {
                lock (astroLock) astroObject = value;
            }
        }
        object astroLock = new object();
        /// <summary>
        /// Starts as a new instance so every pass-through property has a target before any object
        /// is supplied.
        /// </summary>
        private astro25.ralromex.com.ConsoleUserCapabilityProfile astroObject = new astro25.ralromex.com.ConsoleUserCapabilityProfile();
        #endregion astro

        #region properties
        /// <summary>
        /// Stored as a double, so a fractional number of seconds such as 1.5 passes through
        /// unchanged.
        /// </summary>
        [Description("Alert Tone Talk Extend Time (sec)")]
        [DisplayName("Alert Tone Talk Extend Time (sec)")]
        public double AlertToneTalkExtendTime {
            get { return AstroObject.alertToneTalkExtendTime; }
            set { AstroObject.alertToneTalkExtendTime = value; }
        }
        [Description("Alias Source")]
        [DisplayName("Alias Source")]
        public ConsoleUserCapabilityProfileAliasSource AliasSource {
            get { return AstroObject.aliasSource; }
            set { AstroObject.aliasSource = value; }
        }
        [Description("All Mute Capability Enabled")]
        [DisplayName("All Mute Capability Enabled")]
        public ConsoleUserCapabilityProfileAllMuteCapability AllMuteCapability {
            get { return AstroObject.allMuteCapability; }
            set { AstroObject.allMuteCapability = value; }
        }
        /// <summary>
        /// This is a plain int with no clamping, so a negative or large value reaches the wrapped
        /// object as given. The same holds for the timeout, repeat interval, delay and count
        /// properties below.
        /// </summary>
        [Description("All Mute Level (dB)")]
        [DisplayName("All Mute Level (dB)")]
        public int AllMuteLevel {
            get { return AstroObject.allMuteLevel; }
            set { AstroObject.allMuteLevel = value; }
        }
        [Description("All Mute Timeout (sec)")]
        [DisplayName("All Mute Timeout (sec)")]
        public int AllMuteTimeout {
            get { return AstroObject.allMuteTimeout; }
            set { AstroObject.allMuteTimeout = value; }
        }
        [DisplayName("Call Alert Transmit Enabled")]
        [Description("Call Alert Transmit Enabled")]
        public ConsoleUserCapabilityProfileAllowTxCallAlert AllowTxCallAlert {
            get { return AstroObject.allowTxCallAlert; }
            set { AstroObject.allowTxCallAlert = value; }
        }
        /// <summary>
        /// The text is stored as given, and nothing here checks that it is a valid host name.
        /// </summary>
        [DisplayName("CAM Server FQDN")]
        [Description("CAM Server FQDN")]
        public string CamServerFqdn {
            get { return AstroObject.camServerFqdn; }
            set { AstroObject.camServerFqdn = value; }
        }
        [DisplayName("Channel Marker Repeat Interval (sec)")]
        [Description("Channel Marker Repeat Interval (sec)")]
        public int ChannelMarkerRepeatInterval {
            get { return AstroObject.channelMarkerRepeatInterval; }
            set { AstroObject.channelMarkerRepeatInterval = value; }
        }
        [Description("Momentary Override CKR")]
        [TypeConverter(typeof(ListConverter))]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [DisplayName("Momentary Override CKR")]
        public List<CommonReferenceKeyIdentifier> CkrlistList {
            get { return ckrlistList; }
            set { ckrlistList = value; }
        }
        /// <summary>
        /// Starts empty and is held only in this wrapper; no code here copies its entries into
        /// AstroObject. The setter accepts null.
        /// </summary>
        private List<CommonReferenceKeyIdentifier> ckrlistList = new List<CommonReferenceKeyIdentifier>();
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [DisplayName("Console Alert Tone")]
        [TypeConverter(typeof(ListConverter))]
        [Description("Console Alert Tone")]
        public List<ConsoleAlertToneIdentifier> ConsolealerttoneList {
            get { return consolealerttoneList; }
            set { consolealerttoneList = value; }
        }
        /// <summary>
        /// Like the CKR list, this starts empty, lives only in the wrapper and is not copied into
        /// AstroObject by any code here.
        /// </summary>
        private List<ConsoleAlertToneIdentifier> consolealerttoneList = new List<ConsoleAlertToneIdentifier>();
        [Description("Console Capability Profile Type")]
        [TypeConverter(typeof(ObjectConverter))]
        [DisplayName("Console Capability Profile Type")]
        public ConsoleCapabilityProfileType Consolecapabilityprofile {
            get { return consolecapabilityprofile; }
            set { consolecapabilityprofile = value; }
        }
        /// <summary>
        /// Created before the constructor body runs, so WireUp can hand its object to AstroObject.
        /// Assigning a different wrapper through Consolecapabilityprofile does not relink
        /// AstroObject until WireUp is called again.
        /// </summary>
        private ConsoleCapabilityProfileType consolecapabilityprofile = new ConsoleCapabilityProfileType();
        [DisplayName("Telephone Call Enabled")]
        [Description("Telephone Call Enabled")]
        public ConsoleUserCapabilityProfileConsoleTelephonyCapable ConsoleTelephonyCapable {
            get { return AstroObject.consoleTelephonyCapable; }
            set { AstroObject.consoleTelephonyCapable = value; }
        }
        [DisplayName("Call Alert Receive Enabled")]
        [Description("Call Alert Receive Enabled")]
        public ConsoleUserCapabilityProfileDisplayRxCallAlert DisplayRxCallAlert {
            get { return AstroObject.displayRxCallAlert; }
            set { AstroObject.displayRxCallAlert = value; }
        }
        [Description("Duplex Patch Drop Out Delay (sec)")]
        [DisplayName("Duplex Patch Drop Out Delay (sec)")]
        public int DuplexPatchDropoutDelay {
            get { return AstroObject.duplexPatchDropoutDelay; }
            set { AstroObject.duplexPatchDropoutDelay = value; }
        }
        [DisplayName("Patch Private Calls")]
        [Description("Patch Private Calls")]
        public ConsoleUserCapabilityProfileEnablePrivatePatch EnablePrivatePatch {
            get { return AstroObject.enablePrivatePatch; }
            set { AstroObject.enablePrivatePatch = value; }
        }
        [DisplayName("External Paging Capability Enabled")]
        [Description("External Paging Capability Enabled")]
        public ConsoleUserCapabilityProfileExternalPagingCapability ExternalPagingCapability {
            get { return AstroObject.externalPagingCapability; }
            set { AstroObject.externalPagingCapability = value; }
        }
        [Description("Momentary Override")]
        [DisplayName("Momentary Override")]
        public ConsoleUserCapabilityProfileMomentaryOverride MomentaryOverride {
            get { return AstroObject.momentaryOverride; }
            set { AstroObject.momentaryOverride = value; }
        }
        [Description("Momentary Override Auto Key")]
        [DisplayName("Momentary Override Auto Key")]
        public ConsoleUserCapabilityProfileMomentaryOverrideAutoKey MomentaryOverrideAutoKey {
            get { return AstroObject.momentaryOverrideAutoKey; }
            set { AstroObject.momentaryOverrideAutoKey = value; }
        }
        [Description("Monitor On")]
        [DisplayName("Monitor On")]
        public ConsoleUserCapabilityProfileMonitorOn MonitorOn {
            get { return AstroObject.monitorOn; }
            set { AstroObject.monitorOn = value; }
        }
        [DisplayName("Number of APB Transmit")]
        [Description("Number of APB Transmit")]
        public int NumberAPBTransmits {
            get { return AstroObject.numberAPBTransmits; }
            set { AstroObject.numberAPBTransmits = value; }
        }
        [DisplayName("Number of Multi-Select Groups")]
        [Description("Number of Multi-Select Groups")]
        public int NumberMultiSelectGroups {
            get { return AstroObject.numberMultiSelectGroups; }
            set { AstroObject.numberMultiSelectGroups = value; }
        }
        [DisplayName("Number of Patch Groups")]
        [Description("Number of Patch Groups")]
        public int NumberPatchGroups {
            get { return AstroObject.numberPatchGroups; }
            set { AstroObject.numberPatchGroups = value; }
        }
        [XmlIgnore]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        public ulong ObjectId
        {
            get { return AstroObject.objectId;   }
            // Any assignment, 0 included, also sets objectIdSpecified, so the id is treated as
            // present alongside the value.
            set { AstroObject.objectId = value; AstroObject.objectIdSpecified = true; }
        }
        [DisplayName("Paging Capability")]
        [Description("Paging Capability")]
        public ConsoleUserCapabilityProfilePagingCapability PagingCapability {
            get { return AstroObject.pagingCapability; }
            set { AstroObject.pagingCapability = value; }
        }
        [DisplayName("Talk-extend Time (sec)")]
        [Description("Talk-extend Time (sec)")]
        public double PagingTalkExtendTime {
            get { return AstroObject.pagingTalkExtendTime; }
            set { AstroObject.pagingTalkExtendTime = value; }
        }
        [DisplayName("Patch Idle Delay (sec)")]
        [Description("Patch Idle Delay (sec)")]
        public int PatchIdleDelay {
            get { return AstroObject.patchIdleDelay; }
            set { AstroObject.patchIdleDelay = value; }
        }
        [DisplayName("Console User Capabilities Profile Alias")]
        [Description("Console User Capabilities Profile Alias")]
        public string ProfileAlias {
            get { return AstroObject.profileAlias; }
            set { AstroObject.profileAlias = value; }
        }
        /// <summary>
        /// CreateOnly is an attribute on the property only; the setter itself still writes any
        /// value into the wrapped object.
        /// </summary>
        [CreateOnly]
        [Description("Console User Capabilities Profile ID")]
        [DisplayName("Console User Capabilities Profile ID")]
        public int ProfileId {
            get { return AstroObject.profileId; }
            set { AstroObject.profileId = value; }
        }
        [DisplayName("Route Tones to Headset")]
        [Description("Route Tones to Headset")]
        public ConsoleUserCapabilityProfileRouteTonesToHeadset RouteTonesToHeadset {
            get { return AstroObject.routeTonesToHeadset; }
            set { AstroObject.routeTonesToHeadset = value; }
        }
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Security Group")]
        [Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier {
            get { return securitygroupIdentifier; }
            set { securitygroupIdentifier = value; }
        }
        /// <summary>
        /// Exists only in this wrapper and stays null until assigned; it is not written to
        /// AstroObject here.
        /// </summary>
        private SecurityGroupIdentifier securitygroupIdentifier;
        [DisplayName("Sidetone Enabled")]
        [Description("Sidetone Enabled")]
        public ConsoleUserCapabilityProfileSidetoneEnabled SidetoneEnabled {
            get { return AstroObject.sidetoneEnabled; }
            set { AstroObject.sidetoneEnabled = value; }
        }
        [Browsable(false)]
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        public string Timestamp {
            get { return AstroObject.timestamp; }
            set { AstroObject.timestamp = value; }
        }
        #endregion
    
        #region cTors
        public ConsoleUserCapabilityProfile()
        {
            WireUp();
        }

        public ConsoleUserCapabilityProfile(astro25.ralromex.com.ConsoleUserCapabilityProfile p)
        {
            // A null p leaves AstroObject null, and the following line then throws when it reads
            // p.consolecapabilityprofile.
            AstroObject = p;

            // Points the nested wrapper at the child p already holds, so edits through it change
            // p. WireUp is not called on this path.
            this.consolecapabilityprofile.AstroObject = p.consolecapabilityprofile;
        }
        #endregion

        #region mthds
        public override void WireUp()
        {
            base.WireUp();

            // Makes the astro object hold the same ConsoleCapabilityProfileType instance as the
            // nested wrapper, so changes made through either one are seen by both.
            AstroObject.consolecapabilityprofile = this.consolecapabilityprofile.AstroObject;
        }
        #endregion
    }
}
