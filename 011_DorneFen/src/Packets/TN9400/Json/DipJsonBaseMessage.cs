/*
 * Turns a raw DIP JSON message into a typed message object. RenviRexMessage parses the text once
 * into a dictionary only to find which key it carries. It then deserializes the whole text again
 * into the matching subclass and keeps the original text in DipMessageString. Subclasses override
 * MessageType to report their kind; this base class reports Unkown and is returned when no key is
 * recognised.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace DorneFen.Packets.Tn9400.Json
{
	public class DipJsonBaseMessage
	{
		public enum DipMessageTypes
		{
			Unkown,
			Cw,
			Reg,
			Dereg,
			Aff,
			Deaff,
			Ptt,
			End,
			DataEnd,
			ChannelAllocated,
			ChannelFree
		}

		/// <summary>
		/// The empty setter discards any value assigned, so the reported type comes only from the
		/// getter of the runtime class.
		/// </summary>
		public virtual DipMessageTypes MessageType { get { return DipMessageTypes.Unkown; } set{} }

		public string DipMessageString = string.Empty;

		public static DipJsonBaseMessage RenviRexMessage(string dipMessageString)
		{
			Dictionary<string, object> jsonObject = new JavaScriptSerializer().DeserializeObject(dipMessageString) as Dictionary<string, object>;
			// Keys are checked in the dictionary's enumeration order, and the first recognised key
			// wins; "seq" and any unknown key are passed over. For {"seq":7,"ptt":{...}} the loop
			// skips seq, then returns a DipJsonPttMessage built from the full text.
			foreach (KeyValuePair<string, object> pair in jsonObject)
			{
				if (pair.Key == "seq")
					continue;

				if (pair.Key == "cw")
				{
					DipJsonCodewordMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonCodewordMessage>(dipMessageString);
					// The JSON has no DipMessageString key, so the typed object comes back without
					// it and each branch copies the raw text in before returning.
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "reg")
				{
					DipJsonRegMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonRegMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "dereg")
				{
					DipJsonDeregMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonDeregMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "aff")
				{
					DipJsonAffMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonAffMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "deaff")
				{
					DipJsonDeaffMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonDeaffMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "ptt")
				{
					DipJsonPttMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonPttMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "end")
				{
					DipJsonEndMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonEndMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "channelallocated")
				{
					DipJsonChannelAllocatedMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonChannelAllocatedMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "channelfree")
				{
					DipJsonChannelFreeMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonChannelFreeMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}

				if (pair.Key == "dataend")
				{
					DipJsonDataEndMessage selfReturnMessage = new JavaScriptSerializer().Deserialize<DipJsonDataEndMessage>(dipMessageString);
					selfReturnMessage.DipMessageString = dipMessageString;
					return selfReturnMessage;
				}
			}

			// Reached when no key matches, an empty object included. The raw text is still kept,
			// so the caller has it even without a typed class.
			return new DipJsonBaseMessage() { DipMessageString = dipMessageString };
		}

	}
}
