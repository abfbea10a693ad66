using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Collections.Generic;
using DrasaRex.CMAF;
using DrasaRex.Net;
using DorneFen.Packets.RENVIREX;

namespace DorneFen
{
    public class RenviRexClient : CMAFClient
    {
        public RenviRexClient()
            : base()
        {
            this.RootName = SharedConstant.DipPipeNameRoot;
            this.PipeName = SharedConstant.DipPipeNameLive;
        }
        public RenviRexClient(int port)
            : this()
        {
            this.Port = port;
        }
        public EventHandler<RenviRexPacketReceivedArgs> RenviRexPacketReceived;
        public event EventHandler StartOfCall;
        public event EventHandler EndOfCall;

        #region DataReceive
        protected override void DoDataReceive(SuperEventArgs e)
        {
            base.DoDataReceive(e);
            RenviRexPacket[] packets = Decode(e.Data);
            foreach (RenviRexPacket packet in packets)
                ProcessPacket(packet);
        }
        #endregion
        #region Encode/Decode
        private static RenviRexPacket[] Decode(byte[] data)
        {
            var formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream(data);
            List<RenviRexPacket> result = new List<RenviRexPacket>();
            while (stream.Position < stream.Length)
            {
                RenviRexPacket packet = formatter.Deserialize(stream) as RenviRexPacket;
                result.Add(packet);
            }
            return result.ToArray();
        }

        public static byte[] Encode(RenviRexPacket message)
        {
            var formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, message);
            return stream.ToArray();
        }
        #endregion
        #region ProcessPacket
        public void ProcessPacket(RenviRexPacket packet)
        {
            if (this.RenviRexPacketReceived == null) return;
            if (packet == null) return;
            this.RenviRexPacketReceived(this, new RenviRexPacketReceivedArgs(packet));
            
        }
        #endregion
    }
}
