/*
 * Wraps generated astro25 record objects in classes built for editing in a property grid,
 * serialized with XmlSerializer attributes. pmiObject is the base class; it carries three
 * delegates the host assigns and a WireUp hook. Each wrapper owns an inner AstroObject and
 * forwards its scalar properties straight to that object's fields. Identifier-typed properties and
 * lists are kept in the wrapper's own fields instead. AcimConventionalChannel also holds nested
 * wrappers whose inner objects must be linked into its own AstroObject: WireUp links them one way
 * for a new record, and the wrapping constructor links them the other way for an existing one.
 */
namespace pmi.xsd
{
    /// <summary>
    /// Base for every wrapper. All three delegates are marked XmlIgnore so XmlSerializer skips
    /// them, and Browsable(false) so the property grid does not list them. They stay null until the
    /// host assigns them, so any caller must assign them before invoking.
    /// </summary>
    [System.SerializableAttribute()]
    public class pmiObject
    {
        /// <summary>
        /// Takes a PmiIdentifiers value and returns an untyped object; the caller has to cast the
        /// result.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public System.Func<PmiIdentifiers, System.Object> GetSelectableList { get; set; }

        /// <summary>
        /// Returns the current edit mode as a plain int. Its meaning depends on whoever supplies
        /// the delegate.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public System.Func<int> GetEditMode { get; set; }

        /// <summary>
        /// Takes an untyped argument and returns a pair: the DialogResult of a WinForms dialog plus
        /// an untyped result object. Check Item1 before using Item2.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public System.Func<System.Object, System.Tuple<System.Windows.Forms.DialogResult, System.Object>> GetBilling { get; set; }

        /// <summary>
        /// A no-op here. Overrides link nested wrapper objects into the owner's AstroObject and
        /// call this base first. The base does nothing, so a class that does not override it needs
        /// no call.
        /// </summary>
        public virtual void WireUp() { }
    }

    /// <summary>
    /// Edit wrapper for an access point name record. Its network ID, record ID and timestamp
    /// forward to the inner AstroObject; the security group is held locally.
    /// </summary>
    [System.SerializableAttribute()]
    public class AccessPointName : pmiObject
    {

        /// <summary>
        /// Set only through SecuritygroupIdentifier. Nothing in this class writes it into
        /// AstroObject, so the inner record does not see changes to it.
        /// </summary>
        private SecurityGroupIdentifier securitygroupIdentifier;

        /// <summary>
        /// The lock covers only reading or replacing the reference. Forwarding properties such as
        /// ApnNetworkId get the reference under the lock, then read or write its fields after the
        /// lock is released. Replacing AstroObject therefore redirects every forwarding property at
        /// once.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.v0200.AccessPointName AstroObject { get { lock(astroLock) { return astroObject; } } set {  lock(astroLock) {  astroObject = value; } }}
        /// <summary>
        /// A private per-instance lock object, so outside code cannot lock on it.
        /// </summary>
        private System.Object astroLock = new System.Object();
        /// <summary>
        /// Created eagerly so a parameterless-constructed wrapper can take property writes straight
        /// away. If null is ever assigned to AstroObject, every forwarding getter and setter throws
        /// NullReferenceException.
        /// </summary>
        private astro25.ralromex.com.v0200.AccessPointName astroObject = new astro25.ralromex.com.v0200.AccessPointName() ;

        /// <summary>
        /// Forwards to apnNetworkId. CreateOnly is a project attribute; its effect is decided by
        /// whatever reads it.
        /// </summary>
        [CreateOnly(true)]
        [System.ComponentModel.DisplayName("APN Network ID")]
        [System.ComponentModel.Description("APN Network ID")]
        public string ApnNetworkId { get { return AstroObject.apnNetworkId; } set { AstroObject.apnNetworkId = value; }}

        /// <summary>
        /// Besides storing the value, the setter sets objectIdSpecified, which XmlSerializer checks
        /// before writing objectId. Any assignment, even 0, marks the ID as present. The getter
        /// ignores that flag, so an ID that was never set reads as 0. The property is hidden from
        /// the grid and skipped when the wrapper itself is serialized.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.DisplayName("Record Identifier")]
        [System.ComponentModel.Description("Record Identifier")]
        public ulong ObjectId { get { return AstroObject.objectId; } set { AstroObject.objectId = value; AstroObject.objectIdSpecified=true;}}

