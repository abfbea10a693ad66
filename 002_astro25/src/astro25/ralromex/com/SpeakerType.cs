using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	/// <summary>
	/// Data type of a remote speaker
	/// </summary>
	#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[XmlTypeAttribute(Namespace="pmi/xsd")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class SpeakerType {
    		
		private SpeakerTypeDefaultSelectSpkr defaultSelectSpkrField;
    		
		private SpeakerTypeDefaultUnselectSpkr defaultUnselectSpkrField;
    		
		private SpeakerTypeMuteOnPtt muteOnPttField;
    		
		private SpeakerTypePrimarySpeaker primarySpeakerField;
    		
		private string speakerAliasField;
    		
		private SpeakerTypeSpkrConnId spkrConnIdField;
    		
    		public SpeakerType()
    		{
    			
			this.defaultSelectSpkr = SpeakerTypeDefaultSelectSpkr.No;
			
			this.defaultUnselectSpkr = SpeakerTypeDefaultUnselectSpkr.No;
			
			this.muteOnPtt = SpeakerTypeMuteOnPtt.Yes;
			
			this.primarySpeaker = SpeakerTypePrimarySpeaker.No;
			
			this.spkrConnId = SpeakerTypeSpkrConnId._BLANK_;
			
		}
		
		/// <remarks/>
		[DefaultValueAttribute(SpeakerTypeDefaultSelectSpkr.No)]
		public SpeakerTypeDefaultSelectSpkr defaultSelectSpkr {
    		  get {
    		  	
    		    return this.defaultSelectSpkrField;
    		  }
    		  set {
    		  	
    		    this.defaultSelectSpkrField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute(SpeakerTypeDefaultUnselectSpkr.No)]
		public SpeakerTypeDefaultUnselectSpkr defaultUnselectSpkr {
    		  get {
    		  	
    		    return this.defaultUnselectSpkrField;
    		  }
    		  set {
    		  	
    		    this.defaultUnselectSpkrField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute(SpeakerTypeMuteOnPtt.Yes)]
		public SpeakerTypeMuteOnPtt muteOnPtt {
    		  get {
    		  	
    		    return this.muteOnPttField;
    		  }
    		  set {
    		  	
    		    this.muteOnPttField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute(SpeakerTypePrimarySpeaker.No)]
		public SpeakerTypePrimarySpeaker primarySpeaker {
    		  get {
    		  	
    		    return this.primarySpeakerField;
    		  }
    		  set {
    		  	
    		    this.primarySpeakerField = value;
    		  }
    		}
		
		/// <remarks/>
		[XmlElementAttribute(IsNullable = true)]
		public string speakerAlias {
    		  get {
    		  	
    		    return this.speakerAliasField;
    		  }
    		  set {
    		  	
    		    this.speakerAliasField = value;
    		  }
    		}
		
		/// <remarks/>
		[DefaultValueAttribute(SpeakerTypeSpkrConnId._BLANK_)]
		public SpeakerTypeSpkrConnId spkrConnId {
    		  get {
    		  	
    		    return this.spkrConnIdField;
    		  }
    		  set {
    		  	
    		    this.spkrConnIdField = value;
    		  }
    		}

	}
}
#pragma warning restore 1591
