using System;
using System.Linq;

using GenWatchTools;
using System.Collections.Specialized;
using GenWatchBase;

namespace GenWatchPacketClasses.Apm
{
    //This is the base packet class.  All packets derive from this class.

    //this is the 'byte' version of a UDP datagram.  This
    //might best be thought of as the datagram packet or
    //the message as opposed to the user data within a UDP
    //datagram packet
    public class ApmPacket
    {
        #region Smart Wireless Packet Framing Constants

        protected const ushort SOP = 0x0202; //start of packet sequence constant
        protected const ushort EOP = 0x0303; //end of packet sequence constant

        #endregion

        #region Public Fields
        public bool Corrupt;
        public byte[] RawData;
        public PacketTypes PacketType;
        public DateTime Timestamp;
        public CorruptReasons CorruptReason;
        #endregion

        #region Constructor

        public ApmPacket(byte[] rawData)
        {
            RawData = rawData;
            Timestamp = DateTime.Now;
        }

        #endregion

        public static PacketTypes ParseApmUdpPacketType(byte[] rawData)
        {
            var message = (byte)((rawData[2] & 0xF0) >> 4);

            if (message == 0x1)
                return PacketTypes.Traffic;
            else
                return PacketTypes.Unknown;
        }

        //gets the values into the public NameValuePairs
        public virtual void Decode()
        {
            //the packet should always start with the SOP
            if((ushort)(RawData[0] << 8 | RawData[1]) != SOP)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.MissinSop;
            }

            //the packet should always end with the EOP
            if((ushort)(RawData[RawData.Length-2] << 8 | RawData[RawData.Length-1]) != EOP)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.MissingEop;
            }
        }

        //gets values into the custer
        public virtual void GetValues(ref NameValueCollection nameValueCollection)
        {
            RawDataDecoder.SetField(nameValueCollection, "Packet Type", "APM Udp " + PacketType.ToString(), true);

            // the rest is standard for non valid packets
            if(Corrupt)
            {
                RawDataDecoder.SetField(nameValueCollection, "Corrupt", "1", true);
                RawDataDecoder.SetField(nameValueCollection, "Corrupt Reason", CorruptReason.ToString(), true);
            }
        }

        public enum CorruptReasons
        {
            None,
            MissinSop,
            MissingEop,
            InvalidLength,
            InvalidCrc
        }

        public enum PacketTypes
        {
            Unknown,
            Traffic,
            Status
        }
    }

}
