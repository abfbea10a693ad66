/*
 * Wraps an astro25.ralromex.com.RadioUserCapabilityProfile record and derives from pmiObject. Most
 * properties forward to fields of the inner object: the alias, the profile Id, the priority level,
 * the timestamp and a set of enum-typed capability switches. The security group, status set and
 * user group references work differently. They live in fields of this wrapper, start as null and
 * are not copied into or out of the inner object by any code here. Replacing AstroObject leaves
 * them unchanged, and setting them leaves AstroObject unchanged. Grid attributes hide the inner
 * object, the Id and the timestamp.
 */
namespace pmi.xsd
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable]
	public class RadioUserCapabilityProfile : pmiObject
	{
		/// <summary>
		/// Lock object for the astroObject reference only; the capability fields are read and
		/// written outside it.
		/// </summary>
		object astroLock = new object();
		private astro25.ralromex.com.RadioUserCapabilityProfile astroObject = new astro25.ralromex.com.RadioUserCapabilityProfile();
		/// <summary>
		/// Held on the wrapper, not on the inner record; null until a caller assigns one.
		/// </summary>
		private pmi.xsd.SecurityGroupIdentifier securitygroupIdentifier = null;
		private pmi.xsd.StatusSetIdentifier statussetIdentifier = null;
		private pmi.xsd.UserGroupIdentifier usergroupIdentifier = null;
		[Browsable(false)]
		[XmlIgnore()]
		public astro25.ralromex.com.RadioUserCapabilityProfile AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[Description("Affiliation Inactivity Timeout Enabled")]
		[DisplayName("Affiliation Inactivity Timeout Enabled")]
		public astro25.ralromex.com.RadioUserCapabilityProfileAffiliationInactivityTimeoutEnabled AffiliationInactivityTimeoutEnabled
		{
			get
			{
				return AstroObject.affiliationInactivityTimeoutEnabled;
			}
			set
			{
				AstroObject.affiliationInactivityTimeoutEnabled=value;
			}
		}
		[Description("Radio User Capabilities Profile Alias")]
		[DisplayName("Radio User Capabilities Profile Alias")]
		public System.String Alias
		{
			get
			{
				return AstroObject.alias;
			}
			set
			{
				AstroObject.alias=value;
			}
		}
		[Description("Call Alert Enabled")]
		[DisplayName("Call Alert Enabled")]
		public astro25.ralromex.com.RadioUserCapabilityProfileCallAlertCapable CallAlertCapable
		{
			get
			{
				return AstroObject.callAlertCapable;
			}
			set
			{
				AstroObject.callAlertCapable=value;
			}
		}
		[CreateOnly(true)]
		[DisplayName("Radio User Capabilities Profile ID")]
		[Description("Radio User Capabilities Profile ID")]
		public System.Int32 CapabilityProfileId
		{
			get
			{
				return AstroObject.capabilityProfileId;
			}
			// Unlike the ObjectId setter, this one raises no specified flag on the inner object.
			set
			{
				AstroObject.capabilityProfileId=value;
			}
		}
		[Description("Dispatch Enabled")]
		[DisplayName("Dispatch Enabled")]
		public astro25.ralromex.com.RadioUserCapabilityProfileDispatchCapable DispatchCapable
		{
			get
			{
				return AstroObject.dispatchCapable;
			}
			set
			{
				AstroObject.dispatchCapable=value;
			}
		}
		[DisplayName("Dispatch/PC Priority Level")]
		[Description("Dispatch/PC Priority Level")]
		public System.Int32 DispatchPrivCallPriorityLevel
		{
			get
			{
				// Returned as stored; no range is enforced on the priority level here, so any
				// Int32, including a negative one, is accepted.
				return AstroObject.dispatchPrivCallPriorityLevel;
			}
			set
			{
				AstroObject.dispatchPrivCallPriorityLevel=value;
			}
		}
		[DisplayName("Multigroup Enabled")]
		[Description("Multigroup Enabled")]
		public astro25.ralromex.com.RadioUserCapabilityProfileMultigroupCallCapable MultigroupCallCapable
		{
			get
			{
				return AstroObject.multigroupCallCapable;
			}
			set
			{
				AstroObject.multigroupCallCapable=value;
			}
		}
		[DisplayName("Multigroup Emergency Enabled")]
		[Description("Multigroup Emergency Enabled")]
		public astro25.ralromex.com.RadioUserCapabilityProfileMultigroupEmergencyCallCapable MultigroupEmergencyCallCapable
		{
			get
			{
				return AstroObject.multigroupEmergencyCallCapable;
			}
			set
			{
				AstroObject.multigroupEmergencyCallCapable=value;
			}
		}
		[DisplayName("Record Identifier")]
		[Description("Record Identifier")]
		[Browsable(false)]
		[XmlIgnore()]
		public System.UInt64 ObjectId
		{
			get
			{
				return AstroObject.objectId;
			}
			set
			{
				AstroObject.objectId=value;
				// Each Id write also raises objectIdSpecified on the inner object; writing the
				// inner field directly would leave that flag as it was.
				AstroObject.objectIdSpecified = true;
			}
		}
		[DisplayName("Private Call (PC) Enabled")]
		[Description("Private Call (PC) Enabled")]
		public astro25.ralromex.com.RadioUserCapabilityProfilePrivateCallCapable PrivateCallCapable
		{
			get
			{
				return AstroObject.privateCallCapable;
			}
			set
			{
				AstroObject.privateCallCapable=value;
			}
		}
		[Description("Security Group")]
		[DisplayName("Security Group")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public pmi.xsd.SecurityGroupIdentifier SecuritygroupIdentifier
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
		[Description("Status Set")]
		[DisplayName("Status Set")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public pmi.xsd.StatusSetIdentifier StatussetIdentifier
		{
			get
			{
				return statussetIdentifier;
			}
			set
			{
				statussetIdentifier = value;
			}
		}
		[DisplayName("Date Modified")]
		[Description("Date Modified")]
		[Browsable(false)]
		public System.String Timestamp
		{
			get
			{
				return AstroObject.timestamp;
			}
			set
			{
				AstroObject.timestamp=value;
			}
		}
		[Description("User Group")]
		[DisplayName("User Group")]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public pmi.xsd.UserGroupIdentifier UsergroupIdentifier
		{
			get
			{
				return usergroupIdentifier;
			}
			set
			{
				usergroupIdentifier = value;
			}
		}
		public RadioUserCapabilityProfile()
		{
		}
		/// <summary>
		/// Adopts p as the inner record without copying it, so later edits write into p; the three
		/// identifier fields stay null after this constructor.
		/// </summary>
		public RadioUserCapabilityProfile(astro25.ralromex.com.RadioUserCapabilityProfile p)
		{
			AstroObject = p;
		}
	}
}
