/*
 * Base for the packet types in this namespace. It holds raw bytes, a timestamp, a packet type and
 * a source resource. GetFields sets two shared display fields, and subclasses add their own to the
 * same NameValueCollection.
 */
using System;
using System.Collections.Specialized;

namespace DorneFen.Packets.RENVIREX
{
    [Serializable]
    public class RenviRexPacket
    {
        public byte[] RawData;

        private DateTimeOffset mDt;
        public DateTimeOffset Dt
        {
            get { return mDt; }
            set { mDt = value; }
        }

        private PacketTypes mPacketType;
        public PacketTypes PacketType
        {
            get { return mPacketType; }
            set { mPacketType = value; }
        }

        private Tn9400Resource mSourceResource;
        public Tn9400Resource SourceResource
        {
            get { return mSourceResource; }
            set { mSourceResource = value; }
        }

        /// <summary>
        /// Leaves RawData null, Dt at its default and PacketType at its first value, Codeword.
        /// </summary>
        public RenviRexPacket(Tn9400Resource sourceResource)
        {
            this.SourceResource = sourceResource;
        }

        public RenviRexPacket(byte[] rawData, DateTimeOffset dt, PacketTypes packetType, Tn9400Resource sourceResource)
        {
            this.RawData = rawData;
            this.Dt = dt;
            this.PacketType = packetType;
            this.mSourceResource = sourceResource;
        }

        public virtual void GetFields(NameValueCollection fields)
        {
            UpdateOrAddField(fields, "Digital", "1", false);
            // Stored as an OLE Automation date of local time: a day count with the time of day as
            // a fraction, so 6 PM ends in .75. ToString formats it with the current culture.
            UpdateOrAddField(fields, "Timestamp", this.Dt.LocalDateTime.ToOADate().ToString(), false);
        }

        /// <summary>
        /// Example: with the name holding A, appending B gives A, B; without appendValue it becomes
        /// B; a missing name is simply added.
        /// </summary>
        public static void UpdateOrAddField(NameValueCollection fields, string name, string value, bool appendValue)
        {
            if (fields[name] == null)
                fields.Add(name, value);
            else
            {
                if (appendValue)
                    fields[name] += ", " + value;
                else
                    fields[name] = value;
            }
        }

        public virtual string GetDebugString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Values are numbered from 0 in declaration order, so inserting or reordering members
        /// changes the numbers of those after them.
        /// </summary>
        public enum PacketTypes
        {
            Codeword,
            SubscriberRegistration,
            SubscriberDeregistration,
            SubscriberAffiliation,
            SubscriberDeaffiliation,
            CallPttRequest,
            CallEnd,
            KeepAlive,
            DataCallEnd,
            ChannelAllocated,
            ChannelFree,
        }
    }
}
