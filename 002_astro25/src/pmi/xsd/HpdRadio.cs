/*
 * Wraps a generated radio record whose nested radio and trunking subscriber parts are themselves
 * wrapped by RadioType and TrunkingSubscriberType. The nested wrappers share their generated
 * objects with AstroObject, so an edit made through Radio or Trunkingsubscriber is visible in
 * AstroObject. The default constructor creates that link by pointing AstroObject at the nested
 * wrappers' objects. The other constructor works the opposite way, pointing the nested wrappers at
 * parts of the object it receives. The access point names, site access profile, security group and
 * billing stay in this wrapper's fields only.
 */
namespace pmi.xsd {
	using astro25.ralromex.com;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Drawing.Design;

	using System;
	using System.Windows.Forms;
	using System.Drawing;

	[System.Serializable]
	public class HpdRadio : pmiObject
	{
		private object    			astroLock            = new System.Object();
		private astro25.ralromex.com.HpdRadio astroObject = new astro25.ralromex.com.HpdRadio();
		private AccessPointNameIdentifier backupcoreapnIdentifier;
		private AccessPointNameIdentifier primarycoreapnIdentifier;
		/// <summary>
		/// Created by field initializers, which run before any constructor body, so WireUp in the
		/// default constructor finds both nested wrappers non-null.
		/// </summary>
		private RadioType radio = new RadioType();
		private IndividualSiteAccessProfileIdentifier radiousersiteaccessprofileIdentifier;
		private SecurityGroupIdentifier securitygroupIdentifier;
		private TrunkingSubscriberType trunkingsubscriber = new TrunkingSubscriberType();
		/// <summary>
		/// Starts null; nothing here creates a billing object.
		/// </summary>
		private PmiBilling radioBilling;

		[XmlIgnore, Browsable(false)]
		public astro25.ralromex.com.HpdRadio AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		
		[DisplayName("Backup Core Access Point Name")]
		[Description("Backup Core Access Point Name")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public AccessPointNameIdentifier BackupcoreapnIdentifier {
			get { return backupcoreapnIdentifier; }
			set { backupcoreapnIdentifier = value; }
		}
		
		[XmlIgnore, Browsable(false)]
		[DisplayName("Record Identifier")]
		[Description("Record Identifier")]
		public ulong ObjectId {
			get { return this.AstroObject.objectId; }
			set {
				this.AstroObject.objectId = value;
				this.AstroObject.objectIdSpecified = true;
			}
		}
		
		[DisplayName("Primary Core Access Point Name")]
		[Description("Primary Core Access Point Name")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public AccessPointNameIdentifier PrimarycoreapnIdentifier {
			get { return primarycoreapnIdentifier; }
			set { primarycoreapnIdentifier = value; }
		}
		
		[DisplayName("Radio Type")]
		[Description("Radio Type")]
		[TypeConverter(typeof(ObjectConverter))]
		public RadioType Radio {
			// Assigning a new RadioType here does not update AstroObject.radio; the shared link
			// holds again only after WireUp runs.
			get { return radio; }
			set { radio = value; }
		}
		
		[DisplayName("Radio Site Access Profile")]
		[Description("Radio Site Access Profile")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public IndividualSiteAccessProfileIdentifier RadiousersiteaccessprofileIdentifier {
			get { return radiousersiteaccessprofileIdentifier; }
			set { radiousersiteaccessprofileIdentifier = value; }
		}
		
		[DisplayName("Security Group")]
		[Description("Security Group")]
		[Editor(typeof(EllipsisTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectReadOnlyConverter))]
		public SecurityGroupIdentifier SecuritygroupIdentifier {
			get { return securitygroupIdentifier; }
			set { securitygroupIdentifier = value; }
		}
		
		[DisplayName("Date Modified")]
		[Description("Date Modified")]
		[Browsable(false)]
		public string Timestamp {
			get { return this.AstroObject.timestamp; }
			set { this.AstroObject.timestamp = value; }
		}
		
		[DisplayName("Trunking Subscriber Type")]
		[Description("Trunking Subscriber Type")]
		[TypeConverter(typeof(ObjectConverter))]
		public TrunkingSubscriberType Trunkingsubscriber {
			get { return trunkingsubscriber; }
			set { trunkingsubscriber = value; }
		}
		
		[DisplayName("Radio Billing Info.")]
		[Description("Radio Billing Info.")]
		[TypeConverter(typeof(BillingConverter))]
		[Editor(typeof(BillingTypeEditor), typeof(UITypeEditor))]
		public PmiBilling RadioBilling {
			get { return radioBilling; }
			set { radioBilling = value; }
		}
		
		public HpdRadio() {
			// Links the fresh nested wrappers into AstroObject so both views share the same radio
			// and trunking subscriber objects.
			WireUp();
		}

		public override void WireUp() {
			base.WireUp();
			// Makes AstroObject refer to the nested wrappers' current objects, so calling it after
			// replacing Radio or Trunkingsubscriber restores the sharing.
			this.AstroObject.radio = this.radio.AstroObject;
			this.AstroObject.trunkingsubscriber = this.trunkingsubscriber.AstroObject;
		}

		public HpdRadio(astro25.ralromex.com.HpdRadio p) {
			AstroObject = p;
			// Does not call WireUp; instead the nested wrappers adopt p's existing parts, which
			// gives the same sharing. If p.radio or p.trunkingsubscriber is null, the matching
			// nested wrapper is left wrapping null.
			radio.AstroObject = p.radio;
			trunkingsubscriber.AstroObject = p.trunkingsubscriber;
		}

	}
}
