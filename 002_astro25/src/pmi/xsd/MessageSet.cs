/*
 * Presents a MessageSet record as an object that can be edited in a property grid. Alias,
 * MessageSetId, ObjectId and Timestamp read and write straight through to the
 * astro25.ralromex.com.MessageSet held in AstroObject. The message list and the security group are
 * kept only in fields of this wrapper. Every forwarding getter and setter goes through AstroObject
 * on each call, so replacing that object changes what all of them see at once.
 */
using astro25.ralromex.com;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Collections.Generic;

namespace pmi.xsd {
	[Serializable]
		public class MessageSet : pmiObject {
		/// <summary>
		/// Serializes only reading and replacing the astroObject reference. Field reads and writes
		/// on the wrapped object, such as those in Alias or MessageSetId, run outside this lock.
		/// </summary>
		private object astroLock = new object();
		private astro25.ralromex.com.MessageSet astroObject = new astro25.ralromex.com.MessageSet();
		[XmlIgnore()]
			[Browsable(false)]
			public astro25.ralromex.com.MessageSet AstroObject {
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
		[DisplayName("Message Set Alias"), Description("Message Set Alias")]
		public string Alias {
			get {
				return AstroObject.alias;
			}
			set {
				AstroObject.alias = value;
			}
		}
		/// <summary>
		/// Kept only in this wrapper: nothing in this class copies the list into AstroObject, and
		/// the setter also accepts null.
		/// </summary>
		List<MessageType> messageList = new List<MessageType>();
		[Editor(typeof(ListTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ListConverter)), Description("Messages"), DisplayName("Messages")]
		public List<MessageType> MessageList {
			get {
				return (messageList);
			}
			set {
				messageList = value;
			}
		}
		[Description("Message Set ID"), DisplayName("Message Set ID"), CreateOnly(true)]
		public Int32 MessageSetId {
			get {
				return AstroObject.messageSetId;
			}
			set {
				AstroObject.messageSetId = value;
			}
		}
		[Browsable(false), DisplayName("Record Identifier"), XmlIgnore()]
		[Description("Record Identifier")]
		public UInt64 ObjectId {
			get {
				return AstroObject.objectId;
			}
			// Raising objectIdSpecified together with objectId follows the XmlSerializer
			// convention of a companion Specified flag, so the id counts as present. Nothing here
			// clears the flag again.
			set {
				AstroObject.objectId = value;
				AstroObject.objectIdSpecified = true;
			}
		}
		SecurityGroupIdentifier securitygroupIdentifier;
		[Editor(typeof(EllipsisTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectReadOnlyConverter)), Description("Security Group"), DisplayName("Security Group")]
		public SecurityGroupIdentifier SecuritygroupIdentifier {
			get {
				return (securitygroupIdentifier);
			}
			set {
				securitygroupIdentifier = value;
			}
		}
		[Browsable(false), DisplayName("Date Modified"), Description("Date Modified")]
		public String Timestamp {
			get {
				return AstroObject.timestamp;
			}
			set {
				AstroObject.timestamp = value;
			}
		}
		public MessageSet() : base() {
		}
		/// <summary>
		/// A null p leaves AstroObject null, and every forwarding property then throws
		/// NullReferenceException when it is used.
		/// </summary>
		public MessageSet(astro25.ralromex.com.MessageSet p) : base() {
			AstroObject = p;
		}
	}
}
