/*
 * Wraps a generated astro25.ralromex.com.UserGroup record for property-grid editing. The alias, id
 * and timestamp properties read and write the wrapped AstroObject, while the security group
 * reference is kept only on this wrapper. The record has no nested wrapped objects, so this class
 * has no WireUp override, and its parameterless constructor keeps the default record made by the
 * field initializer.
 */
namespace pmi.xsd
{
    using System.ComponentModel;
    using astro25.ralromex.com;


    [System.SerializableAttribute()]
    public class UserGroup : pmiObject
    {
        /// <summary>
        /// Guards only reading or swapping the reference, not the field access done through it.
        /// </summary>
        private object astroLock = new object();
        private astro25.ralromex.com.UserGroup astroObject = new astro25.ralromex.com.UserGroup();
        /// <summary>
        /// Held only on the wrapper: it is null until set and is never copied to AstroObject.
        /// </summary>
        private SecurityGroupIdentifier securitygroupIdentifier;
        /// <remarks/>
        public UserGroup()
        {
        }

        /// <remarks/>
        public UserGroup(astro25.ralromex.com.UserGroup p)
        {
            // Adopts p as is; if p is null, any later property that goes through AstroObject
            // throws NullReferenceException.
            AstroObject = p;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public astro25.ralromex.com.UserGroup AstroObject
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
        [Browsable(false)]
        [DisplayName("Record Identifier")]
        [Description("Record Identifier")]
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
                // Marks the optional objectId as present for serialization; once any value is
                // assigned, including 0, the flag stays true.
                AstroObject.objectIdSpecified = true;
            }
        }

        /// <remarks/>
        [DisplayName("Security Group")]
        [System.ComponentModel.Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Security Group")]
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
        [Browsable(false)]
        [DisplayName("Date Modified")]
        [Description("Date Modified")]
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
        [DisplayName("User Group Alias")]
        [Description("User Group Alias")]
        public string UserGroupAlias
        {
            get
            {
                return AstroObject.userGroupAlias;
            }
            set
            {
                AstroObject.userGroupAlias = value;
            }
        }

        /// <remarks/>
        [CreateOnly(true)]
        [Description("User Group ID")]
        [DisplayName("User Group ID")]
        public int UserGroupId
        {
            get
            {
                return AstroObject.userGroupId;
            }
            set
            {
                // The setter writes unconditionally; nothing in this class checks the CreateOnly
                // attribute.
                AstroObject.userGroupId = value;
            }
        }
    }
}
