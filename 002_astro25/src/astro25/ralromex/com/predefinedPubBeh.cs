using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace astro25.ralromex.com
{
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://astro25.ralromex.com/doc/xsd")]
	[GeneratedCodeAttribute("PmiClient", "2.11.0.0")]
	[System.SerializableAttribute()]
	[XmlRootAttribute(Namespace="http://astro25.ralromex.com/doc/xsd", IsNullable=false)]
	public class predefinedPubBeh
	{
		bool initField;
		bool insertField;
		bool resetField;
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool init
		{
			get
			{
				return this.initField;
			}
			set
			{
				this.initField = value;
			}
		}
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool insert
		{
			get
			{
				return this.insertField;
			}
			set
			{
				this.insertField = value;
			}
		}
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool reset
		{
			get
			{
				return this.resetField;
			}
			set
			{
				this.resetField = value;
			}
		}
	}
}
