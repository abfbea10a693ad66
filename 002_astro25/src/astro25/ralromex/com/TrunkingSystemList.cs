using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Files Content Type - A list of TrunkingSystem records returned within a GetList Response.
	/// 
	/// This is a wrapper around one or more TrunkingSystem records<p>
	/// Additional GetList Response information:<OL><LI>Actual value returned if the associated return status attribute is "success", OR</LI><LI>Not required if the associated return status attribute is "retry"or one of the "failure" attributes.,OR</LI><LI>Returned with the largest number of objects found if the associated return status attribute is "refine".  The number of objects returned is indeterminate.</LI></OL><p>
	/// When the corresponding request is GetList with not arguments, all information about all instances is returned.<p>
	/// This statement can also return information about specific TrunkingSystem instances only. One or more objects may be requested on any get()<p>
	/// This statement can also return information about TrunkingSystems assigned to a specific entity. using the relationship table below<p>
	/// Specifically, This statement will return all TrunkingSystem records associated with<p>
	/// 
	/// <TABLE border="1"><TBODY><TR><TH align="LEFT"> The specified Security Group</TH><TD >from <B>trunk_sys_read_data_by_sec_group_ref.sql</B></TD></TR></TBODY></TABLE><p>
	/// 
	/// <p><p>NOTE: An additional parameter is available to request that ONLY those records that associated to the entity that are in the same Security Group as the user be returned.
	/// <p>
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class TrunkingSystemList {
    		
		private ulong nextOidField;
    		
		private bool nextOidFieldSpecified;
    		
		private TrunkingSystem[] trunkingSystemField;
    		
		/// <remarks/>
		public ulong nextOid {
    		  get {
    		  	
    		    return this.nextOidField;
    		  }
    		  set {
    		  	
    		    this.nextOidField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool nextOidSpecified {
    		  get {
    		  	
    		    return this.nextOidFieldSpecified;
    		  }
    		  set {
    		  	
    		    this.nextOidFieldSpecified = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlElementAttribute("TrunkingSystem")]
		public TrunkingSystem[] TrunkingSystem {
    		  get {
    		  	
    		    return this.trunkingSystemField;
    		  }
    		  set {
    		  	
    		    this.trunkingSystemField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
