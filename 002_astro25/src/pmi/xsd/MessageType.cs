/*
 * Wraps one astro25.ralromex.com.MessageType, the element type of MessageSet.MessageList. Its
 * message number, text and record id are exposed as grid properties that forward to the wrapped
 * object through the lock-guarded AstroObject. The second constructor adopts an existing object
 * instead of the fresh one made by the field initializer.
 */
using astro25.ralromex.com;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;

namespace pmi.xsd {
	[Serializable]
		public class MessageType {
		private object astroLock = new object();
		private astro25.ralromex.com.MessageType astroObject = new astro25.ralromex.com.MessageType();
		[XmlIgnore()]
			[Browsable(false)]
			public astro25.ralromex.com.MessageType AstroObject {
			get {
				lock ( astroLock ) {
					return (astroObject);
				}
			}
			set {
				lock ( astroLock ) {
					astroObject = value;
				}
			}
		}
		[Description("Message Number"), CreateOnly(true), DisplayName("Message Number")]
		public Int32 MessageNumber {
			get {
				return AstroObject.messageNumber;
			}
			set {
				AstroObject.messageNumber = value;
			}
		}
		[Description("Message Text"), DisplayName("Message Text")]
		public string MessageNumberText {
			get {
				return AstroObject.messageNumberText;
			}
			set {
				AstroObject.messageNumberText = value;
			}
		}
		[Description("Record Identifier"), Browsable(false), XmlIgnore()]
		[DisplayName("Record Identifier")]
		public UInt64 ObjectId {
			get {
				return AstroObject.objectId;
			}
			// Setting the id also sets objectIdSpecified, so XML output of the wrapped object
			// treats the id as present.
			set {
				AstroObject.objectId = value;
				AstroObject.objectIdSpecified = true;
			}
		}
		public MessageType() : base() {
		}
		public MessageType(astro25.ralromex.com.MessageType p) : base() {
			AstroObject = p;
		}
	}
}