        /// <summary>
        /// Shown read-only in the grid through ObjectReadOnlyConverter, but the ellipsis editor can
        /// supply a new value. The setter only replaces the local field.
        /// </summary>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Security Group")]
        [System.ComponentModel.Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier { get { return securitygroupIdentifier; } set { securitygroupIdentifier = value; }}


        /// <summary>
        /// Hidden from the grid but not XmlIgnore'd, so it is still serialized with the wrapper. It
        /// forwards to the inner timestamp string, which is null on a fresh object unless the
        /// generated type sets it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Date Modified")]
        [System.ComponentModel.Description("Date Modified")]
        public string Timestamp { get { return AstroObject.timestamp; } set { AstroObject.timestamp = value; }}
        /// <summary>
        /// Keeps the default inner object. Unlike AcimConventionalChannel it does not call WireUp,
        /// which is harmless here because this class has no nested objects to link.
        /// </summary>
        public AccessPointName()
        {
        }

        /// <summary>
        /// Replaces the default inner object with p, so edits go straight into the caller's
        /// instance. SecuritygroupIdentifier stays null; it is not taken from p.
        /// </summary>
        public AccessPointName(astro25.ralromex.com.v0200.AccessPointName p)
        {
            AstroObject = p;
        }
    }

    /// <summary>
    /// Edit wrapper for a conventional channel record. Scalar settings forward to AstroObject,
    /// three parameter groups are nested wrappers linked into it, and paging formats, talkgroup,
    /// site, keys and frequencies are held locally.
    /// </summary>
    [System.SerializableAttribute()]
    public class AcimConventionalChannel : pmiObject
    {

        /// <summary>
        /// Each of the three nested wrappers is created with its field and owns its own inner
        /// object. WireUp or the wrapping constructor ties each one to the matching child of
        /// AstroObject.
        /// </summary>
        private CommonConvChanAnalogInterfaceParametersType commonconvchananaloginterfaceparameters = new CommonConvChanAnalogInterfaceParametersType();

        private CommonConvChanSignalingParametersType commonconvchansignalingparameters = new CommonConvChanSignalingParametersType();

        private ConventionalChannelType conventionalchannel = new ConventionalChannelType();

        /// <summary>
        /// The frequency list lives only in the wrapper. It starts empty, so FrequencyList is
        /// non-null unless a caller assigns null.
        /// </summary>
        private System.Collections.Generic.List<FrequencyType> frequencyListField = new System.Collections.Generic.List<FrequencyType>();

        /// <summary>
        /// These identifier fields all start null and are set only through their properties. None
        /// of them is written into AstroObject by this class.
        /// </summary>
        private ConventionalChannelGroupIdentifier conventionalchannelgroupIdentifier;
        private ConventionalChannelTalkgroupIdentifier conventionalchanneltalkgroupIdentifier;
        private ConventionalSiteIdentifier conventionalsiteIdentifier;
        private PagingFormatIdentifier dtmftouchcodeIdentifier;
        private PagingFormatIdentifier knoxtouchcodeIdentifier;
        private ConventionalChannelIdentifier mainaltchannelIdentifier;
        private PagingFormatIdentifier motorola56toneIdentifier;
        private PagingFormatIdentifier quickcall1Identifier;
        private PagingFormatIdentifier quickcall2bIdentifier;
        private PagingFormatIdentifier quickcall2cIdentifier;
        private PagingFormatIdentifier quickcall2dIdentifier;
        private PagingFormatIdentifier quickcall2eIdentifier;
        private SecurityGroupIdentifier securitygroupIdentifier;
        private PagingFormatIdentifier singletone05Identifier;
        private PagingFormatIdentifier singletone15Identifier;
        private CommonReferenceKeyIdentifier defaultckrIdentifier;
        /// <summary>
        /// The non-default CKR list is exposed through CkrlistList. Like FrequencyList, it starts
        /// as an empty list held only by the wrapper.
        /// </summary>
        private System.Collections.Generic.List<CommonReferenceKeyIdentifier> mckrListField = new System.Collections.Generic.List<CommonReferenceKeyIdentifier>();

