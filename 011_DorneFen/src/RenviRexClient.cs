/*
 * Receives binary-serialized RenviRex packets over a CMAF pipe connection and makes one
 * RenviRexPacketReceived call per packet. Each incoming data block is decoded as a run of
 * serialized objects read back to back, using a binder that refuses any type outside a fixed list.
 * The resulting packets go one at a time to ProcessPacket. Encode produces the single-object form
 * that Decode reads.
 */
using System;
using System.Runtime.Serialization;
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
        /// <summary>
        /// Every instance uses the shared DIP pipe root and live pipe names; the port constructor
        /// only adds the port.
        /// </summary>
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
            // The base handling runs before decoding, so if a block cannot be deserialized the
            // exception is raised after the base has already seen the data.
            base.DoDataReceive(e);
            RenviRexPacket[] packets = Decode(e.Data);
            foreach (RenviRexPacket packet in packets)
                ProcessPacket(packet);
        }
        #endregion
        #region Encode/Decode
        private sealed class PacketBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the named type without throwing on a miss; an unresolved or disallowed type
            /// stops deserialization with a SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Type not permitted: " + typeName);
                return type;
            }

            /// <summary>
            /// Arrays are checked by element type, and generic types by each argument and then by
            /// their definition, so List&lt;int&gt; passes while Dictionary&lt;string,int&gt;
            /// fails. Types from the packet assembly or the DALMEZA.ServiceOptionsClass assembly
            /// are accepted whole.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                        if (!IsAllowed(arg)) return false;
                    type = type.GetGenericTypeDefinition();
                }
                if (type.Assembly == typeof(RenviRexPacket).Assembly || type.Assembly == typeof(DALMEZA.ServiceOptionsClass).Assembly) return true;
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid)
                    || type == typeof(Nullable<>) || type == typeof(List<>);
            }
        }

        private static RenviRexPacket[] Decode(byte[] data)
        {
            var formatter = new BinaryFormatter();
            formatter.Binder = new PacketBinder();
            MemoryStream stream = new MemoryStream(data);
            List<RenviRexPacket> result = new List<RenviRexPacket>();
            // One block can hold several objects; an object that is not a RenviRexPacket becomes
            // null here and is dropped later in ProcessPacket. An empty block yields an empty
            // array.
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
