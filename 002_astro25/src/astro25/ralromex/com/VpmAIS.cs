using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// A list of VpmAIS records returned within a GetList Response.
	/// 
	/// This is a wrapper around one or more VpmAIS records.<p>
	/// Additional GetList Response information:<OL><LI>Actual value returned if the associated return status attribute is "success", OR</LI><LI>Not required if the associated return status attribute is "retry"or one of the "failure" attributes.,OR</LI><LI>Returned with the largest number of objects found if the associated return status attribute is "refine".  The number of objects returned is indeterminate.</LI></OL><p>
	/// When the corresponding request is GetList with no arguments, all information about all instances is returned.<p>
	/// Information for a AIS.
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class VpmAIS {
    		
		private AisApplicationType aisapplicationField;
    		
		private ConsolePlatformType consoleplatformField;
    		
		private string consolesiteRefUriField;
    		
		private string keymanagementfacilityRefUriField;
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private string securitygroupRefUriField;
    		
		private string timestampField;
    		
		/// <remarks/>
		public AisApplicationType aisapplication {
    		  get {
    		  	
    		    return this.aisapplicationField;
    		  }
    		  set {
    		  	
    		    this.aisapplicationField = value;
    		  }
    		}
		
		/// <remarks/>
		public ConsolePlatformType consoleplatform {
    		  get {
    		  	
    		    return this.consoleplatformField;
    		  }
    		  set {
    		  	
    		    this.consoleplatformField = value;
    		  }
    		}
		
		/// <remarks/>
		public string consolesiteRefUri {
    		  get {
    		  	
    		    return this.consolesiteRefUriField;
    		  }
    		  set {
    		  	
    		    this.consolesiteRefUriField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlElementAttribute(IsNullable = true)]
		public string keymanagementfacilityRefUri {
    		  get {
    		  	
    		    return this.keymanagementfacilityRefUriField;
    		  }
    		  set {
    		  	
    		    this.keymanagementfacilityRefUriField = value;
    		  }
    		}
		
		/// <remarks/>
		public ulong objectId {
    		  get {
    		  	
    		    return this.objectIdField;
    		  }
    		  set {
    		  	
    		    this.objectIdField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool objectIdSpecified {
    		  get {
    		  	
    		    return this.objectIdFieldSpecified;
    		  }
    		  set {
    		  	
    		    this.objectIdFieldSpecified = value;
    		  }
    		}
		
		/// <remarks/>
		public string securitygroupRefUri {
    		  get {
    		  	
    		    return this.securitygroupRefUriField;
    		  }
    		  set {
    		  	
    		    this.securitygroupRefUriField = value;
    		  }
    		}
		
		/// <remarks/>
		public string timestamp {
    		  get {
    		  	
    		    return this.timestampField;
    		  }
    		  set {
    		  	
    		    this.timestampField = value;
    		  }
    		}
	}
}
#pragma warning restore 1591