        /// <summary>
        /// Same locking as in AccessPointName: only getting or replacing the reference is guarded.
        /// The generated type here is astro25.ralromex.com.AcimConventionalChannel, with no version
        /// segment in its namespace.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public astro25.ralromex.com.AcimConventionalChannel AstroObject { get { lock(astroLock) { return astroObject; } } set {  lock(astroLock) {  astroObject = value; } }}
        private System.Object astroLock = new System.Object();
        private astro25.ralromex.com.AcimConventionalChannel astroObject = new astro25.ralromex.com.AcimConventionalChannel() ;



        /// <summary>
        /// Forwards to the inner baseType. Because it is an enum, an unset record reads as that
        /// enum's default value.
        /// </summary>
        [System.ComponentModel.DisplayName("Base Type")]
        [System.ComponentModel.Description("Base Type")]
        public astro25.ralromex.com.AcimConventionalChannelBaseType BaseType { get { return AstroObject.baseType; } set { AstroObject.baseType = value; }}

        [CreateOnly(true)]
        [System.ComponentModel.DisplayName("Conventional Channel ID")]
        [System.ComponentModel.Description("Conventional Channel ID")]
        public int ChannelId { get { return AstroObject.channelId; } set { AstroObject.channelId = value; }}

        /// <summary>
        /// ReadOnly(true) blocks editing in the grid only. Code can still assign through the
        /// setter, which writes channelPartition directly.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Channel Partitioning")]
        [System.ComponentModel.Description("Channel Partitioning")]
        public astro25.ralromex.com.AcimConventionalChannelChannelPartition ChannelPartition { get { return AstroObject.channelPartition; } set { AstroObject.channelPartition = value; }}

        /// <summary>
        /// Returns the live list, so adding or removing items changes the wrapper's list in place.
        /// The setter swaps the reference and accepts null.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ListConverter))]
        [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("Non-Default CKR List")]
        [System.ComponentModel.Description("Non-Default CKR List")]
        public System.Collections.Generic.List<CommonReferenceKeyIdentifier> CkrlistList { get { return mckrListField; } set { mckrListField = value; }}

        /// <summary>
        /// The ObjectConverter lets the grid expand this group. Assigning a new wrapper here
        /// replaces only the local field; AstroObject keeps pointing at the old child until WireUp
        /// runs again.
        /// </summary>
        [System.ComponentModel.Description("Common Conv Chan Analog Interface Parameters Type")]
        [System.ComponentModel.DisplayName("Common Conv Chan Analog Interface Parameters Type")]
        [System.ComponentModel.TypeConverter(typeof(ObjectConverter))]
        public CommonConvChanAnalogInterfaceParametersType Commonconvchananaloginterfaceparameters { get { return commonconvchananaloginterfaceparameters; } set { commonconvchananaloginterfaceparameters = value; }}

        /// <summary>
        /// The same rule applies: a replacement wrapper is not seen by AstroObject until WireUp is
        /// called.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ObjectConverter))]
        [System.ComponentModel.DisplayName("Common Conv Chan Signaling Parameters Type")]
        [System.ComponentModel.Description("Common Conv Chan Signaling Parameters Type")]
        public CommonConvChanSignalingParametersType Commonconvchansignalingparameters { get { return commonconvchansignalingparameters; } set { commonconvchansignalingparameters = value; }}

        /// <summary>
        /// Also nested and linked only by WireUp or the wrapping constructor; the setter alone does
        /// not update AstroObject.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ObjectConverter))]
        [System.ComponentModel.DisplayName("Conventional Channel Type")]
        [System.ComponentModel.Description("Conventional Channel Type")]
        public ConventionalChannelType Conventionalchannel { get { return conventionalchannel; } set { conventionalchannel = value; }}


