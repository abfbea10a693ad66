/*
 * Wraps an astro25.ralromex.com.ConvConsoleUnit so a conventional console unit can be edited in a
 * property grid and serialized. The alias, unit ids, id type and timestamp pass straight through
 * to the wrapped object. The platform, channel group and security group identifiers are kept only
 * in this wrapper. It has no nested wrapper to link, and neither constructor calls WireUp.
 */
using System;
using astro25.ralromex.com;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace pmi.xsd
{
    [Serializable]
    public class ConvConsoleUnit : pmi.xsd.pmiObject
    {
        #region astro
        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConvConsoleUnit AstroObject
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
        /// Starts as a new instance so the pass-through properties have a target until the wrapping
        /// constructor replaces it.
        /// </summary>
        private astro25.ralromex.com.ConvConsoleUnit astroObject = new astro25.ralromex.com.ConvConsoleUnit();
        #endregion astro

        #region properties
        [Description("Console Platform")]
        [DisplayName("Console Platform")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public ConsolePlatformIdentifier ConsoleplatformIdentifier {
            get { return consoleplatformIdentifier; }
            set { consoleplatformIdentifier = value; }
        }
        /// <summary>
        /// Lives only in this wrapper and is null until assigned; no code here copies it into
        /// AstroObject.
        /// </summary>
        private ConsolePlatformIdentifier consoleplatformIdentifier;
        [CreateOnly]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [Description("Channel Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Channel Group")]
        public ConventionalChannelGroupIdentifier ConventionalchannelgroupIdentifier {
            get { return conventionalchannelgroupIdentifier; }
            set { conventionalchannelgroupIdentifier = value; }
        }
        /// <summary>
        /// Wrapper-only like the platform identifier; the CreateOnly mark here does not stop the
        /// setter.
        /// </summary>
        private ConventionalChannelGroupIdentifier conventionalchannelgroupIdentifier;
        [Description("Conventional Unit Alias")]
        [DisplayName("Conventional Unit Alias")]
        public string ConventionalUnitAlias {
            get { return AstroObject.conventionalUnitAlias; }
            set { AstroObject.conventionalUnitAlias = value; }
        }
        [CreateOnly]
        [Description("Limited MDC or Non-MDC Conventional Unit ID (integer)")]
        [DisplayName("Limited MDC or Non-MDC Conventional Unit ID (integer)")]
        public int? ConventionalUnitId {
            // Nullable, so the wrapped field can hold no value at all; the setter stores any
            // value, including null, without a range check.
            get { return AstroObject.conventionalUnitId; }
            set { AstroObject.conventionalUnitId = value; }
        }
        [CreateOnly]
        [Description("Conventional Unit ID Type")]
        [DisplayName("Conventional Unit ID Type")]
        public ConvConsoleUnitConventionalUnitIdSpaceSelection ConventionalUnitIdSpaceSelection {
            get { return AstroObject.conventionalUnitIdSpaceSelection; }
            set { AstroObject.conventionalUnitIdSpaceSelection = value; }
        }
        /// <summary>
        /// The integer ID and its hex text form are separate fields on the wrapped object. Setting
        /// one does not update the other, so they can disagree if only one is changed.
        /// </summary>
        [DisplayName("ID")]
        [Description("ID")]
        [CreateOnly]
        public int? InternalUnitId {
            get { return AstroObject.internalUnitId; }
            set { AstroObject.internalUnitId = value; }
        }
        [CreateOnly]
        [DisplayName("ID (Hex)")]
        [Description("ID (Hex)")]
        public string InternalUnitIdAsHex {
            get { return AstroObject.internalUnitIdAsHex; }
            set { AstroObject.internalUnitIdAsHex = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        public ulong ObjectId
        {
            get { return AstroObject.objectId;   }
            // Also sets objectIdSpecified on every assignment, 0 included, so the id counts as
            // present.
            set { AstroObject.objectId = value; AstroObject.objectIdSpecified = true; }
        }
        [DisplayName("Security Group")]
        [Description("Security Group")]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        public SecurityGroupIdentifier SecuritygroupIdentifier {
            get { return securitygroupIdentifier; }
            set { securitygroupIdentifier = value; }
        }
        /// <summary>
        /// Wrapper-only and null until assigned, like the other identifiers here.
        /// </summary>
        private SecurityGroupIdentifier securitygroupIdentifier;
        [Description("Date Modified")]
        [DisplayName("Date Modified")]
        [Browsable(false)]
        public string Timestamp {
            get { return AstroObject.timestamp; }
            set { AstroObject.timestamp = value; }
        }
        [CreateOnly]
        [DisplayName("Full MDC Conventional Unit ID (hex)")]
        [Description("Full MDC Conventional Unit ID (hex)")]
        public string UnlimitedMdcUnitId {
            // Stored as text exactly as given; this wrapper does no hex parsing or length check.
            get { return AstroObject.unlimitedMdcUnitId; }
            set { AstroObject.unlimitedMdcUnitId = value; }
        }
        #endregion
    
        #region cTors
        /// <summary>
        /// This constructor does not call WireUp, unlike the other pmiObject wrappers here, so
        /// base.WireUp runs on this path only if a caller invokes it.
        /// </summary>
        public ConvConsoleUnit()
        {
        }

        public ConvConsoleUnit(astro25.ralromex.com.ConvConsoleUnit p)
        {
            // Adopts p directly, so edits through this wrapper change p; a null p leaves every
            // pass-through property throwing on use.
            AstroObject = p;
        }
        #endregion
    }
}
