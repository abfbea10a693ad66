/*
 * Wraps schema-bound data classes for conventional broadcast data agencies, their IP address
 * entries, channel groups, channel settings, home zone maps and unit ID home zone ranges so they
 * can be edited in a property grid and written as XML. Each wrapper owns one inner object of the
 * same-named schema type, reached through a lock-guarded AstroObject property, and most simple
 * properties read and write that object's fields directly. Identifier references and child lists
 * are kept in the wrapper's own fields instead, so they are not part of the inner object. Parent
 * wrappers hold lists of child wrappers: an agency holds its IP address entries and a home zone
 * map holds its unit ID ranges.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace pmi.xsd
{
    #region Conventional Broadcast Data Agency Definition

    // <xs:complexType name="ConventionalBroadcastDataAgency">
    [Serializable]
    public class ConventionalBroadcastDataAgency : pmiObject
    {
        /// <summary>
        /// Per-instance monitor used only by the AstroObject accessors. It guards reading and
        /// replacing the inner object reference, not the field reads and writes that the forwarding
        /// properties then perform on that object.
        /// </summary>
        object astroLock = new object();
        // <xs:element name="alias" type="ShortStringType">
        [Description("Conventional Broadcast Data Agency Alias")]
        [DisplayName("Conventional Broadcast Data Agency Alias")]
        public string Alias
        {
            // Reads through AstroObject, so the lock is held only while the reference is fetched;
            // the field read or write itself happens after the lock has been released.
            get { return AstroObject.alias; }
            set { AstroObject.alias = value; }
        }

        // <xs:element name="bcastDataAgencyId" type="Integer65535Type">
        [CreateOnly(true)]
        [DisplayName("Conventional Broadcast Data Agency Unit ID")]
        [Description("Conventional Broadcast Data Agency Unit ID")]
        public int BcastDataAgencyId
        {
            // The schema type is Integer65535Type, but the property is a plain int with no range
            // check here; whatever is assigned goes straight into the inner object's field.
            get { return AstroObject.bcastDataAgencyId; }
            set { AstroObject.bcastDataAgencyId = value; }
        }

        // <xs:element name="bcastOutboundEncryptionMode" type="ConventionalBroadcastDataAgencyBcastOutboundEncryptionMode">
        [DisplayName("Outbound Encryption Mode")]
        [Description("Outbound Encryption Mode")]
        public astro25.ralromex.com.ConventionalBroadcastDataAgencyBcastOutboundEncryptionMode
            BcastOutboundEncryptionMode
        {
            get { return AstroObject.bcastOutboundEncryptionMode; }
            set { AstroObject.bcastOutboundEncryptionMode = value; }
        }

        // <xs:element name="bcastTimeSensitivity" type="ConventionalBroadcastDataAgencyBcastTimeSensitivity">
        [DisplayName("Time Sensitive")]
        [Description("Time Sensitive")]
        public astro25.ralromex.com.ConventionalBroadcastDataAgencyBcastTimeSensitivity
            BcastTimeSensitivity
        {
            get { return AstroObject.bcastTimeSensitivity; }
            set { AstroObject.bcastTimeSensitivity = value; }
        }

        // <xs:element name="commonreferencekeyIdentifier" type="CommonReferenceKeyIdentifierType" minOccurs="0">
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Common Key Reference")]
        [Description("Common Key Reference")]
        public CommonReferenceKeyIdentifier CommonreferencekeyIdentifier
        {
            // Unlike the scalar properties, this value lives in the wrapper field below and not in
            // the inner object, so replacing AstroObject or building from an existing inner object
            // leaves it as it was.
            get
            {
                return commonreferencekeyIdentifier;
            }

            set
            {
                commonreferencekeyIdentifier = value;
            }
        }
        /// <summary>
        /// Starts as null, which matches the optional element (minOccurs 0) in the schema.
        /// </summary>
        CommonReferenceKeyIdentifier commonreferencekeyIdentifier;
 

        // <xs:element name="conventionalbroadcastdataipaddress" type="ConventionalBroadcastDataIpAddressType" minOccurs="0" maxOccurs="unbounded">
        [TypeConverter(typeof(ListConverter))]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [DisplayName("IP Identity")]
        [Description("IP Identity")]
        public List<ConventionalBroadcastDataIpAddressType> ConventionalbroadcastdataipaddressList
        {
            // Returns the live list, so callers that add or remove entries change this wrapper
            // directly. The setter swaps the whole reference, and a null assigned here is stored
            // as is.
            get
            {
                return conventionalbroadcastdataipaddressList;
            }

            set
            {
                conventionalbroadcastdataipaddressList = value;
            }
        }
        /// <summary>
        /// Initialized to an empty list so a fresh wrapper, including one built by the XML
        /// serializer, can be appended to without a null check.
        /// </summary>
        List<ConventionalBroadcastDataIpAddressType> conventionalbroadcastdataipaddressList = new List<ConventionalBroadcastDataIpAddressType>();

        // <xs:element name="securitygroupIdentifier" type="SecurityGroupIdentifierType">
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Security Group")]
        [Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            // Kept in the wrapper like the other identifier references and starts null; it is not
            // copied from or into the inner object.
            get
            {
                return securitygroupIdentifier;
            }

            set
            {
                securitygroupIdentifier = value;
            }
        }
        SecurityGroupIdentifier securitygroupIdentifier;

        /// <summary>
        /// Default inner object, so a wrapper made with the parameterless constructor has a
        /// non-null target for every forwarding property.
        /// </summary>
        private astro25.ralromex.com.ConventionalBroadcastDataAgency astroObject = new astro25.ralromex.com.ConventionalBroadcastDataAgency();

        /// <summary>
        /// Hidden from XML serialization and from the property grid; the forwarding properties
        /// expose the inner object's fields instead, so its data reaches the XML only through them.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConventionalBroadcastDataAgency AstroObject
        {
            // Monitor.Enter with the ref flag sets lockTaken only once the lock is actually held,
            // and the finally block exits only in that case, so an exception during entry never
            // releases a lock that was not taken. This is the same behaviour as a C# lock
            // statement.
            get
            {
                bool lockTaken = false;
                astro25.ralromex.com.ConventionalBroadcastDataAgency ret;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    ret = astroObject;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
                return ret;
            }
            // Replacing the reference rebinds every forwarding property at once, while
            // wrapper-held identifiers and the IP address list keep their old values.
            set
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    astroObject = value;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
            }
        } 

        /// <summary>
        /// XmlIgnore keeps the record identifier out of this wrapper's XML; the value is stored
        /// only in the inner object.
        /// </summary>
        [XmlIgnore]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            // Setting the value also raises objectIdSpecified, the companion flag XmlSerializer
            // checks before writing an optional element with a matching name; without it a set
            // identifier would be omitted. The getter does not consult the flag, so an identifier
            // that was never set reads as 0.
            set
            {
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// Has no XmlIgnore, so unlike ObjectId it is written with the wrapper's XML, while
        /// Browsable(false) still keeps it out of the property grid.
        /// </summary>
        [Browsable(false)]
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        public string Timestamp
        {
            get { return AstroObject.timestamp; }
            set { AstroObject.timestamp = value; }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when reading;
        /// this one keeps the default inner object and the empty IP address list.
        /// </summary>
        public ConventionalBroadcastDataAgency()
        { 
        }
        /// <summary>
        /// Adopts the given inner object by reference, so later edits through this wrapper change p
        /// itself. Identifier references and the IP address list are not derived from p and stay
        /// null or empty. A null p leaves AstroObject null, after which every forwarding property
        /// throws NullReferenceException.
        /// </summary>
        public ConventionalBroadcastDataAgency(astro25.ralromex.com.ConventionalBroadcastDataAgency p)
        {
            this.AstroObject = p;
        }
    }   
    #endregion

    #region Conventional Broadcast Data IP Address Type Definition

    //    <xs:complexType name="ConventionalBroadcastDataIpAddressType">
    [Serializable]
    public class ConventionalBroadcastDataIpAddressType 
    {
        /// <summary>
        /// Unlike the agency, this entry class has no base type, no Timestamp and no inherited
        /// members; its monitor plays the same reference-only role.
        /// </summary>
        object astroLock = new object();
        // <xs:element name="accesspointnameIdentifier" type="AccessPointNameIdentifierType"> 
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [DisplayName("Access Point Name")]
        [Description("Access Point Name")]
        public AccessPointNameIdentifier AccesspointnameIdentifier
        {
            // The access point name, IP address and zone together describe one entry, but only
            // IpAddress is stored in the inner object; this reference and ZoneIdentifier live in
            // wrapper fields.
            get
            {
                return accesspointnameIdentifier;
            }

            set
            {
                accesspointnameIdentifier = value;
            }
        }
        AccessPointNameIdentifier accesspointnameIdentifier;
 

        // <xs:element name="ipAddress" type="IpAddressType">
        [DisplayName("IP Address for Zone")]
        [Description("IP Address for Zone")]
        public string IpAddress
        {
            // Kept as a string in the inner object; no address format check happens in this
            // setter.
            get { return AstroObject.ipAddress; }
            set { AstroObject.ipAddress = value; }
        }

        // <xs:element name="zoneIdentifier" type="ZoneIdentifierType">
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [DisplayName("Zone")]
        [Description("Zone")]
        public ZoneIdentifier ZoneIdentifier
        {
            get
            {
                return zoneIdentifier;
            }

            set
            {
                zoneIdentifier = value;
            }
        }
        ZoneIdentifier zoneIdentifier;
        /// <summary>
        /// Default inner entry, so IpAddress and ObjectId work on a freshly constructed wrapper.
        /// </summary>
        private astro25.ralromex.com.ConventionalBroadcastDataIpAddressType astroObject = new astro25.ralromex.com.ConventionalBroadcastDataIpAddressType();

        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConventionalBroadcastDataIpAddressType AstroObject
        {
            // Same guarded read as the agency wrapper: the flag ensures Exit runs only when Enter
            // succeeded.
            get
            {
                bool lockTaken = false;
                astro25.ralromex.com.ConventionalBroadcastDataIpAddressType ret;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    ret = astroObject;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
                return ret;
            }
            // Swapping the inner entry leaves AccesspointnameIdentifier and ZoneIdentifier
            // unchanged.
            set
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    astroObject = value;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
            }
        }
        [XmlIgnore]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            // Writes the identifier and marks it present for serialization; the two AstroObject
            // reads take the lock separately.
            set
            {
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }
        /// <summary>
        /// Lets XmlSerializer create entries while it reads an agency's IP address list.
        /// </summary>
        public ConventionalBroadcastDataIpAddressType()
        {
        }
        /// <summary>
        /// Wraps an existing inner entry by reference; the access point name and zone references
        /// start null because they are not taken from p.
        /// </summary>
        public ConventionalBroadcastDataIpAddressType(astro25.ralromex.com.ConventionalBroadcastDataIpAddressType p)
        {
            this.AstroObject = p;
        }
    }
    #endregion
    #region Conventional Channel Group Definition

    // <xs:complexType name="ConventionalChannelGroup">
    [Serializable]
    public class ConventionalChannelGroup : pmiObject
    {
        /// <summary>
        /// Channel group monitor; as elsewhere, it protects only the swap of the inner group
        /// reference.
        /// </summary>
        object astroLock = new object();
        // <xs:element name="conventionalChannelGroupAlias" type="ShortStringType">
        [DisplayName("Conventional Channel Group Alias")]
        [Description("Conventional Channel Group Alias")]
        public string ConventionalChannelGroupAlias
        {
            get { return AstroObject.conventionalChannelGroupAlias; }
            set { AstroObject.conventionalChannelGroupAlias = value; }
        }

        // <xs:element name="conventionalChannelGroupId" type="Integer65535Type">
        [DisplayName("Conventional Channel Group ID")]
        [Description("Conventional Channel Group ID")]
        [CreateOnly(true)]
        public int ConventionalChannelGroupId
        {
            // Integer65535Type in the schema, plain int here, with no range check before it
            // reaches the inner object.
            get { return AstroObject.conventionalChannelGroupId; }
            set { AstroObject.conventionalChannelGroupId = value; }
        }


        // <xs:element name="limitedIdSpace" type="ConventionalChannelGroupLimitedIdSpace">
        [CreateOnly(true)]
        [DisplayName("Limited ID Space")]
        [Description("Limited ID Space")]
        public astro25.ralromex.com.ConventionalChannelGroupLimitedIdSpace
            LimitedIdSpace
        {
            // This and the two MDC settings that follow forward straight to the inner object;
            // their value types come from the schema-bound classes.
            get { return AstroObject.limitedIdSpace; }
            set { AstroObject.limitedIdSpace = value; }
        }

        // <xs:element name="mdcIdRange" type="ConventionalChannelGroupMdcIdRange">
        [CreateOnly(true)]
        [DisplayName("MDC ID Range")]
        [Description("MDC ID Range")]
        public astro25.ralromex.com.ConventionalChannelGroupMdcIdRange
            MdcIdRange
        {
            get { return AstroObject.mdcIdRange; }
            set { AstroObject.mdcIdRange = value; }
        }

        // <xs:element name="mdcSignalingChannelGroup" type="ConventionalChannelGroupMdcSignalingChannelGroup">
        [CreateOnly(true)]
        [DisplayName("MDC Signaling Channel Group")]
        [Description("MDC Signaling Channel Group")]
        public astro25.ralromex.com.ConventionalChannelGroupMdcSignalingChannelGroup
            MdcSignalingChannelGroup
        {
            get { return AstroObject.mdcSignalingChannelGroup; }
            set { AstroObject.mdcSignalingChannelGroup = value; }
        }


        // <xs:element name="securitygroupIdentifier" type="SecurityGroupIdentifierType">
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Security Group")]
        [Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            // Kept in the wrapper and starts null; the inner group object carries no copy of it.
            get
            {
                return securitygroupIdentifier;
            }

            set
            {
                securitygroupIdentifier = value;
            }
        }
        SecurityGroupIdentifier securitygroupIdentifier;

        /// <summary>
        /// Default inner group, so every forwarding property has a target before any object is
        /// adopted.
        /// </summary>
        private astro25.ralromex.com.ConventionalChannelGroup astroObject = new astro25.ralromex.com.ConventionalChannelGroup();

        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConventionalChannelGroup AstroObject
        {
            // Lock is entered with the ref flag and released in finally only if taken.
            get
            {
                bool lockTaken = false;
                astro25.ralromex.com.ConventionalChannelGroup ret;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    ret = astroObject;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
                return ret;
            }
            set
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    astroObject = value;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
            }
        }
        [XmlIgnore]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            // Raises objectIdSpecified together with the value so the serializer emits the
            // identifier.
            set
            {
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// Serialized with the wrapper but not shown in the property grid.
        /// </summary>
        [Browsable(false)]
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        public string Timestamp
        {
            get { return AstroObject.timestamp; }
            set { AstroObject.timestamp = value; }
        }

        /// <summary>
        /// Parameterless constructor for the serializer; it keeps the default inner group and a
        /// null security group.
        /// </summary>
        public ConventionalChannelGroup()
        {
           
        }
        /// <summary>
        /// Shares p by reference; SecuritygroupIdentifier is not read from it and stays null.
        /// </summary>
        public ConventionalChannelGroup(astro25.ralromex.com.ConventionalChannelGroup p)
        {
            this.AstroObject = p;
        }
    }
    #endregion
    #region Conventional Channel Type Definition

    // <xs:complexType name="ConventionalChannelType">
    [Serializable]
    public class ConventionalChannelType
    {
        /// <summary>
        /// Every property of this class forwards to the inner object, so unlike the other wrappers
        /// it has no wrapper-held identifiers or lists, and it exposes no ObjectId or Timestamp.
        /// </summary>
        object astroLock = new object();
        // <xs:element name="advancedSecureNet" type="ConventionalChannelTypeAdvancedSecureNet">
        [DisplayName("Advanced SecureNet")]
        [Description("Advanced SecureNet")]
        public astro25.ralromex.com.ConventionalChannelTypeAdvancedSecureNet
            AdvancedSecureNet
        {
            get { return AstroObject.advancedSecureNet; }
            set { AstroObject.advancedSecureNet = value; }
        }

        // <xs:element name="channelAlias" type="ShortStringType">
        [DisplayName("Conventional Channel Alias")]
        [Description("Conventional Channel Alias")]
        public string ChannelAlias
        {
            get { return AstroObject.channelAlias; }
            set { AstroObject.channelAlias = value; }
        }

        // <xs:element name="channelMarker" type="ConventionalChannelTypeChannelMarker">
        [DisplayName("Channel Marker Enabled")]
        [Description("Channel Marker Enabled")]
        public astro25.ralromex.com.ConventionalChannelTypeChannelMarker
            ChannelMarker
        {
            get { return AstroObject.channelMarker; }
            set { AstroObject.channelMarker = value; }
        }

        // <xs:element name="channelPriority" type="ConventionalChannelTypeChannelPriority">
        [DisplayName("Conventional Channel Priority")]
        [Description("Conventional Channel Priority")]
        public int ChannelPriority
        {
            // Exposed as an int and passed through without bounds checking.
            get { return AstroObject.channelPriority; }
            set { AstroObject.channelPriority = value; }
        }

        // <xs:element name="channelRole" type="ConventionalChannelTypeChannelRole">
        [DisplayName("Channel Role")]
        [Description("Channel Role")]
        public astro25.ralromex.com.ConventionalChannelTypeChannelRole
            ChannelRole
        {
            get { return AstroObject.channelRole; }
            set { AstroObject.channelRole = value; }
        }

        // <xs:element name="criticalResourceSelect" type="ConventionalChannelTypeCriticalResourceSelect">
        [DisplayName("Critical Resource Select")]
        [Description("Critical Resource Select")]
        public astro25.ralromex.com.ConventionalChannelTypeCriticalResourceSelect
            CriticalResourceSelect
        {
            get { return AstroObject.criticalResourceSelect; }
            set { AstroObject.criticalResourceSelect = value; }
        }

        // <xs:element name="inboundCall" type="ConventionalChannelTypeInboundCall">
        [DisplayName("Inbound Call")]
        [Description("Inbound Call")]
        public astro25.ralromex.com.ConventionalChannelTypeInboundCall
            InboundCall
        {
            get { return AstroObject.inboundCall; }
            set { AstroObject.inboundCall = value; }
        }

        // <xs:element name="instantTransmit" type="ConventionalChannelTypeInstantTransmit">
        [DisplayName("Instant Transmit")]
        [Description("Instant Transmit")]
        public astro25.ralromex.com.ConventionalChannelTypeInstantTransmit
            InstantTransmit
        {
            get { return AstroObject.instantTransmit; }
            set { AstroObject.instantTransmit = value; }
        }

        // <xs:element name="logging" type="ConventionalChannelTypeLogging">
        [DisplayName("Logging")]
        [Description("Logging")]
        public astro25.ralromex.com.ConventionalChannelTypeLogging
            Logging
        {
            get { return AstroObject.logging; }
            set { AstroObject.logging = value; }
        }

        // <xs:element name="patch" type="ConventionalChannelTypePatch">
        [DisplayName("Patch")]
        [Description("Patch")]
        public astro25.ralromex.com.ConventionalChannelTypePatch
            Patch
        {
            get { return AstroObject.patch; }
            set { AstroObject.patch = value; }
        }

        // <xs:element name="pttIdStatus" type="ConventionalChannelTypePttIdStatus">
        [DisplayName("PTT ID Status")]
        [Description("PTT ID Status")]
        public astro25.ralromex.com.ConventionalChannelTypePttIdStatus
            PttIdStatus
        {
            get { return AstroObject.pttIdStatus; }
            set { AstroObject.pttIdStatus = value; }
        }

        // <xs:element name="secureCommunicationMode" type="ConventionalChannelTypeSecureCommunicationMode">
        [CreateOnly(true)]
        [DisplayName("Secure Communication Mode")]
        [Description("Secure Communication Mode")]
        public astro25.ralromex.com.ConventionalChannelTypeSecureCommunicationMode
            SecureCommunicationMode
        {
            // Marked CreateOnly like the identifier fields of the other classes; the value still
            // forwards directly to the inner object.
            get { return AstroObject.secureCommunicationMode; }
            set { AstroObject.secureCommunicationMode = value; }
        }

        // <xs:element name="singleSelect" type="ConventionalChannelTypeSingleSelect">
        [DisplayName("Single Select")]
        [Description("Single Select")]
        public astro25.ralromex.com.ConventionalChannelTypeSingleSelect
            SingleSelect
        {
            get { return AstroObject.singleSelect; }
            set { AstroObject.singleSelect = value; }
        }

        // <xs:element name="volumeControl" type="ConventionalChannelTypeVolumeControl">
        [DisplayName("Volume Control")]
        [Description("Volume Control")]
        public astro25.ralromex.com.ConventionalChannelTypeVolumeControl
            VolumeControl
        {
            get { return AstroObject.volumeControl; }
            set { AstroObject.volumeControl = value; }
        }

        /// <summary>
        /// Default inner channel settings, so all getters work on a new wrapper.
        /// </summary>
        private astro25.ralromex.com.ConventionalChannelType astroObject = new astro25.ralromex.com.ConventionalChannelType();
        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConventionalChannelType AstroObject
        {
            // Reference read under the monitor; the flag keeps Exit paired with a successful
            // Enter.
            get
            {
                bool lockTaken = false;
                astro25.ralromex.com.ConventionalChannelType ret;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    ret = astroObject;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
                return ret;
            }
            // Replacing the inner object switches every channel setting at once, since none are
            // kept in the wrapper.
            set
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    astroObject = value;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
            }
        } 
 
        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public ConventionalChannelType()
        {           
        }
        /// <summary>
        /// Because all properties forward to the inner object, wrapping p exposes every one of its
        /// settings and none stay at defaults; a null p makes every property throw
        /// NullReferenceException.
        /// </summary>
        public ConventionalChannelType(astro25.ralromex.com.ConventionalChannelType p)
        {
            this.AstroObject = p;
        }
    }   
    #endregion
    #region Conventional Home Zone Map Definition

    // <xs:complexType name="ConventionalHomeZoneMap">
    [Serializable]
    public class ConventionalHomeZoneMap : pmiObject
    {
        /// <summary>
        /// Home zone map monitor; guards only the inner map reference.
        /// </summary>
        object astroLock = new object();
        // <xs:element name="conventionalindividualhomezoneidrange" type="ConventionalIndividualHomeZoneIdRangeType" minOccurs="0" maxOccurs="unbounded">
        [TypeConverter(typeof(ListConverter))]
        [DisplayName("Conventional Unit ID Home Zone Mapping")]
        [Description("Conventional Unit ID Home Zone Mapping")]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        public List<ConventionalIndividualHomeZoneIdRangeType> ConventionalindividualhomezoneidrangeList
        {
            // Returns the live list of range wrappers; edits to it change this map directly, and
            // the setter stores whatever reference it is given, null included.
            get
            {
                return conventionalindividualhomezoneidrangeList;
            }

            set
            {
                conventionalindividualhomezoneidrangeList = value;
            }
        }
        /// <summary>
        /// Starts empty so ranges can be added to a new map right away; it is not filled from the
        /// inner map object.
        /// </summary>
        List<ConventionalIndividualHomeZoneIdRangeType> conventionalindividualhomezoneidrangeList = new List<ConventionalIndividualHomeZoneIdRangeType>();

        // <xs:element name="mapAlias" type="ShortStringType">
        [DisplayName("Map Alias")]
        [Description("Map Alias")]
        public string MapAlias
        {
            get { return AstroObject.mapAlias; }
            set { AstroObject.mapAlias = value; }
        }

        // <xs:element name="mapId" type="Integer65535Type">
        [DisplayName("Map ID")]
        [Description("Map ID")]
        [CreateOnly(true)]
        public int MapId
        {
            // Integer65535Type in the schema, no range check in this setter.
            get { return AstroObject.mapId; }
            set { AstroObject.mapId = value; }
        }


        // <xs:element name="securitygroupIdentifier" type="SecurityGroupIdentifierType">
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Security Group")]
        [Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            // Held in the wrapper and starts null, independent of the inner map object.
            get
            {
                return securitygroupIdentifier;
            }

            set
            {
                securitygroupIdentifier = value;
            }
        }
        SecurityGroupIdentifier securitygroupIdentifier;

        /// <summary>
        /// Default inner map so MapAlias, MapId, ObjectId and Timestamp work before any object is
        /// adopted.
        /// </summary>
        private astro25.ralromex.com.ConventionalHomeZoneMap astroObject = new astro25.ralromex.com.ConventionalHomeZoneMap();

        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConventionalHomeZoneMap AstroObject
        {
            // Guarded reference read, same pattern as the other wrappers.
            get
            {
                bool lockTaken = false;
                astro25.ralromex.com.ConventionalHomeZoneMap ret;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    ret = astroObject;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
                return ret;
            }
            set
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    astroObject = value;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
            }
        } 

        [XmlIgnore]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            // Sets objectIdSpecified so the identifier is included when the inner map is
            // serialized.
            set
            {
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <summary>
        /// Written to XML with the wrapper but hidden from the property grid.
        /// </summary>
        [Browsable(false)]
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        public string Timestamp
        {
            get { return AstroObject.timestamp; }
            set { AstroObject.timestamp = value; }
        }

        /// <summary>
        /// Parameterless constructor used by XmlSerializer; the range list starts empty.
        /// </summary>
        public ConventionalHomeZoneMap()
        { 
        }
        /// <summary>
        /// Adopts p by reference; the range list and security group are not derived from p, so they
        /// stay empty and null.
        /// </summary>
        public ConventionalHomeZoneMap(astro25.ralromex.com.ConventionalHomeZoneMap p)
        {
            this.AstroObject = p;
        }
    }   
    #endregion
    #region Conventional Individual Home Zone Identifier Range Type Definition

    // <xs:complexType name="ConventionalIndividualHomeZoneIdRangeType">
    [Serializable]
    public class ConventionalIndividualHomeZoneIdRangeType
    {
        /// <summary>
        /// Range class monitor; like the IP address entry, this class has no base type and no
        /// Timestamp.
        /// </summary>
        object astroLock = new object();
        // <xs:element name="endId" type="PositiveUnbounded24BitLongType">
        [DisplayName("Conventional Unit ID Mapping End")]
        [Description("Conventional Unit ID Mapping End")]
        public int EndId
        {
            // The schema type is PositiveUnbounded24BitLongType but the property is an int;
            // neither this setter nor StartId checks the range or that StartId is not greater than
            // EndId, so values go straight into the inner object.
            get { return AstroObject.endId; }
            set { AstroObject.endId = value; }
        }

        // <xs:element name="startId" type="PositiveUnbounded24BitLongType">
        [DisplayName("Conventional Unit ID Mapping Start")]
        [Description("Conventional Unit ID Mapping Start")]
        public int StartId
        {
            get { return AstroObject.startId; }
            set { AstroObject.startId = value; }
        }

        // <xs:element name="zoneIdentifier" type="ZoneIdentifierType">
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Home Zone")]
        [Description("Home Zone")]
        public ZoneIdentifier ZoneIdentifier
        {
            // The home zone for the range lives in this wrapper field and starts null; it is not
            // read from the inner range object.
            get
            {
                return zoneIdentifier;
            }

            set
            {
                zoneIdentifier = value;
            }
        }
        ZoneIdentifier zoneIdentifier;

        /// <summary>
        /// Default inner range, so StartId, EndId and ObjectId work on a new wrapper.
        /// </summary>
        private astro25.ralromex.com.ConventionalIndividualHomeZoneIdRangeType astroObject = new astro25.ralromex.com.ConventionalIndividualHomeZoneIdRangeType();
        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConventionalIndividualHomeZoneIdRangeType AstroObject
        {
            // Reference read under the monitor; Exit runs only when Enter succeeded.
            get
            {
                bool lockTaken = false;
                astro25.ralromex.com.ConventionalIndividualHomeZoneIdRangeType ret;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    ret = astroObject;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
                return ret;
            }
            // Replacing the inner range keeps the current ZoneIdentifier, since that value is not
            // part of the inner object.
            set
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(astroLock, ref lockTaken);
                    astroObject = value;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(astroLock);
                }
            }
        }

        [XmlIgnore]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            // Stores the identifier and marks it present for serialization; reading it back never
            // checks that flag.
            set
            {
                AstroObject.objectId = value;
                AstroObject.objectIdSpecified = true;
            }
        }
        /// <summary>
        /// Lets XmlSerializer create range entries while reading a home zone map's list.
        /// </summary>
        public ConventionalIndividualHomeZoneIdRangeType()
        { 
        }
        /// <summary>
        /// Wraps an existing inner range by reference; its zone reference starts null because it is
        /// not derived from p.
        /// </summary>
        public ConventionalIndividualHomeZoneIdRangeType(astro25.ralromex.com.ConventionalIndividualHomeZoneIdRangeType p)
        {
            this.AstroObject = p;
        }
    }   
    #endregion
}
