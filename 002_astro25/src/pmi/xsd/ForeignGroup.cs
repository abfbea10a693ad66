using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;
using astro25.ralromex.com;

namespace pmi.xsd
{
    /// <summary>
    /// Defines a foreign MG or TG and its aliases and capabilities.
    /// Related Object Type: Foreign System, Foreign Group Capability Profile,
    /// Foreign Group Site Access Profile
    /// </summary>
    [Serializable]
    public class ForeignGroup : pmiObject
    {
        public ForeignGroup()
        {
        }

        public ForeignGroup(
          astro25.ralromex.com.ForeignGroup p)
        {
            AstroObject = p;
        }

        private object astroLock = new object();
        [Browsable(false),
        XmlIgnore]
        public astro25.ralromex.com.ForeignGroup AstroObject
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
        private astro25.ralromex.com.ForeignGroup astroObject = new astro25.ralromex.com.ForeignGroup();

        /// <summary>
        /// This variable defines the access type of the identified foreign group.
        /// </summary>
        [DisplayName("Access Type"),
        Description("Access Type")]
        public astro25.ralromex.com.ForeignGroupAccessType AccessType
        {
            get
            {
                return AstroObject.accessType;
            }
            set 
            {
                AstroObject.accessType = value;
            }
        }

        /// <summary>
        /// Identifier used to associate each ForeignGroup object with the console capabilities of that
        /// group.
        /// </summary>
        [DisplayName("Console TG/MG Capabilities Profile"),
        Description("Console TG/MG Capabilities Profile"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public ConsoleGroupCapabilityProfileIdentifier ConsolegroupcapabilityprofileIdentifier
        {
            get
            {
                return consolegroupcapabilityprofileIdentifier;
            }
            set
            {
                consolegroupcapabilityprofileIdentifier = value;
            }
        }
        private ConsoleGroupCapabilityProfileIdentifier consolegroupcapabilityprofileIdentifier;

        /// <summary>
        /// Alias of the foreign group.
        /// </summary>
        [DisplayName("Foreign Group Alias"),
        Description("Foreign Group Alias")]
        public string ForeignGroupAlias
        {
            get
            {
                return AstroObject.foreignGroupAlias;
            }
            set 
            {
                AstroObject.foreignGroupAlias = value;
            }
        }

        /// <summary>
        /// Identifier used to associate each ForeignGroup with its capabilities profile.
        /// Related Object Type: Foreign Group Capability Profile.
        /// </summary>
        [DisplayName("Foreign Group Capabilities Profile"),
        Description("Foreign Group Capabilities Profile"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public ForeignGroupCapabilityProfileIdentifier ForeigngroupcapabilityprofileIdentifier
        {
            get
            {
                return foreigngroupcapabilityprofileIdentifier;
            }
            set
            {
                foreigngroupcapabilityprofileIdentifier = value;
            }
        }
        private ForeignGroupCapabilityProfileIdentifier foreigngroupcapabilityprofileIdentifier;

        /// <summary>
        /// Identifier of the foreign group.
        /// </summary>
        [DisplayName("Foreign Group ID"),
        Description("Foreign Group ID"),
        CreateOnly(true)]
        public int ForeignGroupId
        {
            get
            {
                return AstroObject.foreignGroupId;
            }
	        set
	        {
                AstroObject.foreignGroupId = value;
	        }
        }

        /// <summary>
        /// Identifier used to associate each ForeignGroup with the sites through which the group can
        /// communicate.
        /// Related Object Type: Foreign Group Site Access Profile.
        /// </summary>
        [DisplayName("Foreign Group Site Access Profile"),
        Description("Foreign Group Site Access Profile"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
        public ForeignGroupSiteAccessProfileIdentifier ForeigngroupsiteaccessprofileIdentifier
        {
            get
            {
                return foreigngroupsiteaccessprofileIdentifier;
            }
            set
            {
                foreigngroupsiteaccessprofileIdentifier = value;
            }
        }
        private ForeignGroupSiteAccessProfileIdentifier foreigngroupsiteaccessprofileIdentifier;

        /// <summary>
        /// Foreign System with which this group is associated.
        /// Related Object Type: Foreign System.
        /// </summary>
        [DisplayName("Foreign System"),
        Description("Foreign System"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter)),
        CreateOnly(true)]
        public ForeignSystemIdentifier ForeignsystemIdentifier
        {
            get
            {
                return foreignsystemIdentifier;
            }
            set
            {
                foreignsystemIdentifier = value;
            }
        }
        private ForeignSystemIdentifier foreignsystemIdentifier;

        /// <summary>
        /// This configuration item identifies if the foreign group is enabled.
        /// </summary>
        [Description("Group Enabled"),
        DisplayName("Group Enabled")]
        public astro25.ralromex.com.ForeignGroupGroupEnabled GroupEnabled
        {
            get
            {
                return AstroObject.groupEnabled;
            }
            set 
            {
                AstroObject.groupEnabled = value;
            }
        }

        /// <summary>
        /// The objectId value is the identifier of a configuration record.
        /// </summary>
        [Browsable(false),
        DisplayName("Record Identifier"),
        XmlIgnore,
        Description("Record Identifier")]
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

        /// <summary>
        /// SBR channel selection setting of the foreign group.
        /// </summary>
        [DisplayName("SBR Channel Selection"),
        Description("SBR Channel Selection")]
        public ForeignGroupSbrChanSelection SbrChanSelection
        {
            get
            {
                return AstroObject.sbrChanSelection;
            }
            set 
            {
                AstroObject.sbrChanSelection = value;
            }
        }

        /// <summary>
        /// Identifier used to associate each ForeignGroup with a particular Security Group.
        /// Related Object Type: Security Group.
        /// </summary>
        [DisplayName("Security Group"),
        Description("Security Group"),
        Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ObjectReadOnlyConverter))]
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
        private SecurityGroupIdentifier securitygroupIdentifier;

        /// <summary>
        /// This is the date that the configuration was last modified.
        /// </summary>
        [Browsable(false),
        DisplayName("Date Modified"),
        Description("Date Modified")]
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
    }
}
