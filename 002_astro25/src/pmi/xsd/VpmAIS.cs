/*
 * Wraps a generated astro25.ralromex.com.VpmAIS record for property-grid editing, with two nested
 * child wrappers (application and console platform) and three identifier references kept only on
 * the wrapper. The parameterless constructor creates the record and both children, then calls
 * WireUp to point the record's aisapplication and consoleplatform fields at the children's inner
 * objects. The wrapping constructor goes the other way and points each child at the record's
 * existing nested objects. In both cases the record and the children share the same inner
 * instances.
 */
namespace pmi.xsd
{
    using System.ComponentModel;
    using astro25.ralromex.com;


    [System.SerializableAttribute()]
    public class VpmAIS : pmiObject
    {
        /// <summary>
        /// Covers only the swap or read of the reference; writes to fields of the returned record
        /// run outside it.
        /// </summary>
        private object astroLock = new object();
        private astro25.ralromex.com.VpmAIS astroObject = new astro25.ralromex.com.VpmAIS();
        /// <summary>
        /// This child wrapper and the next one stay in step with the record only while each child's
        /// AstroObject is the same instance as the matching AstroObject field.
        /// </summary>
        private AisApplicationType aisapplication = new AisApplicationType();
        private ConsolePlatformType consoleplatform = new ConsolePlatformType();
        /// <summary>
        /// This reference and the two below it live only on the wrapper: nothing here copies them
        /// to AstroObject or fills them from the wrapped record, and they stay null until set.
        /// </summary>
        private ConsoleSiteIdentifier consolesiteIdentifier;
        private KeyManagementFacilityIdentifier keymanagementfacilityIdentifier;
        private SecurityGroupIdentifier securitygroupIdentifier;

        /// <remarks/>
        public VpmAIS()
        {
            // Field initializers have already created the record and both children, so WireUp can
            // link them; record field aisapplication becomes aisapplication.AstroObject, and the
            // same holds for consoleplatform.
            WireUp();
        }

        /// <remarks/>
        public VpmAIS(astro25.ralromex.com.VpmAIS p)
        {
            // p must not be null, because the next two lines dereference it.
            AstroObject = p;
            // The children adopt the record's nested objects; if either nested field of p is null,
            // that child wraps null.
            aisapplication.AstroObject = p.aisapplication;
            consoleplatform.AstroObject = p.consoleplatform;
        }

        /// <remarks/>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public astro25.ralromex.com.VpmAIS AstroObject
        {
            get
            {
                lock (astroLock)
                {
                    return astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    astroObject = value;
                }
            }
        }

        /// <remarks/>
        [TypeConverterAttribute(typeof(ObjectConverter))]
        [DisplayName("Ais Application Type")]
        [Description("Ais Application Type")]
        public AisApplicationType Aisapplication
        {
            get
            {
                return aisapplication;
            }
            set
            {
                aisapplication = value;
            }
        }

        /// <remarks/>
        [TypeConverterAttribute(typeof(ObjectConverter))]
        [Description("Console Platform Type")]
        [DisplayName("Console Platform Type")]
        public ConsolePlatformType Consoleplatform
        {
            get
            {
                return consoleplatform;
            }
            set
            {
                // Replaces only the wrapper field; AstroObject.consoleplatform keeps the old inner
                // object until WireUp runs again, and the Aisapplication setter works the same
                // way.
                consoleplatform = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [CreateOnly(true)]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Console Site")]
        [Description("Console Site")]
        public ConsoleSiteIdentifier ConsolesiteIdentifier
        {
            get
            {
                return consolesiteIdentifier;
            }
            set
            {
                consolesiteIdentifier = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [DisplayName("KMF Configuration")]
        [Description("KMF Configuration")]
        public KeyManagementFacilityIdentifier KeymanagementfacilityIdentifier
        {
            get
            {
                return keymanagementfacilityIdentifier;
            }
            set
            {
                keymanagementfacilityIdentifier = value;
            }
        }

        /// <remarks/>
        [Browsable(false)]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            set
            {
                AstroObject.objectId = value;
                // Marks the optional objectId as present for XML output; once set, it stays set
                // for every value, 0 included.
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <remarks/>
        [Description("Security Group")]
        [DisplayName("Security Group")]
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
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

        /// <remarks/>
        [Description("Date Modified")]
        [Browsable(false)]
        [DisplayName("Date Modified")]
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

        public override void WireUp()
        {
            // The base work runs first, then both nested record fields are set from the current
            // children, so calling this after replacing a child re-links the record to it.
            base.WireUp();
            AstroObject.aisapplication = aisapplication.AstroObject;
            AstroObject.consoleplatform = consoleplatform.AstroObject;
        }
    }
}
