/*
 * Wraps a generated agency-group record so it can be edited in a property grid and written as XML.
 * Scalar properties such as InterruptOrWaitMode and Timestamp read and write straight through to
 * the wrapped record. The group type is a nested wrapper whose object has to be the same one the
 * record holds. WireUp makes that link from wrapper to record, and the wrapping constructor makes
 * it from record to wrapper. Profile, security-group and multigroup references are kept only on
 * the wrapper.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace pmi.xsd
{
	/// <summary>
	/// XmlIgnore on AstroObject keeps the record itself out of this wrapper's XML; its values are
	/// written through the forwarding properties instead.
	/// </summary>
	[Serializable]
	public class AgencyGroup : pmiObject
	{
		/// <summary>
		/// get the Astro Object that this class wraps
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public astro25.ralromex.com.AgencyGroup AstroObject
		{
			// The lock covers only fetching or replacing the reference. A forwarding property
			// takes the reference under the lock and then reads or writes the record's field after
			// the lock is released.
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		#region thread synchronization
		private object astroLock = new object();
		private astro25.ralromex.com.AgencyGroup astroObject = new astro25.ralromex.com.AgencyGroup();
		#endregion thread synchronization



		private GroupType group = new GroupType();
		private ConsoleGroupCapabilityProfileIdentifier consolegroupcapabilityprofileIdentifier;
		private GroupCapabilityProfileIdentifier groupcapabilityprofileIdentifier;
		private GroupSiteAccessProfileIdentifier groupsiteaccessprofileIdentifier;
		private SecurityGroupIdentifier securitygroupIdentifier;
		private List<MultiGroupIdentifier> multigroupList = new List<MultiGroupIdentifier>();
		/// <summary>
		/// For a new record, WireUp points the record's group slot at this wrapper's group object,
		/// so edits made through Group show up in AstroObject.
		/// </summary>
		public AgencyGroup() { WireUp(); }
		/// <summary>
		/// Adopts an existing record without calling WireUp and points the group wrapper at p.group
		/// instead. The reference fields stay null and the multigroup list stays empty. A null p
		/// throws when p.group is read.
		/// </summary>
		public AgencyGroup(astro25.ralromex.com.AgencyGroup p)
		{
			AstroObject = p;
			group.AstroObject = p.group;
		}
		[DisplayName("Console Group Capabilities Profile")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Console Group Capabilities Profile")]
		public ConsoleGroupCapabilityProfileIdentifier ConsolegroupcapabilityprofileIdentifier { get { return consolegroupcapabilityprofileIdentifier; } set { consolegroupcapabilityprofileIdentifier = value; } }
		[DisplayName("Group Type")]
		[TypeConverter(typeof(ObjectConverter))]
		[Description("Group Type")]
		public GroupType Group { get { return group; } set { group = value; } }
		[DisplayName("TG/MG Capabilities Profile")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("TG/MG Capabilities Profile")]
		public GroupCapabilityProfileIdentifier GroupcapabilityprofileIdentifier { get { return groupcapabilityprofileIdentifier; } set { groupcapabilityprofileIdentifier = value; } }
		[DisplayName("TG/MG Site Access Profile")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("TG/MG Site Access Profile")]
		public GroupSiteAccessProfileIdentifier GroupsiteaccessprofileIdentifier { get { return groupsiteaccessprofileIdentifier; } set { groupsiteaccessprofileIdentifier = value; } }
		[DisplayName("Interrupt Or Wait Mode")]
		[Description("Interrupt Or Wait Mode")]
		public astro25.ralromex.com.AgencyGroupInterruptOrWaitMode InterruptOrWaitMode { get { return AstroObject.interruptOrWaitMode; } set { AstroObject.interruptOrWaitMode = value; } }
		[DisplayName("Multigroup")]
		[Editor(typeof(ListTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListConverter))]
		[Description("Multigroup")]
		public List<MultiGroupIdentifier> MultigroupList { get { return multigroupList; } set { multigroupList = value; } }
		[DisplayName("Record Identifier")]
		[XmlIgnore]
		[Browsable(false)]
		[Description("Record Identifier")]
		public ulong ObjectId { get { return AstroObject.objectId; } set { AstroObject.objectId = value; AstroObject.objectIdSpecified = true; } }
		[DisplayName("Security Group")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Description("Security Group")]
		public SecurityGroupIdentifier SecuritygroupIdentifier { get { return securitygroupIdentifier; } set { securitygroupIdentifier = value; } }
		[DisplayName("Date Modified")]
		[Browsable(false)]
		[Description("Date Modified")]
		public string Timestamp { get { return AstroObject.timestamp; } set { AstroObject.timestamp = value; } }
		/// <summary>
		/// wire up the members to the wrapped XML object
		/// </summary>
		public override void WireUp()
		{
			// Base wiring runs first, then the record's group slot is set to the nested wrapper's
			// object.
			base.WireUp();
			AstroObject.group = group.AstroObject;
		}
	}
}
