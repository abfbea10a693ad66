using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Information for a Trunked Radio Rule Mapping Record.
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(Namespace="pmi/xsd")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class SubscriberModulationRangeType {
    		
		private SubscriberModulationRangeTypeModulationType modulationTypeField;
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private int radioEndRangeField;
    		
		private int radioStartRangeField;
    		
		private int tgEndRangeField;
    		
		private bool tgEndRangeFieldSpecified;
    		
		private int tgStartRangeField;
    		
		private bool tgStartRangeFieldSpecified;
    		
    		public SubscriberModulationRangeType()
    		{
    			
			this.modulationType = SubscriberModulationRangeTypeModulationType.Analog;
			
		}
		
		/// <remarks/>
		[DefaultValueAttribute(SubscriberModulationRangeTypeModulationType.Analog)]
		public SubscriberModulationRangeTypeModulationType modulationType {
    		  get {
    		  	
    		    return this.modulationTypeField;
    		  }
    		  set {
    		  	
    		    this.modulationTypeField = value;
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
		public int radioEndRange {
    		  get {
    		  	
    		    return this.radioEndRangeField;
    		  }
    		  set {
    		  	
    		    this.radioEndRangeField = value;
    		  }
    		}
		
		/// <remarks/>
		public int radioStartRange {
    		  get {
    		  	
    		    return this.radioStartRangeField;
    		  }
    		  set {
    		  	
    		    this.radioStartRangeField = value;
    		  }
    		}
		
		/// <remarks/>
		public int tgEndRange {
    		  get {
    		  	
    		    return this.tgEndRangeField;
    		  }
    		  set {
    		  	
    		    this.tgEndRangeField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool tgEndRangeSpecified {
    		  get {
    		  	
    		    return this.tgEndRangeFieldSpecified;
    		  }
    		  set {
    		  	
    		    this.tgEndRangeFieldSpecified = value;
    		  }
    		}
		
		/// <remarks/>
		public int tgStartRange {
    		  get {
    		  	
    		    return this.tgStartRangeField;
    		  }
    		  set {
    		  	
    		    this.tgStartRangeField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool tgStartRangeSpecified {
    		  get {
    		  	
    		    return this.tgStartRangeFieldSpecified;
    		  }
    		  set {
    		  	
    		    this.tgStartRangeFieldSpecified = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
