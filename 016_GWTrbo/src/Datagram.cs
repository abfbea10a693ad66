/*
 * Carries either a received byte payload with its source peer ID, or an internal event notice;
 * Type tells the two apart. The public constructor never assigns Type, so it stays at Generic. The
 * static factories set Type through private constructors and fill only what that notice uses: a
 * source ID, a payload, or a call object.
 */
using System;

namespace GW_Trbo
{
    public class Datagram
    {
        /// <summary>
        /// Generic is the first member, which is why a Datagram from the public constructor reports
        /// Generic.
        /// </summary>
        public enum Types { Generic, DisconnectNotification, CallTimeout, BusyTimeout, AuthenticationFailed, LinkControl };

        public byte[] Data;
        public PeerIDField SourceID;
        public Types Type;
        public CallObject Call;

        public Datagram(byte[] bytes, PeerIDField sourceid)
        {
            Data = bytes;
            SourceID = sourceid;
        }

        private Datagram(Types type, PeerIDField sourceid)
        {
            Type = type;
            SourceID = sourceid;
        }

        private Datagram(Types type, CallObject call)
        {
            Type = type;
            Call = call;
        }

        public static Datagram CreateAuthenticationFailedDatagram(PeerIDField sourceid, byte[] bytes)
        {
            Datagram result = new Datagram(Types.AuthenticationFailed, sourceid);
            result.Data = bytes;
            return result;
        }

        public static Datagram CreateDisconnectNotificationDatagram(PeerIDField sourceid)
        {
            return new Datagram(Types.DisconnectNotification, sourceid);
        }

        /// <summary>
        /// Timeout notices carry only the call; SourceID and Data are left unassigned.
        /// </summary>
        public static Datagram CreateCallTimeoutDatagram(CallObject call)
        {
            return new Datagram(Types.CallTimeout, call);
        }

        public static Datagram CreateBusyTimeoutDatagram(CallObject busy)
        {
            return new Datagram(Types.BusyTimeout, busy);
        }
    }
}
