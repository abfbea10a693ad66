using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Information for a console Status Message Sets
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class StatusSet {
    		
		private string aliasField;
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private string securitygroupRefUriField;
    		
		private StatusType[] statusListField;
    		
		private int statusSetIdField;
    		
		private string timestampField;
    		
		/// <remarks/>
		public string alias {
    		  get {
    		  	
    		    return this.aliasField;
    		  }
    		  set {
    		  	
    		    this.aliasField = value;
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
		[XmlArrayItemAttribute("status")]
		public StatusType[] statusList {
    		  get {
    		  	
    		    return this.statusListField;
    		  }
    		  set {
    		  	
    		    this.statusListField = value;
    		  }
    		}
		
		/// <remarks/>
		public int statusSetId {
    		  get {
    		  	
    		    return this.statusSetIdField;
    		  }
    		  set {
    		  	
    		    this.statusSetIdField = value;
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
