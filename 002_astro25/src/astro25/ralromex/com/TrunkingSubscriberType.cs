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
	public partial class TrunkingSubscriberType {
    		
		private int subscriberUnitIdField;
    		
		private TrunkingSubscriberTypeTrunkSubscriberType trunkSubscriberTypeField;
    		
    		public TrunkingSubscriberType()
    		{
    			
			this.trunkSubscriberType = TrunkingSubscriberTypeTrunkSubscriberType.IVDRadio;
			
		}
		
		/// <remarks/>
		public int subscriberUnitId {
    		  get {
    		  	
    		    return this.subscriberUnitIdField;
    		  }
    		  set {
    		  	
    		    this.subscriberUnitIdField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute(TrunkingSubscriberTypeTrunkSubscriberType.IVDRadio)]
		public TrunkingSubscriberTypeTrunkSubscriberType trunkSubscriberType {
    		  get {
    		  	
    		    return this.trunkSubscriberTypeField;
    		  }
    		  set {
    		  	
    		    this.trunkSubscriberTypeField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