        /// <summary>
        /// Marked CreateOnly like ChannelId and ConventionalsiteIdentifier. The value is picked
        /// through the ellipsis editor and stored only locally.
        /// </summary>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [System.ComponentModel.DisplayName("Conventional Channel Group")]
        [System.ComponentModel.Description("Conventional Channel Group")]
        public ConventionalChannelGroupIdentifier ConventionalchannelgroupIdentifier { get { return conventionalchannelgroupIdentifier; } set { conventionalchannelgroupIdentifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Conventional Talkgroup")]
        [System.ComponentModel.Description("Conventional Talkgroup")]
        public ConventionalChannelTalkgroupIdentifier ConventionalchanneltalkgroupIdentifier { get { return conventionalchanneltalkgroupIdentifier; } set { conventionalchanneltalkgroupIdentifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [System.ComponentModel.DisplayName("Site Configuration")]
        [System.ComponentModel.Description("Site Configuration")]
        public ConventionalSiteIdentifier ConventionalsiteIdentifier { get { return conventionalsiteIdentifier; } set { conventionalsiteIdentifier = value; }}


        /// <summary>
        /// The single default CKR. Further keys go in CkrlistList.
        /// </summary>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Default CKR")]
        [System.ComponentModel.Description("Default CKR")]
        public CommonReferenceKeyIdentifier DefaultckrIdentifier { get { return defaultckrIdentifier; } set { defaultckrIdentifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format DTMF Touch Code")]
        [System.ComponentModel.Description("Paging Format DTMF Touch Code")]
        public PagingFormatIdentifier DtmftouchcodeIdentifier { get { return dtmftouchcodeIdentifier; } set { dtmftouchcodeIdentifier = value; }}

        /// <summary>
        /// Forwards to freqSelect as a plain int. No range is checked here.
        /// </summary>
        [System.ComponentModel.DisplayName("Conventional Frequency Select")]
        [System.ComponentModel.Description("Conventional Frequency Select")]
        public int FreqSelect { get { return AstroObject.freqSelect; } set { AstroObject.freqSelect = value; }}


        /// <summary>
        /// Returns the live wrapper-held list; changes are not copied into AstroObject by this
        /// class.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ListConverter))]
        [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("Channel Frequencies")]
        [System.ComponentModel.Description("Channel Frequencies")]
        public System.Collections.Generic.List<FrequencyType> FrequencyList { get { return this.frequencyListField; } set { this.frequencyListField = value; }}

        /// <summary>
        /// Nullable, so null passes straight through to the inner field and means no value is set.
        /// </summary>
        [System.ComponentModel.DisplayName("Ignore Call To Other")]
        [System.ComponentModel.Description("Ignore Call To Other")]
        public System.Nullable<astro25.ralromex.com.AcimConventionalChannelIgnoreMobileToMobileCall> IgnoreMobileToMobileCall { get { return AstroObject.ignoreMobileToMobileCall; } set { AstroObject.ignoreMobileToMobileCall = value; }}

        /// <summary>
        /// Each enum-typed property like this one reads and writes the generated field directly. No
        /// conversion or validation happens in the wrapper.
        /// </summary>
        [System.ComponentModel.DisplayName("4 Wire Impedance (Ohms)")]
        [System.ComponentModel.Description("4 Wire Impedance (Ohms)")]
        public astro25.ralromex.com.AcimConventionalChannelImpedance Impedance { get { return AstroObject.impedance; } set { AstroObject.impedance = value; }}

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Interface Type")]
        [System.ComponentModel.Description("Interface Type")]
        public astro25.ralromex.com.AcimConventionalChannelInterfaceType InterfaceType { get { return AstroObject.interfaceType; } set { AstroObject.interfaceType = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format Knox Touch Code")]
        [System.ComponentModel.Description("Paging Format Knox Touch Code")]
        public PagingFormatIdentifier KnoxtouchcodeIdentifier { get { return knoxtouchcodeIdentifier; } set { knoxtouchcodeIdentifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Main/Alternate Configuration")]
        [System.ComponentModel.Description("Main/Alternate Configuration")]
        public ConventionalChannelIdentifier MainaltchannelIdentifier { get { return mainaltchannelIdentifier; } set { mainaltchannelIdentifier = value; }}

        [System.ComponentModel.DisplayName("MDC Signaling Capability")]
        [System.ComponentModel.Description("MDC Signaling Capability")]
        public astro25.ralromex.com.AcimConventionalChannelMdcSignalingCapability MdcSignalingCapability { get { return AstroObject.mdcSignalingCapability; } set { AstroObject.mdcSignalingCapability = value; }}

        [System.ComponentModel.DisplayName("Method to Key the Transmitter")]
        [System.ComponentModel.Description("Method to Key the Transmitter")]
        public astro25.ralromex.com.AcimConventionalChannelMethodToKeyTransmitter MethodToKeyTransmitter { get { return AstroObject.methodToKeyTransmitter; } set { AstroObject.methodToKeyTransmitter = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format Motorola 5/6 Tone")]
        [System.ComponentModel.Description("Paging Format Motorola 5/6 Tone")]
        public PagingFormatIdentifier Motorola56toneIdentifier { get { return motorola56toneIdentifier; } set { motorola56toneIdentifier = value; }}


        [System.ComponentModel.DisplayName("Node Type")]
        [System.ComponentModel.Description("Node Type")]
        public astro25.ralromex.com.AcimConventionalChannelNodeType NodeType { get { return AstroObject.nodeType; } set { AstroObject.nodeType = value; }}

        /// <summary>
        /// As in AccessPointName, the setter also sets objectIdSpecified, so assigning 0 still
        /// makes the ID appear in serialized output.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.DisplayName("Record Identifier")]
        [System.ComponentModel.Description("Record Identifier")]
        public ulong ObjectId { get { return AstroObject.objectId; } set { AstroObject.objectId = value; AstroObject.objectIdSpecified=true;}}

        [System.ComponentModel.DisplayName("Outbound PTT ID")]
        [System.ComponentModel.Description("Outbound PTT ID")]
        public astro25.ralromex.com.AcimConventionalChannelOutboundPttId OutboundPttId { get { return AstroObject.outboundPttId; } set { AstroObject.outboundPttId = value; }}

        [System.ComponentModel.DisplayName("Page De-emphasis")]
        [System.ComponentModel.Description("Page De-emphasis")]
        public astro25.ralromex.com.AcimConventionalChannelPageDeemphasis PageDeemphasis { get { return AstroObject.pageDeemphasis; } set { AstroObject.pageDeemphasis = value; }}

        /// <summary>
        /// Stored as given into preTimeDelay. The display name gives the unit as milliseconds; the
        /// wrapper does no range checking.
        /// </summary>
        [System.ComponentModel.DisplayName("Pre-time Delay (msec)")]
        [System.ComponentModel.Description("Pre-time Delay (msec)")]
        public int PreTimeDelay { get { return AstroObject.preTimeDelay; } set { AstroObject.preTimeDelay = value; }}


        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format QuickCall I")]
        [System.ComponentModel.Description("Paging Format QuickCall I")]
        public PagingFormatIdentifier Quickcall1Identifier { get { return quickcall1Identifier; } set { quickcall1Identifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format QuickCall II B")]
        [System.ComponentModel.Description("Paging Format QuickCall II B")]
        public PagingFormatIdentifier Quickcall2bIdentifier { get { return quickcall2bIdentifier; } set { quickcall2bIdentifier = value; }}


        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format QuickCall II C")]
        [System.ComponentModel.Description("Paging Format QuickCall II C")]
        public PagingFormatIdentifier Quickcall2cIdentifier { get { return quickcall2cIdentifier; } set { quickcall2cIdentifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format QuickCall II D")]
        [System.ComponentModel.Description("Paging Format QuickCall II D")]
        public PagingFormatIdentifier Quickcall2dIdentifier { get { return quickcall2dIdentifier; } set { quickcall2dIdentifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format QuickCall II E")]
        [System.ComponentModel.Description("Paging Format QuickCall II E")]
        public PagingFormatIdentifier Quickcall2eIdentifier { get { return quickcall2eIdentifier; } set { quickcall2eIdentifier = value; }}

        [System.ComponentModel.DisplayName("Secure Key In")]
        [System.ComponentModel.Description("Secure Key In")]
        public astro25.ralromex.com.AcimConventionalChannelSecureKeyIn SecureKeyIn { get { return AstroObject.secureKeyIn; } set { AstroObject.secureKeyIn = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Security Group")]
        [System.ComponentModel.Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier { get { return securitygroupIdentifier; } set { securitygroupIdentifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format Single Tone 0.5")]
        [System.ComponentModel.Description("Paging Format Single Tone 0.5")]
        public PagingFormatIdentifier Singletone05Identifier { get { return singletone05Identifier; } set { singletone05Identifier = value; }}

        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
        [System.ComponentModel.DisplayName("Paging Format Single Tone 1.5")]
        [System.ComponentModel.Description("Paging Format Single Tone 1.5")]
        public PagingFormatIdentifier Singletone15Identifier { get { return singletone15Identifier; } set { singletone15Identifier = value; }}

        /// <summary>
        /// Hidden from the grid yet still serialized with the wrapper, since it has no XmlIgnore.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Date Modified")]
        [System.ComponentModel.Description("Date Modified")]
        public string Timestamp { get { return AstroObject.timestamp; } set { AstroObject.timestamp = value; }}

        /// <summary>
        /// Like PreTimeDelay, passed straight to tonePreTimeDelay with no range check.
        /// </summary>
        [System.ComponentModel.DisplayName("Tone Pre-time Delay (msec)")]
        [System.ComponentModel.Description("Tone Pre-time Delay (msec)")]
        public int TonePreTimeDelay { get { return AstroObject.tonePreTimeDelay; } set { AstroObject.tonePreTimeDelay = value; }}

        /// <summary>
        /// Read-only in the grid, but the setter still writes transmitMode when called from code.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Transmit Mode")]
        [System.ComponentModel.Description("Transmit Mode")]
        public astro25.ralromex.com.AcimConventionalChannelTransmitMode TransmitMode { get { return AstroObject.transmitMode; } set { AstroObject.transmitMode = value; }}

        [System.ComponentModel.DisplayName("Transmit Mode/Secure Communication Mode Default")]
        [System.ComponentModel.Description("Transmit Mode/Secure Communication Mode Default")]
        public astro25.ralromex.com.AcimConventionalChannelTransmitModeDefault TransmitModeDefault { get { return AstroObject.transmitModeDefault; } set { AstroObject.transmitModeDefault = value; }}

        [System.ComponentModel.DisplayName("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)")]
        [System.ComponentModel.Description("2 Wire Tx/Rx or 4 Wire Tx Impedance (Ohms)")]
        public astro25.ralromex.com.AcimConventionalChannelTwoWireTxRxorFourWireTxImped TwoWireTxRxorFourWireTxImped { get { return AstroObject.twoWireTxRxorFourWireTxImped; } set { AstroObject.twoWireTxRxorFourWireTxImped = value; }}

        [System.ComponentModel.DisplayName("Clock Source")]
        [System.ComponentModel.Description("Clock Source")]
        public astro25.ralromex.com.AcimConventionalChannelV24ClockSource V24ClockSource { get { return AstroObject.v24ClockSource; } set { AstroObject.v24ClockSource = value; }}


        /// <summary>
        /// Field initializers have already created astroObject and the three nested wrappers, so
        /// WireUp can link them. Without this call the new AstroObject would keep whatever children
        /// its own constructor gives it, and edits made through the nested wrappers would not reach
        /// it.
        /// </summary>
        public AcimConventionalChannel()
        {
            WireUp();
        }

        /// <summary>
        /// Field initializers still run first, so default wrappers and a default inner object are
        /// built and then left behind. The linking here runs from the record into the wrappers, the
        /// reverse of WireUp. Each nested wrapper is pointed at p's existing child; a child that is
        /// null in p gives that wrapper a null inner object. Identifier fields and lists keep their
        /// defaults: null or empty.
        /// </summary>
        public AcimConventionalChannel(astro25.ralromex.com.AcimConventionalChannel p)
        {
            AstroObject = p;
            // This must follow the AstroObject assignment so that the wrappers and the new record
            // share the same child objects.
            commonconvchananaloginterfaceparameters.AstroObject = p.commonconvchananaloginterfaceparameters; 
            commonconvchansignalingparameters.AstroObject = p.commonconvchansignalingparameters; 
            conventionalchannel.AstroObject = p.conventionalchannel; 
        }

        /// <summary>
        /// Copies each nested wrapper's inner object into the matching AstroObject child, making
        /// edits through Commonconvchananaloginterfaceparameters and the other two groups land in
        /// the record. Call it again after replacing a nested wrapper or AstroObject so the links
        /// match. The base call comes first, as the base class requires.
        /// </summary>
        public override void WireUp()
        {
            base.WireUp();

            AstroObject.commonconvchananaloginterfaceparameters = commonconvchananaloginterfaceparameters.AstroObject;
            AstroObject.commonconvchansignalingparameters = commonconvchansignalingparameters.AstroObject;
            AstroObject.conventionalchannel = conventionalchannel.AstroObject;
        }
    }
}
