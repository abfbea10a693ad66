using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Information for a Trunked Radio Rule Template.
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class SubscriberModulationMap {
    		
		private int mapIdField;
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private string securitygroupRefUriField;
    		
		private SubscriberModulationRangeType[] subscribermodulationrangeListField;
    		
		private string timestampField;
    		
    		public SubscriberModulationMap()
    		{
    			
			this.mapId = 1;
			
		}
		
		/// <remarks/>
		[DefaultValueAttribute(1)]
		public int mapId {
    		  get {
    		  	
    		    return this.mapIdField;
    		  }
    		  set {
    		  	
    		    this.mapIdField = value;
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
		[XmlArrayItemAttribute("subscribermodulationrange")]
		public SubscriberModulationRangeType[] subscribermodulationrangeList {
    		  get {
    		  	
    		    return this.subscribermodulationrangeListField;
    		  }
    		  set {
    		  	
    		    this.subscribermodulationrangeListField = value;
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
