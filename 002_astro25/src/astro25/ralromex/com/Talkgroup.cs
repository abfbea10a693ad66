using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Information for a Talkgroup.
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="pmi/xsd")]
	[XmlRootAttribute(Namespace="pmi/xsd", IsNullable=false)]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class Talkgroup {
    		
		private string consolegroupcapabilityprofileRefUriField;
    		
		private GroupType groupField;
    		
		private string groupcapabilityprofileRefUriField;
    		
		private string groupsiteaccessprofileRefUriField;
    		
		private ulong objectIdField;
    		
		private bool objectIdFieldSpecified;
    		
		private TalkgroupRegroupAble regroupAbleField;
    		
		private string securitygroupRefUriField;
    		
		private TalkgroupServiceMode serviceModeField;
    		
		private string timestampField;
    		
    		public Talkgroup()
    		{
    			
			this.regroupAble = TalkgroupRegroupAble.Yes;
			
			this.serviceMode = TalkgroupServiceMode.No;
			
		}
		
		/// <remarks/>
		public string consolegroupcapabilityprofileRefUri {
    		  get {
    		  	
    		    return this.consolegroupcapabilityprofileRefUriField;
    		  }
    		  set {
    		  	
    		    this.consolegroupcapabilityprofileRefUriField = value;
    		  }
    		}
		
		/// <remarks/>
		public GroupType group {
    		  get {
    		  	
    		    return this.groupField;
    		  }
    		  set {
    		  	
    		    this.groupField = value;
    		  }
    		}
		
		/// <remarks/>
		public string groupcapabilityprofileRefUri {
    		  get {
    		  	
    		    return this.groupcapabilityprofileRefUriField;
    		  }
    		  set {
    		  	
    		    this.groupcapabilityprofileRefUriField = value;
    		  }
    		}
		
		/// <remarks/>
		public string groupsiteaccessprofileRefUri {
    		  get {
    		  	
    		    return this.groupsiteaccessprofileRefUriField;
    		  }
    		  set {
    		  	
    		    this.groupsiteaccessprofileRefUriField = value;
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
		[DefaultValueAttribute(TalkgroupRegroupAble.Yes)]
		public TalkgroupRegroupAble regroupAble {
    		  get {
    		  	
    		    return this.regroupAbleField;
    		  }
    		  set {
    		  	
    		    this.regroupAbleField = value;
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
		[DefaultValueAttribute(TalkgroupServiceMode.No)]
		public TalkgroupServiceMode serviceMode {
    		  get {
    		  	
    		    return this.serviceModeField;
    		  }
    		  set {
    		  	
    		    this.serviceModeField = value;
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
