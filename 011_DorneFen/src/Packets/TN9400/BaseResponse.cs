/*
 * Turns one raw DIP packet into a typed response object. `GetResponse` decodes the bytes as ASCII
 * and trims the text. Text that starts with a brace is parsed as JSON, and its message type picks
 * one of the Json notification classes. Any other text is split on colons, and its first field, a
 * command id, picks one of the line-protocol response classes. Each class receives the whole
 * trimmed string. The original bytes are attached to every recognised response. Input that matches
 * no known type gives null rather than an exception.
 */
using DorneFen.Packets.Tn9400.Json;
using DorneFen.Packets.Tn9400.Responses;
using DorneFen.Packets.Tn9400.Responses.Json;
using System.Collections.Specialized;
using System.Text;

namespace DorneFen.Packets.Tn9400
{
    [System.Serializable]
    public class BaseResponse
    {
        /// <summary>
        /// Set only by the constructor and exposed read-only through `ResponseType`, so a
        /// response's type is fixed for its lifetime.
        /// </summary>
        private ResponseTypes mResponseType;

        /// <summary>
        /// Left null by the constructors and filled in by `GetResponse` after the typed object is
        /// built, so objects created directly carry no raw bytes.
        /// </summary>
        public byte[] RawData;


        public ResponseTypes ResponseType
        {
            get { return mResponseType; }
        }

        public BaseResponse(ResponseTypes responseType)
        {
            mResponseType = responseType;
        }
      
        /// <summary>
        /// Maps a command id such as "ka" to its enum value with an exact, case-sensitive match.
        /// Any other id, including an empty first field, gives Unknown, which `GetResponse` has no
        /// case for, so it returns null.
        /// </summary>
        private static ResponseTypes GetResponseTypeByCommandId(string commandId)
        {
            var responseType = ResponseTypes.Unknown;

            switch (commandId)
            {
                case "li":
                    responseType = ResponseTypes.Login;
                    break;
                case "ka":
                    responseType = ResponseTypes.KeepAlive;
                    break;
                case "cr":
                    responseType = ResponseTypes.CallRequest;
                    break;
                case "cl":
                    responseType = ResponseTypes.Close;
                    break;
                case "wt":
                    responseType = ResponseTypes.Wait;
                    break;
                case "rd":
                    responseType = ResponseTypes.ReceiveData;
                    break;
                case "tp":
                    responseType = ResponseTypes.TransmitPacketMessage;
                    break;
                case "td":
                    responseType = ResponseTypes.TransmitDataMessage;
                    break;
                case "rp":
                    responseType = ResponseTypes.ReceivePacket;
                    break;
                case "dn":
                    responseType = ResponseTypes.DivertNotification;
                    break;
                case "dv":
                    responseType = ResponseTypes.Divert;
                    break;
                case "bu":
                    responseType = ResponseTypes.BarUnitNotification;
                    break;
                case "cs":
                    responseType = ResponseTypes.CallStartNotification;
                    break;
                case "ce":
                    responseType = ResponseTypes.CallEndNotification;
                    break;
                case "cv":
                    responseType = ResponseTypes.CallEventNotification;
                    break;
                case "rn":
                    responseType = ResponseTypes.RegistrationNotification;
                    break;
                case "ss":
                    responseType = ResponseTypes.SiteStatus;
                    break;
                case "gn":
                    responseType = ResponseTypes.RcgaNotification;
                    break;
                case "nw":
                    responseType = ResponseTypes.NetworkInformation;
                    break;
            }

            return responseType;
        }

        /// <summary>
        /// The copy keeps the length unchanged, since sizeof(byte) is 1. ASCII decoding turns any
        /// byte above 0x7F into '?'. The caller's original array, not the copy, is what later lands
        /// in `RawData`.
        /// </summary>
        public static BaseResponse GetResponse(byte[] dip)
        {
            var dipBytes = new byte[dip.Length / sizeof(byte)];
            System.Buffer.BlockCopy(dip, 0, dipBytes, 0, dip.Length);
            var dipString = Encoding.ASCII.GetString(dipBytes);
            return GetResponse(dip, dipString);
        }

