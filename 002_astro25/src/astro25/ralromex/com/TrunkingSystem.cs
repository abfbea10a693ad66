using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// A list of trunking system records returned within a GetList Response.
	/// 
	/// This is a wrapper around one or more TrunkingSystem records.<p>
	/// Additional GetList Response information:<OL><LI>Actual value returned if the associated return status attribute is "success", OR</LI><LI>Not required if the associated return status attribute is "retry"or one of the "failure" attributes.,OR</LI><LI>Returned with the largest number of objects found if the associated return status attribute is "refine".  The number of objects returned is indeterminate.</LI></OL><p>
	/// When the corresponding request is GetList with not arguments, all information about all instances is returned.<p>
	/// This statement can also return information about specific TrunkingSystem instances only. One or more objects may be requested on any get()<p>
	/// 
	/// <p><p>NOTE: An additional parameter is available to request that ONLY those records that associated to the entity that are in the same Security Group as the user be returned.
	/// <p>
	/// Information for a trunking system.
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class TrunkingSystem {
    		
		private DataSubsystemType datasubsystemField;
    		
		private TrunkingSystemEmergAckedBy emergAckedByField;
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private string privatecall_ckrRefUriField;
    		
		private TrunkingSystemRouteTrunkStatusToConsole routeTrunkStatusToConsoleField;
    		
		private string securitygroupRefUriField;
    		
		private string supergroup_ckrRefUriField;
    		
		private string sysIdField;
    		
		private string systemAliasField;
    		
		private string timestampField;
    		
		private string wacnIdField;
    		
    		public TrunkingSystem()
    		{
    			
			this.emergAckedBy = TrunkingSystemEmergAckedBy.RCM;
			
			this.routeTrunkStatusToConsole = TrunkingSystemRouteTrunkStatusToConsole.Yes;
			
			this.sysId = "1";
			
			this.systemAlias = "SYSTEM1";
			
			this.wacnId = "1";
			
		}
		
		/// <remarks/>
		public DataSubsystemType datasubsystem {
    		  get {
    		  	
    		    return this.datasubsystemField;
    		  }
    		  set {
    		  	
    		    this.datasubsystemField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute(TrunkingSystemEmergAckedBy.RCM)]
		public TrunkingSystemEmergAckedBy emergAckedBy {
    		  get {
    		  	
    		    return this.emergAckedByField;
    		  }
    		  set {
    		  	
    		    this.emergAckedByField = value;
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
		[XmlElementAttribute(IsNullable = true)]
		public string privatecall_ckrRefUri {
    		  get {
    		  	
    		    return this.privatecall_ckrRefUriField;
    		  }
    		  set {
    		  	
    		    this.privatecall_ckrRefUriField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute(TrunkingSystemRouteTrunkStatusToConsole.Yes)]
		public TrunkingSystemRouteTrunkStatusToConsole routeTrunkStatusToConsole {
    		  get {
    		  	
    		    return this.routeTrunkStatusToConsoleField;
    		  }
    		  set {
    		  	
    		    this.routeTrunkStatusToConsoleField = value;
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
		[XmlElementAttribute(IsNullable = true)]
		public string supergroup_ckrRefUri {
    		  get {
    		  	
    		    return this.supergroup_ckrRefUriField;
    		  }
    		  set {
    		  	
    		    this.supergroup_ckrRefUriField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute("1")]
		public string sysId {
    		  get {
    		  	
    		    return this.sysIdField;
    		  }
    		  set {
    		  	
    		    this.sysIdField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute("SYSTEM1")]
		public string systemAlias {
    		  get {
    		  	
    		    return this.systemAliasField;
    		  }
    		  set {
    		  	
    		    this.systemAliasField = value;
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
		
		/// <remarks/>
		[DefaultValueAttribute("1")]
		public string wacnId {
    		  get {
    		  	
    		    return this.wacnIdField;
    		  }
    		  set {
    		  	
    		    this.wacnIdField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
