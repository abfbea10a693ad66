/*
 * Defines the record kept for each received network packet, along with its binary form and the
 * event arguments passed with it. Encode writes a NetQueueRecord, and the BinaryReader constructor
 * reads it back in the same field order. NetReceiverEventArgs wraps one record with an Enqueue
 * flag, and simpleArgs carries a single message string.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;


namespace DrasaRex.Net
{
    [Serializable()]
    public class NetQueueRecord
    {
        public DateTime receivedUTC = DateTime.UtcNow;
        public IPEndPoint endpoint = null;
        public byte[] data = null;

        public NetQueueRecord() { }
        /// <summary>
        /// Reads the layout Encode writes: an int32 address length, the address bytes, an int32
        /// port, an int64 timestamp, an int32 data length, then the data. An IPv4 address takes 4
        /// bytes and an IPv6 address 16.
        /// </summary>
        public NetQueueRecord(BinaryReader br)
        {
            int length = br.ReadInt32();
            byte[] ipb = br.ReadBytes(length);

            int port = br.ReadInt32();
            receivedUTC = DateTime.FromBinary(br.ReadInt64());
            length = br.ReadInt32();
            data = br.ReadBytes(length);
            endpoint = new IPEndPoint(new IPAddress(ipb), port);
        }

        /// <summary>
        /// Needs endpoint and data to be non-null; receivedUTC is stored with ToBinary, so
        /// FromBinary restores its UTC kind.
        /// </summary>
        public void Encode(BinaryWriter bw)
        {
            byte[] ipb = endpoint.Address.GetAddressBytes();
            bw.Write(ipb.Length);
            bw.Write(ipb);

            bw.Write(endpoint.Port);

            bw.Write(receivedUTC.ToBinary());
            bw.Write(data.Length);
            bw.Write(data);
        }
    }

    public class NetReceiverEventArgs : EventArgs
    {
        private NetQueueRecord fQueueRecord;
        public NetQueueRecord QueueRecord { get { return fQueueRecord; } }
        /// <summary>
        /// Defaults to true; a handler can set it to false to mark the record as not to be queued.
        /// </summary>
        private bool fEnqueue = true;
        public bool Enqueue { get { return fEnqueue; } set { fEnqueue = value; } }

        public NetReceiverEventArgs(NetQueueRecord qr) : base()
        {
            fQueueRecord = qr;
        }
    }

    public class simpleArgs : EventArgs
    {
        string _Message = null;
        public string message { get { return _Message; } set { _Message = value; } }

        public simpleArgs(string exception) : base()
        {
            _Message = exception;
        }
    }
}