        public static BaseResponse GetResponse(byte[] rawData, string dip)
        {
            // Trimming comes before the brace check and the split, so leading whitespace or a
            // trailing CR/LF cannot change which branch or command id is chosen.
            dip = dip.Trim();
            BaseResponse response = null;

            if (dip.StartsWith("{"))
            {
                // The parsed message's `MessageType` picks the class, and the `as` cast hands each
                // constructor its specific message subtype. A message type with no case here
                // leaves `response` null.
                var jsonMessage = DipJsonBaseMessage.RenviRexMessage(dip);
                switch (jsonMessage.MessageType)
                {
                    case DipJsonBaseMessage.DipMessageTypes.Cw:
                        response = new CodewordNotification(jsonMessage as DipJsonCodewordMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.Aff:
                        response = new AffiliationNotification(jsonMessage as DipJsonAffMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.Deaff:
                        response = new DeaffiliationNotification(jsonMessage as DipJsonDeaffMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.Reg:
                        // Fully qualified because a line-protocol class of the same short name
                        // exists in `Responses`.
                        response = new Responses.Json.RegistrationNotification(jsonMessage as DipJsonRegMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.Dereg:
                        response = new DeregistrationNotification(jsonMessage as DipJsonDeregMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.Ptt:
                        response = new PttNotification(jsonMessage as DipJsonPttMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.End:
                        response = new EndNotification(jsonMessage as DipJsonEndMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.DataEnd:
                        response = new DataEndNotification(jsonMessage as DipJsonDataEndMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.ChannelAllocated:
                        response = new ChannelAllocatedNotification(jsonMessage as DipJsonChannelAllocatedMessage);
                        break;
                    case DipJsonBaseMessage.DipMessageTypes.ChannelFree:
                        response = new ChannelFreeNotification(jsonMessage as DipJsonChannelFreeMessage);
                        break;
                }
            }
            else
            {
                // Only the first colon-separated field is used for dispatch. For example, "ka:..."
                // gives KeepAlive, and the whole trimmed string goes to `new KeepAlive(dip)`. Text
                // with no colon yields a single item, so the entire string is treated as the
                // command id.
                var dipItems = dip.Split(":".ToCharArray());

                switch (GetResponseTypeByCommandId(dipItems[0]))
                {
                    case ResponseTypes.BarUnitNotification:
                        response = new BarUnitNotification(dip);
                        break;
                    case ResponseTypes.CallEndNotification:
                        response = new CallEndNotification(dip);
                        break;
                    case ResponseTypes.CallEventNotification:
                        response = new CallEventNotification(dip);
                        break;
                    case ResponseTypes.CallRequest:
                        response = new CallRequest(dip);
                        break;
                    case ResponseTypes.CallStartNotification:
                        response = new CallStartNotification(dip);
                        break;
                    case ResponseTypes.Close:
                        response = new Close(dip);
                        break;
                    case ResponseTypes.Divert:
                        response = new Divert(dip);
                        break;
                    case ResponseTypes.DivertNotification:
                        response = new DivertNotification(dip);
                        break;
                    case ResponseTypes.KeepAlive:
                        response = new KeepAlive(dip);
                        break;
                    case ResponseTypes.Login:
                        response = new Login(dip);
                        break;
                    case ResponseTypes.RcgaNotification:
                        response = new RcgaNotification(dip);
                        break;
                    case ResponseTypes.NetworkInformation:
                        response = new NetworkInformation(dip);
                        break;
                    case ResponseTypes.ReceiveData:
                        response = new ReceiveData(dip);
                        break;
                    case ResponseTypes.ReceivePacket:
                        response = new ReceivePacket(dip);
                        break;
                    case ResponseTypes.RegistrationNotification:
                        response = new Responses.RegistrationNotification(dip);
                        break;
                    case ResponseTypes.SiteStatus:
                        response = new SiteStatus(dip);
                        break;
                    case ResponseTypes.TransmitDataMessage:
                        response = new TransmitDataMessage(dip);
                        break;
                    case ResponseTypes.TransmitPacketMessage:
                        response = new TransmitPacketMessage(dip);
                        break;
                    case ResponseTypes.Wait:
                        response = new Wait(dip);
                        break;
                }
            }

            // Only recognised packets get `RawData`, and unrecognised input comes back as null, so
            // callers must check for null.
            if (response != null)
                response.RawData = rawData;

            return response;
        }

        /// <summary>
        /// Appends two display entries to the caller's collection. `NameValueCollection.Add` joins
        /// values under an existing key, so calling this twice on the same collection gives
        /// comma-joined values.
        /// </summary>
        public virtual void GetFields(ref NameValueCollection fields)
        {
            fields.Add("Packet Type", GetGenWatch3PacketTypeByResponseType());
            fields.Add("DIP Packet Type", ResponseType.ToString());
        }

        /// <summary>
        /// Supplies the "Packet Type" label. Derived classes may override it, but here it returns
        /// the enum name, so both fields hold the same text by default.
        /// </summary>
        protected virtual string GetGenWatch3PacketTypeByResponseType()
        {
            return ResponseType.ToString();
        }

        /// <summary>
        /// Values 1–19 come from two-letter command ids in `GetResponseTypeByCommandId`. Values
        /// 20–29 are never produced by that lookup and are set by the JSON notification
        /// constructors. Unknown (0) is the default.
        /// </summary>
        public enum ResponseTypes
        {
            Unknown = 0,
            Login = 1,
            KeepAlive = 2,
            CallRequest = 3,
            Close = 4,
            Wait = 5,
            TransmitDataMessage = 6,
            ReceiveData = 7,
            TransmitPacketMessage = 8,
            ReceivePacket = 9,
            DivertNotification = 10,
            Divert = 11,
            BarUnitNotification = 12,
            CallStartNotification = 13,
            CallEndNotification = 14,
            CallEventNotification = 15,
            RegistrationNotification = 16,
            SiteStatus = 17,
            RcgaNotification = 18,
            NetworkInformation = 19,
            JsonCodewordNotification = 20,
            JsonAffitiationNotification = 21,
            JsonDeaffiliationNotification = 22,
            JsonRegistrationNotification = 23,
            JsonDeregistrationNotification = 24,
            JsonPttNotification = 25,
            JsonEndNotification = 26,
            JsonDataEndNotification = 27,
            JsonChannelAllocated = 28,
            JsonChannelFree = 29
        }
    }
}
