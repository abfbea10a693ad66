/*
 * Models an outgoing TN9400 request as a RequestTypes value and turns it into its command id.
 * GetCommandIdByRequestType maps each enum member to a short fixed code through a switch, and
 * RenviRexRequestString returns that code alone. Subclasses such as Monitor override the string
 * method, call the base for the id, and append their own arguments after a colon. The enum value
 * is the only state stored, so the request text of this class depends on nothing else.
 */
namespace DorneFen.Packets.Tn9400
{
    public class BaseRequest
    {
        /// <summary>
        /// Every member except Unknown has a case in the switch below. A member added here without
        /// a matching case maps to an empty command id.
        /// </summary>
        public enum RequestTypes
        {
            Unknown,
            Login,
            KeepAlive,
            CallRequest,
            CallConnect,
            Close,
            Wait,
            Activity,
            TransmitData,
            TransmitPacket,
            Hold,
            Join,
            Split,
            DivertRequest,
            Divert,
            RegisterGroup,
            BarUnit,
            CallMonitor,
            StunRecoverUnit,
            SiteMonitor,
            MonitorRcgaInformation,
            SetRcga,
            RequestRcgaInformation,
            TndsMonitor,
            TndsSetUnitData,
            TndsDataQuery,
            TndsRemoveUnit,
            TndsAddUnit,
            CodewordMonitor,
            RequestNetworkInformation,
            Monitor
        }

        /// <summary>
        /// Public and writable, so changing it after construction changes the id that
        /// RenviRexRequestString produces.
        /// </summary>
        public RequestTypes RequestType;

        public BaseRequest(RequestTypes requestType)
        {
            RequestType = requestType;
        }

        /// <summary>
        /// Starts from string.Empty and overwrites it only in a matching case. Unknown, or any
        /// value the switch lacks, therefore yields an empty string rather than an exception. For
        /// example, RequestTypes.KeepAlive gives "ka" and RequestTypes.Split gives "sp".
        /// </summary>
        private string GetCommandIdByRequestType(RequestTypes requestType)
        {
            var commandId = string.Empty;

            switch (requestType)
            {
                case (RequestTypes.Login):
                    commandId = "li";
                    break;

                case (RequestTypes.KeepAlive):
                    commandId = "ka";
                    break;

                case (RequestTypes.CallRequest):
                    commandId = "cr";
                    break;

                case (RequestTypes.CallConnect):
                    commandId = "cc";
                    break;

                case (RequestTypes.Close):
                    commandId = "cl";
                    break;

                case (RequestTypes.Wait):
                    commandId = "wt";
                    break;

                case (RequestTypes.Activity):
                    commandId = "ac";
                    break;

                case (RequestTypes.TransmitData):
                    commandId = "td";
                    break;

                case (RequestTypes.TransmitPacket):
                    commandId = "tp";
                    break;

                case (RequestTypes.Hold):
                    commandId = "hl";
                    break;

                case (RequestTypes.Join):
                    commandId = "jn";
                    break;

                case (RequestTypes.Split):
                    commandId = "sp";
                    break;

                case (RequestTypes.DivertRequest):
                    commandId = "dr";
                    break;

                case (RequestTypes.Divert):
                    commandId = "dv";
                    break;

                case (RequestTypes.RegisterGroup):
                    commandId = "rg";
                    break;

                case (RequestTypes.BarUnit):
                    commandId = "bu";
                    break;

                case (RequestTypes.CallMonitor):
                    commandId = "cm";
                    break;

                case (RequestTypes.StunRecoverUnit):
                    commandId = "sn";
                    break;

                case (RequestTypes.SiteMonitor):
                    commandId = "sm";
                    break;

                case (RequestTypes.MonitorRcgaInformation):
                    commandId = "gm";
                    break;

                case (RequestTypes.SetRcga):
                    commandId = "sg";
                    break;

                case (RequestTypes.RequestRcgaInformation):
                    commandId = "gg";
                    break;

                case (RequestTypes.TndsMonitor):
                    commandId = "tm";
                    break;

                case (RequestTypes.TndsSetUnitData):
                    commandId = "ts";
                    break;

                case (RequestTypes.TndsDataQuery):
                    commandId = "tq";
                    break;

                case (RequestTypes.TndsRemoveUnit):
                    commandId = "tr";
                    break;

                case (RequestTypes.TndsAddUnit):
                    commandId = "ta";
                    break;

                case (RequestTypes.CodewordMonitor):
                    commandId = "cw";
                    break;

                // This is the only three-character id; every other case yields two characters.
                case (RequestTypes.Monitor):
                    commandId = "mon";
                    break;

                    case (RequestTypes.RequestNetworkInformation):
                    commandId = "nw";
                    break;
            }

            return commandId;
        }

        /// <summary>
        /// The format adds nothing around the id, so new BaseRequest(RequestTypes.Login) produces
        /// "li" and an Unknown request produces an empty string. Overrides build their longer
        /// strings on this value.
        /// </summary>
        public virtual string RenviRexRequestString()
        {
            return string.Format("{0}", GetCommandIdByRequestType(RequestType));
        }
    }
}
