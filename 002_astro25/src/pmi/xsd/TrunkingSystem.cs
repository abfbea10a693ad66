/*
 * Wraps a generated astro25.ralromex.com.TrunkingSystem record so it can be edited in a property
 * grid and serialized. Most properties read and write fields of the wrapped AstroObject directly,
 * while the three identifier references live only on this wrapper. The nested DataSubsystemType
 * wrapper has its own inner object, and the two are joined in one of two ways. The parameterless
 * constructor creates both and calls WireUp to point the record at the child's inner object. The
 * wrapping constructor instead points the child at the record's existing datasubsystem, so edits
 * through Datasubsystem land in the object the record holds.
 */
namespace pmi.xsd
{
    using System.ComponentModel;
    using astro25.ralromex.com;


    [System.SerializableAttribute()]
    public class TrunkingSystem : pmiObject
    {
        /// <summary>
        /// Guards only reading or swapping the astroObject reference; field reads and writes made
        /// through the returned object happen outside this lock.
        /// </summary>
        private object astroLock = new object();
        /// <summary>
        /// The wrapping constructor replaces this, so this default record survives only for objects
        /// built with the parameterless constructor.
        /// </summary>
        private astro25.ralromex.com.TrunkingSystem astroObject = new astro25.ralromex.com.TrunkingSystem();
        /// <summary>
        /// Child wrapper whose AstroObject must be the same instance as astroObject.datasubsystem
        /// for its edits to reach the record; WireUp or the wrapping constructor sets that up.
        /// </summary>
        private DataSubsystemType datasubsystem = new DataSubsystemType();
        /// <summary>
        /// This field and the two identifier fields below it are held only on the wrapper: nothing
        /// in this class copies them into or out of AstroObject, and they stay null until assigned.
        /// </summary>
        private CommonReferenceKeyIdentifier privatecall_ckrIdentifier;
        private SecurityGroupIdentifier securitygroupIdentifier;
        private CommonReferenceKeyIdentifier supergroup_ckrIdentifier;

        /// <remarks/>
        public TrunkingSystem()
        {
            // Runs after the field initializers, so datasubsystem already exists. Example: record
            // A and child D with inner object X are created, then WireUp sets A.datasubsystem = X,
            // so a later edit through D changes what A holds.
            WireUp();
        }

        /// <remarks/>
        public TrunkingSystem(astro25.ralromex.com.TrunkingSystem p)
        {
            // p must not be null, because the next line dereferences it; the default record made
            // by the field initializer is dropped here.
            AstroObject = p;
            // Reverse of WireUp: the child adopts the record's existing object, and if
            // p.datasubsystem is null the child wraps null. The identifier fields are not filled
            // from p.
            datasubsystem.AstroObject = p.datasubsystem;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public astro25.ralromex.com.TrunkingSystem AstroObject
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
        [DisplayName("Data Subsystem Type")]
        [Description("Data Subsystem Type")]
        public DataSubsystemType Datasubsystem
        {
            get
            {
                return datasubsystem;
            }
            set
            {
                // Replaces only the wrapper; AstroObject.datasubsystem keeps the previous inner
                // object until WireUp runs again.
                datasubsystem = value;
            }
        }

        /// <remarks/>
        [DisplayName("Emergency Acknowledged By")]
        [Description("Emergency Acknowledged By")]
        public astro25.ralromex.com.TrunkingSystemEmergAckedBy EmergAckedBy
        {
            get
            {
                return AstroObject.emergAckedBy;
            }
            set
            {
                AstroObject.emergAckedBy = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Description("Record Identifier")]
        [Browsable(false)]
        [DisplayName("Record Identifier")]
        public ulong ObjectId
        {
            get
            {
                return AstroObject.objectId;
            }
            set
            {
                AstroObject.objectId = value;
                // Following the XmlSerializer convention of a matching Specified flag, this marks
                // the optional objectId as present. Nothing here clears the flag, so even 0, once
                // assigned, counts as specified.
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <remarks/>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [Description("Private Call Secure Key Reference")]
        [DisplayName("Private Call Secure Key Reference")]
        public CommonReferenceKeyIdentifier Privatecall_ckrIdentifier
        {
            get
            {
                return privatecall_ckrIdentifier;
            }
            set
            {
                privatecall_ckrIdentifier = value;
            }
        }

        /// <remarks/>
        [Description("Route Trunked Status Events to Console")]
        [DisplayName("Route Trunked Status Events to Console")]
        [ReadOnly(true)]
        public astro25.ralromex.com.TrunkingSystemRouteTrunkStatusToConsole RouteTrunkStatusToConsole
        {
            get
            {
                return AstroObject.routeTrunkStatusToConsole;
            }
            set
            {
                // ReadOnly(true) limits editing in the property grid only; code can still assign
                // through this setter.
                AstroObject.routeTrunkStatusToConsole = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [Description("Security Group")]
        [DisplayName("Security Group")]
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
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverterAttribute(typeof(ObjectReadOnlyConverter))]
        [Description("SuperGroup Call Secure Key Reference")]
        [DisplayName("SuperGroup Call Secure Key Reference")]
        public CommonReferenceKeyIdentifier Supergroup_ckrIdentifier
        {
            get
            {
                return supergroup_ckrIdentifier;
            }
            set
            {
                supergroup_ckrIdentifier = value;
            }
        }

        /// <remarks/>
        [CreateOnly(true)]
        [Description("System ID (hex)")]
        [DisplayName("System ID (hex)")]
        public string SysId
        {
            get
            {
                return AstroObject.sysId;
            }
            set
            {
                // Stored exactly as given; no hex parsing or format check happens here, and the
                // same holds for WacnId.
                AstroObject.sysId = value;
            }
        }

        /// <remarks/>
        [Description("System Alias")]
        [DisplayName("System Alias")]
        public string SystemAlias
        {
            get
            {
                return AstroObject.systemAlias;
            }
            set
            {
                AstroObject.systemAlias = value;
            }
        }

        /// <remarks/>
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        [Browsable(false)]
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

        /// <remarks/>
        [Description("WACN ID (hex)")]
        [DisplayName("WACN ID (hex)")]
        public string WacnId
        {
            get
            {
                return AstroObject.wacnId;
            }
            set
            {
                AstroObject.wacnId = value;
            }
        }

        public override void WireUp()
        {
            // The base work runs first, then the record is linked to the child's current inner
            // object. Calling this again after Datasubsystem is replaced re-links the record to
            // the new child.
            base.WireUp();
            AstroObject.datasubsystem = datasubsystem.AstroObject;
        }
    }
}
