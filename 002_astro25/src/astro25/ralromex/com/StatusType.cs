using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Data type of a Status Message
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(Namespace="pmi/xsd")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class StatusType {
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private int statusNumberField;
    		
		private string statusNumberTextField;
    		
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
		public int statusNumber {
    		  get {
    		  	
    		    return this.statusNumberField;
    		  }
    		  set {
    		  	
    		    this.statusNumberField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlElementAttribute(IsNullable = true)]
		public string statusNumberText {
    		  get {
    		  	
    		    return this.statusNumberTextField;
    		  }
    		  set {
    		  	
    		    this.statusNumberTextField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
