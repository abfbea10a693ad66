/*
 * Wraps the generated CCGW-HD record and two related parameter types for property-grid editing and
 * XML serialization. Ccgw_HD forwards its ID, IP address, interface count, ObjectId and Timestamp
 * to AstroObject. It keeps the conventional site, the security group and both lists on the
 * wrapper. Each CcgwHdChannelInterfaceType entry likewise forwards its interface ID, mute
 * selection and three port strings, and keeps its associated channel references on the wrapper.
 * CommonConvChanAnalogInterfaceParametersType simply forwards audio level and gain settings;
 * nothing in this file attaches it to an interface or to Ccgw_HD.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace pmi.xsd
{
        [Serializable()]
        public class Ccgw_HD : pmiObject
        {
            /// <summary>
            /// Generated object behind the scalar properties, hidden from the grid and skipped by
            /// XmlSerializer. Only reading or replacing the reference runs under astroLock; each
            /// forwarding property takes the reference here and then reads or writes its field
            /// after the lock is released.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore()]
            [System.ComponentModel.Browsable(false)]
            public astro25.ralromex.com.Ccgw_HD AstroObject
            {
                get
                {
                    lock (astroLock)
                        return astroObject;
                }
                set
                {
                    lock (astroLock)
                        astroObject = value;
                }
            }

            private object astroLock = new object();
            /// <summary>
            /// Allocated by the field initializer so that a parameterless instance forwards into a
            /// real object; the second constructor discards it in favour of the supplied one.
            /// </summary>
            private astro25.ralromex.com.Ccgw_HD astroObject = new astro25.ralromex.com.Ccgw_HD();
            private ConventionalSiteIdentifier conventionalsiteIdentifier;
            /// <summary>
            /// Held on the wrapper only: this class writes neither the list nor its entries into
            /// AstroObject, and its length is not tied to NumberOfChannelInterfaces here.
            /// </summary>
            private System.Collections.Generic.List<CcgwHdChannelInterfaceType> ccgwhdchannelinterfaceList = new System.Collections.Generic.List<CcgwHdChannelInterfaceType>();
            [System.ComponentModel.DisplayName("Channel Interface Configuration")]
            [System.ComponentModel.Description("Channel Interface Configuration")]
            [System.ComponentModel.TypeConverter(typeof(ListConverter))]
            [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Collections.Generic.List<CcgwHdChannelInterfaceType> CcgwhdchannelinterfaceList
            {
                get
                {
                    return ccgwhdchannelinterfaceList;
                }
                set
                {
                    ccgwhdchannelinterfaceList = value;
                }
            }
            [System.ComponentModel.DisplayName("ID")]
            [System.ComponentModel.Description("ID")]
            [CreateOnly(true)]
            public int CcgwHdId
            {
                get
                {
                    return AstroObject.ccgwHdId;
                }
                set
                {
                    AstroObject.ccgwHdId = value;
                }
            }
            /// <summary>
            /// ReadOnly(true) only blocks editing in the property grid; the setter still writes
            /// ccgwHdIpAddress when called from code or by XmlSerializer.
            /// </summary>
            [System.ComponentModel.DisplayName("CCGW-HD IP Address")]
            [System.ComponentModel.Description("CCGW-HD IP Address")]
            [System.ComponentModel.ReadOnly(true)]
            public string CcgwHdIpAddress
            {
                get
                {
                    return AstroObject.ccgwHdIpAddress;
                }
                set
                {
                    AstroObject.ccgwHdIpAddress = value;
                }
            }
            /// <summary>
            /// Kept on the wrapper; the setter does not write it into AstroObject.
            /// </summary>
            [System.ComponentModel.DisplayName("Conventional Site")]
            [System.ComponentModel.Description("Conventional Site")]
            [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
            [CreateOnly(true)]
            public ConventionalSiteIdentifier ConventionalsiteIdentifier
            {
                get
                {
                    return conventionalsiteIdentifier;
                }
                set
                {
                    conventionalsiteIdentifier = value;
                }
            }
            /// <summary>
            /// Identifiers of digital conventional channels, held on the wrapper like the interface
            /// list. The setter swaps the whole list reference, so code still holding the old list
            /// edits a list this object no longer returns.
            /// </summary>
            private System.Collections.Generic.List<DigitalConventionalChannelIdentifier> digitalethernetconvchannelList = new System.Collections.Generic.List<DigitalConventionalChannelIdentifier>();
            [System.ComponentModel.DisplayName("Digital Ethernet Channels")]
            [System.ComponentModel.Description("Digital Ethernet Channels")]
            [System.ComponentModel.TypeConverter(typeof(ListConverter))]
            [System.ComponentModel.Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Collections.Generic.List<DigitalConventionalChannelIdentifier> DigitalethernetconvchannelList
            {
                get
                {
                    return digitalethernetconvchannelList;
                }
                set
                {
                    digitalethernetconvchannelList = value;
                }
            }
            /// <summary>
            /// Forwards straight to the generated field. Changing it adds no entries to
            /// CcgwhdchannelinterfaceList and removes none, so the count and the list can differ.
            /// </summary>
            [System.ComponentModel.DisplayName("CCGW-HD Number of Channel Interfaces")]
            [System.ComponentModel.Description("CCGW-HD Number of Channel Interfaces")]
            public astro25.ralromex.com.Ccgw_HDNumberOfChannelInterfaces NumberOfChannelInterfaces
            {
                get
                {
                    return AstroObject.numberOfChannelInterfaces;
                }
                set
                {
                    AstroObject.numberOfChannelInterfaces = value;
                }
            }
            /// <summary>
            /// Any assignment also sets objectIdSpecified, so XmlSerializer writes the value;
            /// assigning 0 emits 0 rather than omitting the element. The getter returns the field
            /// without checking the flag.
            /// </summary>
            [System.ComponentModel.DisplayName("Record Identifier")]
            [System.ComponentModel.Description("Record Identifier")]
            [System.Xml.Serialization.XmlIgnore()]
            [System.ComponentModel.Browsable(false)]
            public ulong ObjectId
            {
                get
                {
                    return AstroObject.objectId;
                }
                set
                {
                    AstroObject.objectId = value;
                    AstroObject.objectIdSpecified = true;
                }
            }

            private SecurityGroupIdentifier securitygroupIdentifier;
            [System.ComponentModel.DisplayName("Security Group")]
            [System.ComponentModel.Description("Security Group")]
            [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
            public SecurityGroupIdentifier SecuritygroupIdentifier
            {
                get
                {
                    return securitygroupIdentifier;
                }
                set
                {
                    securitygroupIdentifier = value;
                }
            }
            /// <summary>
            /// Hidden from the grid, but because it has no XmlIgnore it is still serialized with
            /// the wrapper.
            /// </summary>
            [System.ComponentModel.DisplayName("Date Modified")]
            [System.ComponentModel.Description("Date Modified")]
            [System.ComponentModel.Browsable(false)]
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
            /// Does not call WireUp: there is no nested wrapper whose generated child must be
            /// linked, unlike BroadcastDataAgency.
            /// </summary>
            public Ccgw_HD()
            {
            }
            /// <summary>
            /// Adopts p without copying; a null p leaves AstroObject null, and each forwarding
            /// property then throws NullReferenceException.
            /// </summary>
            public Ccgw_HD(astro25.ralromex.com.Ccgw_HD p)
            {
                this.AstroObject = p;
            }
        }

        /// <summary>
        /// One channel interface of a CCGW-HD, labelled as two analog ports and one digital port.
        /// Port1, Port2 and Port3 are strings forwarded to AstroObject and shown read-only in the
        /// grid. Three channel references record which channel uses the digital port, both analog
        /// ports, or all three ports. They are stored on the wrapper only. The type is not a
        /// pmiObject, so it has no WireUp.
        /// </summary>
        [Serializable()]
        public class CcgwHdChannelInterfaceType
        {
            [System.Xml.Serialization.XmlIgnore()]
            [System.ComponentModel.Browsable(false)]
            public astro25.ralromex.com.CcgwHdChannelInterfaceType AstroObject
            {
                get
                {
                    lock (astroLock)
                        return astroObject;
                }
                set
                {
                    lock (astroLock)
                        astroObject = value;
                }
            }

            /// <summary>
            /// Per-instance lock that guards only the swap of astroObject, not the fields read
            /// through it.
            /// </summary>
            private object astroLock = new object();
            private astro25.ralromex.com.CcgwHdChannelInterfaceType astroObject = new astro25.ralromex.com.CcgwHdChannelInterfaceType();
            /// <summary>
            /// Channel using the digital port only; this class keeps it on the wrapper and never
            /// writes it into AstroObject.
            /// </summary>
            private DigitalConventionalChannelIdentifier digitalconventionalchannelIdentifier;
            [System.ComponentModel.DisplayName("Associated Channel using the Digital Port")]
            [System.ComponentModel.Description("Associated Channel using the Digital Port")]
            [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
            public DigitalConventionalChannelIdentifier DigitalconventionalchannelIdentifier
            {
                get
                {
                    return digitalconventionalchannelIdentifier;
                }
                set
                {
                    digitalconventionalchannelIdentifier = value;
                }
            }
            /// <summary>
            /// Forwards to interfaceId with no range check here, so any int value, negative or zero
            /// included, passes through unchanged.
            /// </summary>
            [System.ComponentModel.DisplayName("Channel Interface ID")]
            [System.ComponentModel.Description("Channel Interface ID")]
            [CreateOnly(true)]
            public int InterfaceId
            {
                get
                {
                    return AstroObject.interfaceId;
                }
                set
                {
                    AstroObject.interfaceId = value;
                }
            }
            /// <summary>
            /// Forwards the generated mute selection as is; no check ties it to which channel
            /// references are set.
            /// </summary>
            [System.ComponentModel.DisplayName("Analog Interface to Mute")]
            [System.ComponentModel.Description("Analog Interface to Mute")]
            public astro25.ralromex.com.CcgwHdChannelInterfaceTypeMuteInterface MuteInterface
            {
                get
                {
                    return AstroObject.muteInterface;
                }
                set
                {
                    AstroObject.muteInterface = value;
                }
            }
            [System.ComponentModel.DisplayName("Record Identifier")]
            [System.ComponentModel.Description("Record Identifier")]
            [System.Xml.Serialization.XmlIgnore()]
            [System.ComponentModel.Browsable(false)]
            public ulong ObjectId
            {
                get
                {
                    return AstroObject.objectId;
                }
                // Same rule as the record-level ObjectId: any assignment, 0 included, marks
                // objectId as specified for serialization.
                set
                {
                    AstroObject.objectId = value;
                    AstroObject.objectIdSpecified = true;
                }
            }
            /// <summary>
            /// ReadOnly(true) affects only the grid; code and XmlSerializer can still assign port1,
            /// and the same holds for Port2 and Port3.
            /// </summary>
            [System.ComponentModel.DisplayName("Analog Interface Port 1")]
            [System.ComponentModel.Description("Analog Interface Port 1")]
            [System.ComponentModel.ReadOnly(true)]
            public string Port1
            {
                get
                {
                    return AstroObject.port1;
                }
                set
                {
                    AstroObject.port1 = value;
                }
            }
            [System.ComponentModel.DisplayName("Analog Interface Port 2")]
            [System.ComponentModel.Description("Analog Interface Port 2")]
            [System.ComponentModel.ReadOnly(true)]
            public string Port2
            {
                get
                {
                    return AstroObject.port2;
                }
                set
                {
                    AstroObject.port2 = value;
                }
            }
            [System.ComponentModel.DisplayName("Digital Interface Port")]
            [System.ComponentModel.Description("Digital Interface Port")]
            [System.ComponentModel.ReadOnly(true)]
            public string Port3
            {
                get
                {
                    return AstroObject.port3;
                }
                set
                {
                    AstroObject.port3 = value;
                }
            }

            /// <summary>
            /// Channel using both analog ports and the digital port. It is typed as
            /// ConventionalChannelIdentifier, while the digital-only association uses
            /// DigitalConventionalChannelIdentifier.
            /// </summary>
            private ConventionalChannelIdentifier threeportconventionalchannelIdentifier;
            [System.ComponentModel.DisplayName("Associated Channel using both Analog and Digital Ports")]
            [System.ComponentModel.Description("Associated Channel using both Analog and Digital Ports")]
            [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
            public ConventionalChannelIdentifier ThreeportconventionalchannelIdentifier
            {
                get
                {
                    return threeportconventionalchannelIdentifier;
                }
                set
                {
                    threeportconventionalchannelIdentifier = value;
                }
            }

            /// <summary>
            /// The three channel associations are independent fields; setting one does not clear or
            /// check the others.
            /// </summary>
            private ConventionalChannelIdentifier twoportconventionalchannelIdentifier;
            [System.ComponentModel.DisplayName("Associated Channel using both Analog Ports")]
            [System.ComponentModel.Description("Associated Channel using both Analog Ports")]
            [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(ObjectReadOnlyConverter))]
            public ConventionalChannelIdentifier TwoportconventionalchannelIdentifier
            {
                get
                {
                    return twoportconventionalchannelIdentifier;
                }
                set
                {
                    twoportconventionalchannelIdentifier = value;
                }
            }
            public CcgwHdChannelInterfaceType()
            {
            }
            /// <summary>
            /// Adopts p without copying, replacing the object made by the field initializer.
            /// </summary>
            public CcgwHdChannelInterfaceType(astro25.ralromex.com.CcgwHdChannelInterfaceType p)
            {
                this.AstroObject = p;
            }
        }
        /// <summary>
        /// Analog interface parameters for a conventional channel. Each integer level or setting is
        /// forwarded straight to AstroObject with no range check or unit conversion. The dBm0 and
        /// dBm units in the display names describe the value only: entering -20 stores the int -20
        /// in the generated field.
        /// </summary>
        [Serializable()]
        public class CommonConvChanAnalogInterfaceParametersType
        {
            [System.Xml.Serialization.XmlIgnore()]
            [System.ComponentModel.Browsable(false)]
            public astro25.ralromex.com.CommonConvChanAnalogInterfaceParametersType AstroObject
            {
                get
                {
                    lock (astroLock)
                        return astroObject;
                }
                set
                {
                    lock (astroLock)
                        astroObject = value;
                }
            }

            /// <summary>
            /// Per-instance lock guarding only the replacement of astroObject, as in the other
            /// wrappers.
            /// </summary>
            private object astroLock = new object();
            private astro25.ralromex.com.CommonConvChanAnalogInterfaceParametersType astroObject = new astro25.ralromex.com.CommonConvChanAnalogInterfaceParametersType();
            /// <summary>
            /// The inbound and outbound levels are plain ints in dBm0; the getter returns whatever
            /// is in the generated field, with no default applied here.
            /// </summary>
            [System.ComponentModel.DisplayName("Average Inbound G.728 Audio Level (dBm0)")]
            [System.ComponentModel.Description("Average Inbound G.728 Audio Level (dBm0)")]
            public int AvgInboundG728AudioLevel
            {
                get
                {
                    return AstroObject.avgInboundG728AudioLevel;
                }
                set
                {
                    AstroObject.avgInboundG728AudioLevel = value;
                }
            }
            [System.ComponentModel.DisplayName("Average Outbound G.728 Audio Level (dBm0)")]
            [System.ComponentModel.Description("Average Outbound G.728 Audio Level (dBm0)")]
            public int AvgOutboundG728AudioLevel
            {
                get
                {
                    return AstroObject.avgOutboundG728AudioLevel;
                }
                set
                {
                    AstroObject.avgOutboundG728AudioLevel = value;
                }
            }
            /// <summary>
            /// Knee setting is an int passed through as entered; its meaning depends on
            /// InboundGainControlType, which is stored separately and not checked against it.
            /// </summary>
            [System.ComponentModel.DisplayName("Inbound AGC Knee Setting")]
            [System.ComponentModel.Description("Inbound AGC Knee Setting")]
            public int InboundAgcKneeSetting
            {
                get
                {
                    return AstroObject.inboundAgcKneeSetting;
                }
                set
                {
                    AstroObject.inboundAgcKneeSetting = value;
                }
            }
            /// <summary>
            /// Forwards the generated gain-control selection; changing it leaves
            /// InboundAgcKneeSetting untouched.
            /// </summary>
            [System.ComponentModel.DisplayName("Inbound AGC Type")]
            [System.ComponentModel.Description("Inbound AGC Type")]
            public astro25.ralromex.com.CommonConvChanAnalogInterfaceParametersTypeInboundGainControlType InboundGainControlType
            {
                get
                {
                    return AstroObject.inboundGainControlType;
                }
                set
                {
                    AstroObject.inboundGainControlType = value;
                }
            }
            /// <summary>
            /// Tone level in dBm, stored as an int exactly as given.
            /// </summary>
            [System.ComponentModel.DisplayName("Outbound Alignment Tone Level (dBm)")]
            [System.ComponentModel.Description("Outbound Alignment Tone Level (dBm)")]
            public int OutboundAlignmentToneLevel
            {
                get
                {
                    return AstroObject.outboundAlignmentToneLevel;
                }
                set
                {
                    AstroObject.outboundAlignmentToneLevel = value;
                }
            }
            /// <summary>
            /// Parameterless form used by XmlSerializer and the editors; it leaves the freshly
            /// allocated generated object in place.
            /// </summary>
            public CommonConvChanAnalogInterfaceParametersType()
            {
            }
            /// <summary>
            /// Adopts p without copying; a null p leaves AstroObject null, and each forwarding
            /// property then throws NullReferenceException.
            /// </summary>
            public CommonConvChanAnalogInterfaceParametersType(astro25.ralromex.com.CommonConvChanAnalogInterfaceParametersType p)
            {
                this.AstroObject = p;
            }
        }
}
