/*
 * Wraps a console secure card record from the astro25.ralromex.com namespace, exposing only its
 * secure card id for editing in a property grid and forwarding reads and writes of it to the
 * wrapped record.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace pmi.xsd
{
	[System.Serializable ()]
	public class ConsoleSecureCardType
	{
		private object astroLock = new object();
		private astro25.ralromex.com.ConsoleSecureCardType astroObject = new astro25.ralromex.com.ConsoleSecureCardType();

		[XmlIgnore]
		[Browsable(false)]
		public astro25.ralromex.com.ConsoleSecureCardType AstroObject
		{
			get { lock (astroLock) { return astroObject; } }
			set { lock (astroLock) { astroObject = value; } }
		}
		[DisplayName("Secure Card ID")]
		[CreateOnly(true)]
		[Description("Secure Card ID")]
		public int SecureCardId
		{
			get {return AstroObject.secureCardId;}
			set {AstroObject.secureCardId =  value;}
		}

		public ConsoleSecureCardType(){}
		public ConsoleSecureCardType(astro25.ralromex.com.ConsoleSecureCardType p)
		{
			// Shares p rather than copying it.
			this.AstroObject = p;
		}


	}

}
