/*
 * Represents one item for display: either a plain text message with a type, or a decoded packet
 * whose description strings come from its decoder fields. Assigning apacket immediately computes
 * PacketType from the packet's corruption flags or absolute type, while CallType is built on its
 * first read and then cached. ActivityKey joins PacketType, CallType and five decoder fields with
 * colons, so packets that agree on all of them produce the same key. CallType and ActivityKey
 * dereference apacket, so it must be assigned before either is read.
 */
using System;
using System.Text;
using GenWatchPacketClasses;
using GenWatchHelper;
using System.Collections;

namespace SylaRen
{
    internal class MessagePacket
    {
        internal MessagePacketType MessagePacketType;
        internal string Message;
        private IGenWatch3DataPacket _apacket;
        /// <summary>
        /// Assigning a packet recomputes packetType straight away.
        /// </summary>
        internal IGenWatch3DataPacket apacket
        {
            get { return _apacket; }
            set 
            {
                _apacket = value;
                this.InitializePacketType();
            }
        }

        private String packetType;
        public String PacketType  { get { return this.packetType; } }

        /// <summary>
        /// Missing fields give empty segments; for example, a packet with only an ID of 100 gives
        /// "Type:Call::100:::".
        /// </summary>
        public String ActivityKey
        {
            get
            {
                return this.PacketType + ":" + this.CallType + ":" +
                    FitHelper.GetArrayString("Talkgroup", this.apacket.Decoder.Fields) + ":" +
                    FitHelper.GetArrayString("ID", this.apacket.Decoder.Fields) + ":" +
                    FitHelper.GetArrayString("Target ID", this.apacket.Decoder.Fields) + ":" +
                    FitHelper.GetArrayString("Channel Number", this.apacket.Decoder.Fields) + ":" +
                    FitHelper.GetArrayString("Description", this.apacket.Decoder.Fields);
            }
        }

        /// <summary>
        /// Set once initializeCallType has run, so the call type text is built only on the first
        /// CallType read.
        /// </summary>
        private bool callTypeInitialized;
        private String callType;
        public String CallType
        {
            get
            {
                if (!this.callTypeInitialized)
                {
                    this.initializeCallType();
                }
                return this.callType;
            }
        }

        internal MessagePacket()
        {
        }

        private void InitializePacketType()
        {
            // For a corrupt packet the type text lists each detected cause. For example, a Reason
            // of "bad CRC" plus a DNA value other than "5" gives "Corrupt: bad CRC, Invalid DNA",
            // and no causes leave just "Corrupt: ".
            if (this.apacket.Helper().GetFieldBool("Corrupt"))
            {
                ArrayList errorDetails = new ArrayList();
                if (!String.IsNullOrEmpty(this._apacket.Helper().GetFieldString("Reason")))
                {
                    errorDetails.Add(this._apacket.Helper().GetFieldString("Reason"));
                }
                if (FitHelper.StringCompare(this._apacket.Helper().GetFieldString("Packet Type"), "Corrupt Packet"))
                {
                    errorDetails.Add("Reported in Packet Type");
                }
                // DNA is checked only when the decoder supplies that field.
                if (this._apacket.Decoder.Fields["DNA"] != null)
                {
                    if (!FitHelper.StringCompare(this._apacket.Helper().GetFieldString("DNA"), "5"))
                    {
                        errorDetails.Add("Invalid DNA");
                    }
                }
                if (this._apacket.Helper().GetFieldBool("Prior Word Invalid 1") ||
                    this._apacket.Helper().GetFieldBool("Prior Word Invalid 2") ||
                    this._apacket.Helper().GetFieldBool("Prior Word Invalid 3"))
                {
                    errorDetails.Add("Prev. Word was Invalid");
                }
                if (this._apacket.Helper().GetFieldBool("Orphan Call Activity"))
                {
                    errorDetails.Add("Orphan Call Activity");
                }
                this.packetType = "Corrupt: " + String.Join(", ", (String[])errorDetails.ToArray(typeof(String)));
            }
            else
            {
                String packetTypeString = this._apacket.Helper().GetAbsolutePacketType();
                String ack = this._apacket.Helper().GetFieldBool("ACK") ? " ACK" : String.Empty;
                // A Cancel flag adds a "Cancel " prefix only when the type text does not already
                // contain "Cancel", and an ACK flag appends " ACK"; for example, "Grant" with both
                // flags gives "Cancel Grant ACK".
                String cancel = this._apacket.Helper().GetFieldBool("Cancel") && (packetTypeString.IndexOf("Cancel") == -1) ? "Cancel " : String.Empty;
                this.packetType = cancel + packetTypeString + ack;
            }
        }

        /// <summary>
        /// Each set flag appends its word with a trailing space, then the Status and Message values
        /// are added and the result is trimmed. Group and Emergency set with Status 3 give "Group
        /// Emergency Status 3", and no flags give an empty string.
        /// </summary>
        private void initializeCallType()
        {
            StringBuilder sb = new StringBuilder();
            if (this.apacket.Helper().GetFieldBool("Group")) { sb.Append("Group "); }
            if (this.apacket.Helper().GetFieldBool("Emergency")) { sb.Append("Emergency "); }
            if (this.apacket.Helper().GetFieldBool("Private")) { sb.Append("Private "); }
            if (this.apacket.Helper().GetFieldBool("Interconnect")) { sb.Append("Interconnect "); }
            if (this.apacket.Helper().GetFieldBool("Radio Data")) { sb.Append("Data "); }
            if (this.apacket.Helper().GetFieldBool("Multigroup")) { sb.Append("Multigroup "); }
            if (this.apacket.Helper().GetFieldBool("Patch")) { sb.Append("Patch "); }
            if (this.apacket.Helper().GetFieldBool("Multiselect")) { sb.Append("Multiselect "); }
            if (this.apacket.Helper().GetFieldBool("Coded")) { sb.Append("Coded "); }
            if (this.apacket.Helper().GetFieldBool("Console")) { sb.Append("Console "); }
            if (this.apacket.Helper().GetFieldBool("Interzone")) { sb.Append("Interzone "); }
            String status = FitHelper.GetArrayString("Status", this.apacket.Decoder.Fields);
            if (!String.IsNullOrEmpty(status)) { sb.Append("Status " + status + " "); }
            String message = FitHelper.GetArrayString("Message", this.apacket.Decoder.Fields);
            if (!String.IsNullOrEmpty(message)) { sb.Append("Message " + message); }

            this.callTypeInitialized = true;
            this.callType = sb.ToString().Trim();
        }
    }
}
