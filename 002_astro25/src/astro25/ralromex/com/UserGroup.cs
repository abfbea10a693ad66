using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Information for a User Group.
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class UserGroup {
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private string securitygroupRefUriField;
    		
		private string timestampField;
    		
		private string userGroupAliasField;
    		
		private int userGroupIdField;
    		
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
		
		/// <remarks/>
		public string userGroupAlias {
    		  get {
    		  	
    		    return this.userGroupAliasField;
    		  }
    		  set {
    		  	
    		    this.userGroupAliasField = value;
    		  }
    		}
		
		/// <remarks/>
		public int userGroupId {
    		  get {
    		  	
    		    return this.userGroupIdField;
    		  }
    		  set {
    		  	
    		    this.userGroupIdField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
