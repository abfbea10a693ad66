using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(Namespace="pmi/xsd")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class SystemUserType {
    		
		private string domainNameField;
    		
		private string userLoginNameField;
    		
		private string userNameField;
    		
		/// <remarks/>
		public string domainName {
    		  get {
    		  	
    		    return this.domainNameField;
    		  }
    		  set {
    		  	
    		    this.domainNameField = value;
    		  }
    		}
		
		/// <remarks/>
		public string userLoginName {
    		  get {
    		  	
    		    return this.userLoginNameField;
    		  }
    		  set {
    		  	
    		    this.userLoginNameField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlElementAttribute(IsNullable = true)]
		public string userName {
    		  get {
    		  	
    		    return this.userNameField;
    		  }
    		  set {
    		  	
    		    this.userNameField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
