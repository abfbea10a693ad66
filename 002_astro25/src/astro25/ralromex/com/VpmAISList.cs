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
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class VpmAISList {
    		
		private ulong nextOidField;
    		
		private bool nextOidFieldSpecified;
    		
		private VpmAIS[] vpmAISField;
    		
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
		[XmlElementAttribute("VpmAIS")]
		public VpmAIS[] VpmAIS {
    		  get {
    		  	
    		    return this.vpmAISField;
    		  }
    		  set {
    		  	
    		    this.vpmAISField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
