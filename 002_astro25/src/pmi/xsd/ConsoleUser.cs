/*
 * Wraps an astro25.ralromex.com.ConsoleUser so a console user can be edited in a property grid and
 * serialized. Most properties read and write one field of the wrapped object directly, but the
 * capability profile, the security group and the security access list live only in fields of this
 * wrapper. The nested SystemUserType wrapper is linked to the wrapped object's systemuser in one
 * of two directions. The parameterless constructor, through WireUp, gives the wrapper's object to
 * the astro object. The wrapping constructor instead points the wrapper at the child that p
 * already holds.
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
    public class ConsoleUser : pmi.xsd.pmiObject
    {
        #region astro
        /// <summary>
        /// The lock guards only reading or replacing the reference, while the properties below read
        /// and write fields of the returned object outside it. XmlIgnore keeps the wrapped object
        /// out of this class's own XML, and Browsable(false) hides it from a property grid.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public astro25.ralromex.com.ConsoleUser AstroObject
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
        /// Starts as a new instance so the pass-through properties work before any object is
        /// supplied; the wrapping constructor replaces it.
        /// </summary>
        private astro25.ralromex.com.ConsoleUser astroObject = new astro25.ralromex.com.ConsoleUser();
        #endregion astro

        #region properties
        [DisplayName("Radio User Alias")]
        [Description("Radio User Alias")]
        public string Alias {
            get { return AstroObject.alias; }
            set { AstroObject.alias = value; }
        }
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Console User Capability Profile")]
        [Description("Console User Capability Profile")]
        public ConsoleUserCapabilityProfileIdentifier ConsoleusercapabilityprofileIdentifier {
            get { return consoleusercapabilityprofileIdentifier; }
            set { consoleusercapabilityprofileIdentifier = value; }
        }
        /// <summary>
        /// Held only in this wrapper and null until assigned; no code here copies it into
        /// AstroObject.
        /// </summary>
        private ConsoleUserCapabilityProfileIdentifier consoleusercapabilityprofileIdentifier;
        [TypeConverter(typeof(ListConverter))]
        [Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
        [DisplayName("Security Group Access")]
        [Description("Security Group Access")]
        public List<SecurityGroupIdentifier> CusecurityaccessList {
            get { return cusecurityaccessList; }
            set { cusecurityaccessList = value; }
        }
        /// <summary>
        /// Starts empty rather than null, though the setter still accepts null.
        /// </summary>
        private List<SecurityGroupIdentifier> cusecurityaccessList = new List<SecurityGroupIdentifier>();
        [XmlIgnore]
        [Description("Record Identifier")]
        [DisplayName("Record Identifier")]
        [Browsable(false)]
        public ulong ObjectId
        {
            get { return AstroObject.objectId;   }
            // Every assignment, 0 included, also sets objectIdSpecified, so the id counts as
            // present even when it equals the default.
            set { AstroObject.objectId = value; AstroObject.objectIdSpecified = true; }
        }
        [DisplayName("Secure Communication Mode")]
        [Description("Secure Communication Mode")]
        public ConsoleUserSecCommMode SecCommMode {
            get { return AstroObject.secCommMode; }
            set { AstroObject.secCommMode = value; }
        }
        [Description("Secure Communication Mode Default")]
        [DisplayName("Secure Communication Mode Default")]
        public ConsoleUserSecCommModeDef SecCommModeDef {
            get { return AstroObject.secCommModeDef; }
            set { AstroObject.secCommModeDef = value; }
        }
        [Description("Security Group")]
        [TypeConverter(typeof(ObjectReadOnlyConverter))]
        [DisplayName("Security Group")]
        [Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
        public SecurityGroupIdentifier SecuritygroupIdentifier {
            get { return securitygroupIdentifier; }
            set { securitygroupIdentifier = value; }
        }
        private SecurityGroupIdentifier securitygroupIdentifier;
        [DisplayName("Supervisor Status")]
        [Description("Supervisor Status")]
        public ConsoleUserSupervisorStatus SupervisorStatus {
            get { return AstroObject.supervisorStatus; }
            set { AstroObject.supervisorStatus = value; }
        }
        [TypeConverter(typeof(ObjectConverter))]
        [Description("System User Type")]
        [DisplayName("System User Type")]
        public SystemUserType Systemuser {
            get { return systemuser; }
            set { systemuser = value; }
        }
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so WireUp has
        /// an object to link. Replacing it through Systemuser leaves AstroObject.systemuser
        /// unchanged until WireUp runs again.
        /// </summary>
        private SystemUserType systemuser = new SystemUserType();
        [DisplayName("Date Modified")]
        [Description("Date Modified")]
        [Browsable(false)]
        public string Timestamp {
            get { return AstroObject.timestamp; }
            set { AstroObject.timestamp = value; }
        }
        #endregion

        public ConsoleUser()
        {
            WireUp();
        }

        public ConsoleUser(astro25.ralromex.com.ConsoleUser p)
        {
            // A null p leaves AstroObject null, and the next line then throws when it reads
            // p.systemuser.
            AstroObject = p;

            // This is the reverse of WireUp: the nested wrapper adopts the child already inside p,
            // so its edits land in p. WireUp is not called on this path.
            this.systemuser.AstroObject = p.systemuser;
        }

        public override void WireUp()
        {
            base.WireUp();

            // Both the nested wrapper and the astro object now share one SystemUserType instance,
            // so edits made through Systemuser show up in AstroObject.
            AstroObject.systemuser = this.systemuser.AstroObject;
        }
    }
}
