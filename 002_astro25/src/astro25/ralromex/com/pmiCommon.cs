using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System;
using System.ComponentModel;

namespace astro25.ralromex.com
{
	
	
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/doc/xsd")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/doc/xsd", IsNullable=false)]
	public class revisions
	{
		
		private revisionsRevision[] revisionField;
		
        [System.Xml.Serialization.XmlElementAttribute("revision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public revisionsRevision[] revision {
			get {
				return this.revisionField;
			}
			set {
				this.revisionField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://astro25.ralromex.com/doc/xsd")]
	public class revisionsRevision
	{
		
		private string authorField;
		
		private System.DateTime dateField;
		
		private string descriptionField;
		
		private string versionField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string author {
			get {
				return this.authorField;
			}
			set {
				this.authorField = value;
			}
		}
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date")]
		public System.DateTime date {
			get {
				return this.dateField;
			}
			set {
				this.dateField = value;
			}
		}
		
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlRootAttribute("success", Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class success1
	{
		
		private string messageField;
		
		public string message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://astro25.ralromex.com/webServiceCommonMessages")]
	public class wsFaultMessage
	{
		
		private string locationField;
		
		private string messageField;
		
		private string titleField;
		
		public string location {
			get {
				return this.locationField;
			}
			set {
				this.locationField = value;
			}
		}
		
		public string message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
		
		public string title {
			get {
				return this.titleField;
			}
			set {
				this.titleField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsAuthenticationError : wsFaultMessage {
    }

	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsAuthenticationServerError : wsFaultMessage {
    }

	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsBadRequest : wsFaultMessage {
    }

	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsBusinessRuleViolation {
		
		private wsBusinessRuleViolationViolation[] violationField;
		
		[System.Xml.Serialization.XmlElementAttribute("violation")]
		public wsBusinessRuleViolationViolation[] violation {
			get {
				return this.violationField;
			}
			set {
				this.violationField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://astro25.ralromex.com/webServiceCommonMessages")]
	public class wsBusinessRuleViolationViolation {
		
		private string attributeField;
		
		private string idField;
		
		private string messageField;
		
		private string objectField;
		
		public string attribute {
			get {
				return this.attributeField;
			}
			set {
				this.attributeField = value;
			}
		}
		
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public string message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
		
		public string @object {
			get {
				return this.objectField;
			}
			set {
				this.objectField = value;
			}
		}
	}

	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsCompetingUpdateStorageError : wsFaultMessage {
    }

	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsDataRemoved : wsFaultMessage {
    }

	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsDistCfgChangesExist : wsFaultMessage {
    }

	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/webServiceCommonMessages")]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/webServiceCommonMessages", IsNullable=false)]
	public class wsDistInProgress : wsFaultMessage {
    }
}
