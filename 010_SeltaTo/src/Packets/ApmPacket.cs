/*
 * Base for decoded APM UDP packets: it keeps the raw buffer and arrival time, classifies a
 * datagram by its header and checks the start and end markers. It also writes decoded values into
 * a NameValueCollection. Derived packets parse their own fields in Decode, call this Decode for
 * the markers, and extend GetValues, using SetField as the shared writer.
 */
using System;
using System.Collections.Specialized;

namespace SeltaTo.Packets
{
    /// <summary>
    /// Summary description for Packet
    /// </summary>
    [Serializable]
    public class ApmPacket
    {
        #region Fields

        /// <summary>
        /// Start of packet identifier
        /// </summary>
        protected const UInt16 SOP = 0x0202;

        /// <summary>
        /// End of packet identifier
        /// </summary>
        protected const UInt16 EOP = 0x0303;

        /// <summary>
        /// True if the packet was missing the SOP or EOP or if the runt count or CRC is wrong
        /// </summary>
        public bool Corrupt;

        /// <summary>
        /// Holds the raw Aalyzer data buffer
        /// </summary>
        public Byte[] RawData;

        /// <summary>
        /// Contains the PacketType of this packet
        /// </summary>
        public PacketTypes PacketType;

        /// <summary>
        /// The stored timestamp
        /// </summary>
        public DateTime Timestamp;

        #endregion

        #region Constructors
        public ApmPacket(Byte[] rawData)
        {
            this.RawData = rawData;

            // Local time at construction, not the UDP receive time.
            Timestamp = DateTime.Now;
        }

        #endregion

        #region Processing Functions
        public static PacketTypes ParseApmUdpPacketType(Byte[] rawData)
        {
            // The packet type is the high nibble of byte 2; for example 0x1B gives 1, which is
            // Traffic. The low nibble belongs to the length that the traffic decoder reads.
            var packetTypeId = (rawData[2] & 0xF0) >>4;           
            switch (packetTypeId)
            {
                case 1:
                    return PacketTypes.Traffic;

                default:
                    return PacketTypes.Unknown;
            }
        }

        public virtual void Decode()
        {
            // Compare first two fields
            UInt16 sop = (UInt16)(((UInt16)RawData[0] << 8) | (UInt16)RawData[1]);
            // The markers are read big-endian, so a valid packet starts with bytes 0x02, 0x02 and
            // ends with 0x03, 0x03.
            if (sop != SOP)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.MissinSop;
            }

            // Compare last two fields
            UInt16 eop = (UInt16)(((UInt16)RawData[RawData.Length - 2] << 8) | (UInt16)RawData[RawData.Length - 1]);
            // Neither check clears a flag set earlier. If both markers are wrong, Corrupt is set
            // and CorruptReason ends as MissingEop, because it is written last.
            if (eop != EOP)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.MissingEop;    
            }
        }

        #endregion

        public enum CorruptReasons
        {
            None,
            MissinSop,
            MissingEop,
            InvalidLength,
            InvalidCrc
        }

        /// <summary>
        /// Stays None unless a decode step sets it.
        /// </summary>
        public CorruptReasons CorruptReason;

        #region Utility

        public virtual void GetValues(ref NameValueCollection nameValueCollection)
        {
            // "Packet Type" is written first, so a derived GetValues can overwrite it later.
            SetField(nameValueCollection, "Packet Type", "APM Udp " + PacketType.ToString(), true);
            if (Corrupt)
            {
                SetField(nameValueCollection, "Corrupt", "1", true);
                SetField(nameValueCollection, "Corrupt Reason", CorruptReason.ToString(), true);
            }
        }

        /// <summary>
        /// Returns false when the value was written and true when nothing was written. A null
        /// collection or an empty name writes nothing, and a null value is stored as empty.
        /// </summary>
        public static bool SetField(NameValueCollection alist, string aname, string avalue, bool baddtolist)
        {
            if (alist == null)
                return true;
            if (string.IsNullOrEmpty(aname))
                return true;
            if (String.IsNullOrEmpty(avalue))
                avalue = string.Empty;

            if (alist.HasKeys())
            {
                // An existing key is replaced, never appended to, so writing the same name twice
                // leaves one value.
                if (alist.Get(aname) != null)
                {
                    alist[aname] = avalue;
                    return false;
                }
                else
                {
                    if (baddtolist)
                    {
                        alist.Add(aname, avalue);
                        return false;
                    }
                    else
                        return true;
                }
            }
            else
            {
                if (baddtolist)
                {
                    alist.Add(aname, avalue);
                    return false;
                }
                else
                    return true;
            }
        }
        
        #endregion

    }
}
