/*
 * Models one protocol packet: origination and destination addresses, an opcode and a subcode, each
 * kept as a raw byte behind an enum-typed property, followed by a Data buffer. ToBytes lays these
 * out in wire order, and Frame wraps that output with the sync, checksum and closing bytes.
 * Subclasses set the opcode and subcode in their constructors.
 */
using System;
using System.Collections.Generic;

namespace GenWatchTools.Pearl
{
    /// <summary>
    /// A class of type struct representing an RSP-25 Packet as defined in 13.1.1M.
    /// </summary>
    public class Packet
    {
        
        private byte fOriginationAddress;
        private byte fDestinationAddress;
        private byte fOpcode;
        /// <summary>
        /// Protected so that subclasses can expose a typed Subcode over the same byte.
        /// </summary>
        protected byte fSubcode;
        protected Data fData;
        protected string fDescription;
        protected RadioType fRadioType;

        public PacketAddressType OriginationAddress
        {
            get { return (PacketAddressType)fOriginationAddress; }
            set { fOriginationAddress = (byte)value; }
        }
        public PacketAddressType DestinationAddress
        {
            get { return (PacketAddressType)fDestinationAddress; }
            set { fDestinationAddress = (byte)value; }
        }
        public OpcodeType Opcode
        {
            get { return (OpcodeType)fOpcode; }
            set { fOpcode = (byte)value; }
        }
        public byte Subcode
        {
            get { return fSubcode; }
            set { fSubcode = value; }
        }
        public Data Data
        {
            get { return fData; }
            set { fData = value; }
        }
        public string Description
        {
            get { return fDescription; }
            set { fDescription = value; }
        }
        /// <summary>
        /// The total length of the Packet as defined in section
        /// 13.1.1.M.4.6.1 Encoded Length Octet.  This is the total
        /// number of octets in the Packet structure.  There is no
        /// internal variable representing this value, because it is always
        /// changing.  It can be found by adding 4+DataLength values.
        /// </summary>
        public int PacketLength
        {
            // Rebuilds the whole byte array on every read, so two data bytes give a length of 6.
            get
            {
                return ToBytes().GetLength(0);
            }
        }
        /// <summary>
        /// The total amount of octets in the Data.  This value is
        /// constantly changing and can be found by calling the
        /// Data.Count property.
        /// </summary>
        public int DataLength
        {
            // Throws if Data has been set to null.
            get { return this.Data.Count; }
        }
        public RadioType RadioType
        {
            get { return this.fRadioType; }
            set { this.fRadioType = value; }
        }
        public Packet()
        {
            Description = "Unknown";
            RadioType = RadioType.Mobile;
            // Opcode, subcode and both addresses stay 0 unless a subclass or a caller sets them.
            this.Data = new Data();
        }
                
        public byte[] ToBytes()
        {
            byte[] fdata = this.fData.ToBytes();
            // Four header bytes come before the data, in the order origination, destination,
            // opcode, subcode; data {0xAA} with addresses 1 and 2, opcode 3 and subcode 4 gives 01
            // 02 03 04 AA.
            byte[] fbytes = new byte[fdata.GetLength(0) + 4];
            fbytes[0] = fOriginationAddress;
            fbytes[1] = fDestinationAddress;
            fbytes[2] = fOpcode;
            fbytes[3] = fSubcode;
            if (fdata.GetLength(0) > 0)
                fdata.CopyTo(fbytes, 4);
            return fbytes;
        }
    }
}
