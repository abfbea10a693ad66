/*
 * Wraps a record that owns two nested records, an application type and a platform type, each with
 * its own wrapper, plus card lists and several identifier links. The nested wrappers and the
 * parent's wrapped object must refer to the same inner objects so that edits made through
 * Aisapplication or Consoleplatform show up in AstroObject. WireUp builds that link from the
 * wrappers' side after default construction. The second constructor builds it from the other side,
 * pointing each nested wrapper at the inner object p already holds. The card lists and identifier
 * fields are kept only in this class.
 */
namespace pmi.xsd {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System;

    [System.SerializableAttribute()]
    public class GpiomAIS : pmiObject
    {

        private object astroLock = new object();

        private astro25.ralromex.com.GpiomAIS astroObject = new astro25.ralromex.com.GpiomAIS();

        /// <summary>
        /// Created eagerly so that WireUp, called from the parameterless constructor, has a nested
        /// wrapped object to hand to the parent.
        /// </summary>
        private AisApplicationType aisapplication = new AisApplicationType();

        private ConsolePlatformType consoleplatform = new ConsolePlatformType();

        /// <summary>
        /// Both card lists start empty and, unlike the two nested wrappers, are not linked to
        /// astroObject by any code here.
        /// </summary>
        private List<ConsoleSecureCardType> consolesecurecardList = new List<ConsoleSecureCardType>();

        private ConsoleSiteIdentifier consolesiteIdentifier;

        private List<ConsoleVoiceCardType> consolevoicecardList = new List<ConsoleVoiceCardType>();

        private KeyManagementFacilityIdentifier keymanagementfacilityIdentifier;

        private SecurityGroupIdentifier securitygroupIdentifier;

        [Browsable(false)]
        [XmlIgnoreAttribute()]
        public astro25.ralromex.com.GpiomAIS AstroObject
        {
            get
            {
                // Only the reference read or swap is locked; the nested-object links made
                // elsewhere read this property and then work outside the lock.
                lock (astroLock)
                {
                    return this.astroObject;
                }
            }
            set
            {
                lock (astroLock)
                {
                    this.astroObject = value;
                }
            }
        }

        [TypeConverter(typeof(ObjectConverter))]
        [DisplayName("Ais Application Type"), Description("Ais Application Type")]
        public AisApplicationType Aisapplication
        {
            get
            {
                return this.aisapplication;
            }
            set
            {
                // Swapping the wrapper does not update AstroObject.aisapplication. The parent
                // keeps pointing at the old inner object until WireUp runs again.
                this.aisapplication = value;
            }
        }

        [TypeConverter(typeof(ObjectConverter))]
        [DisplayName("Console Platform Type"), Description("Console Platform Type")]
        public ConsolePlatformType Consoleplatform
        {
            get
            {
                return this.consoleplatform;
            }
            set
            {
                // As with Aisapplication, replacing this wrapper leaves the parent's
                // consoleplatform reference unchanged until WireUp is called.
                this.consoleplatform = value;
            }
        }

        [TypeConverter(typeof(ListConverter))]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor)), DisplayName("Secure Card Configuration"), Description("Secure Card Configuration")]
        public List<ConsoleSecureCardType> ConsolesecurecardList
        {
            get
            {
                return this.consolesecurecardList;
            }
            set
            {
                // Any list, null included, is accepted as is, and no link to AstroObject is made.
                this.consolesecurecardList = value;
            }
        }

        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [CreateOnly(true)]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("Console Site"), Description("Console Site")]
        public ConsoleSiteIdentifier ConsolesiteIdentifier
        {
            get
            {
                return this.consolesiteIdentifier;
            }
            set
            {
                this.consolesiteIdentifier = value;
            }
        }
        [TypeConverter(typeof(ListConverter))]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor)), DisplayName("Voice Card Configuration"), Description("Voice Card Configuration")]
        public List<ConsoleVoiceCardType> ConsolevoicecardList
        {
            get
            {
                return this.consolevoicecardList;
            }
            set
            {
                this.consolevoicecardList = value;
            }
        }

        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("KMF Configuration"), Description("KMF Configuration")]
        public KeyManagementFacilityIdentifier KeymanagementfacilityIdentifier
        {
            get
            {
                return this.keymanagementfacilityIdentifier;
            }
            set
            {
                this.keymanagementfacilityIdentifier = value;
            }
        }

        [Browsable(false)]
        [XmlIgnoreAttribute()]
        [DisplayName("Record Identifier"), Description("Record Identifier")]
        public ulong ObjectId
        {
            get
            {
                return this.AstroObject.objectId;
            }
            set
            {
                // The next line sets the Specified flag too, so an assigned id, 0 included, counts
                // as supplied.
                this.AstroObject.objectId = value;
                this.AstroObject.objectIdSpecified = true;
            }
        }

        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)), DisplayName("Security Group"), Description("Security Group")]
        public SecurityGroupIdentifier SecuritygroupIdentifier
        {
            get
            {
                return this.securitygroupIdentifier;
            }
            set
            {
                this.securitygroupIdentifier = value;
            }
        }

        /// <summary>
        /// Hidden from the grid but, without XmlIgnore, still part of the serialized wrapper.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Date Modified"), Description("Date Modified")]
        public string Timestamp
        {
            get
            {
                return this.AstroObject.timestamp;
            }
            set
            {
                this.AstroObject.timestamp = value;
            }
        }

        /// <summary>
        /// The field initializers have already created the parent object and both nested wrappers.
        /// WireUp then makes the parent hold their inner objects, so the two sides start out
        /// sharing them.
        /// </summary>
        public GpiomAIS()
        {
            WireUp();
        }

        /// <summary>
        /// Does not call WireUp. Instead, each nested wrapper takes the inner object found in p, so
        /// both sides share the same objects from the other direction.
        /// </summary>
        public GpiomAIS(astro25.ralromex.com.GpiomAIS p)
        {
            AstroObject = p;
            // With a null p, the assignment above succeeds, but reading p.aisapplication here
            // throws NullReferenceException.
            aisapplication.AstroObject = p.aisapplication;
            consoleplatform.AstroObject = p.consoleplatform;
        }

        public override void WireUp()
        {
            // Runs the base class step first, and only then makes the two links below.
            base.WireUp();
            // Assigns references rather than copies, so afterwards the parent and each nested
            // wrapper share one inner object. Calling this again after replacing a nested wrapper
            // relinks the parent to the new inner object. If AstroObject has been set to null,
            // this line throws.
            AstroObject.aisapplication = aisapplication.AstroObject;
            AstroObject.consoleplatform = consoleplatform.AstroObject;
        }
    }
}
