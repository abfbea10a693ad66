/*
 * Runs one peer connection as two background threads over a single socket stream. The receive
 * thread deserializes incoming objects, turns them into GuiPacketClass packets or plain strings,
 * and queues them on PacketsReceived. The send thread drains PacketsToSend, serializes each item
 * and writes it to the same stream. Both loops watch the shared client state: any failure sets
 * Broken, and both threads stop when the state is Broken. Disconnecting stops receiving at once,
 * while sending first drains the queue. Start must run on a connected socket, and Close or Stop
 * ends both threads.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Reflection;

using System.Net.Sockets;
using System.IO;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

using Genesis;
using Genesis.Collections;

using GenWatchBase;
using GenWatchPacketClasses;

using GuiPacket;

namespace GenWatchHelper.Net
{
    [Serializable()]
    public class GwClient : GwTcpClient
    {
        /// <summary>
        /// Chooses how payloads are read and written. GuiPacket mode exchanges packets or their
        /// exported strings, and Text mode exchanges bare strings.
        /// </summary>
        public enum DataTypes
        {
            GuiPacket,
            Text
        }
        public enum GwClientStates
        {
            None,
            Active,
            Disconnecting,
            Broken
        }

        /// <summary>
        /// Once the state is Broken, a request for Disconnecting keeps it Broken, so a failed link
        /// cannot drift back into the draining path. Start, Stop and both worker threads write the
        /// field directly and skip this rule.
        /// </summary>
        public GwClientStates ClientState
        {
            get
            {
                return (this.clientState);
            }
            set
            {
                if (this.clientState == GwClientStates.Broken && value == GwClientStates.Disconnecting)
                {
                    this.clientState = GwClientStates.Broken;
                }
                else
                {
                    this.clientState = value;
                }
            }
        }
        private GwClientStates clientState;

        /// <summary>
        /// Constructors that take no DataTypes leave this at its default of GuiPacket, the first
        /// enum value.
        /// </summary>
        private DataTypes DataType;
        private bool isDisposed = false;
        private bool Disposing = false;
        private string moduleName;
        public ThreadQueue PacketsReceived
        {
            get
            {
                return (this.packetsReceived);
            }
            set
            {
                this.packetsReceived = value;
            }
        }

        public ThreadQueue PacketsToSend
        {
            get
            {
                return (this.packetsToSend);
            }
            set
            {
                this.packetsToSend = value;
            }
        }

        public string ModuleName
        {
            get
            {
                return (this.moduleName);
            }
            set
            {
                this.moduleName = value;
            }
        }

        public TemporaryFilter TempFilter;

        [NonSerialized()]
        private Thread receiveThread;
        private bool receiveThreadIsAlive;

        [NonSerialized()]
        private Thread sendThread;
        private bool sendThreadIsAlive;

        private long bytesSent;
        public long BytesSent
        {
            get
            {
                return (this.bytesSent);
            }
            set
            {
                this.bytesSent = value;
            }
        }

        private long bytesSentThisInterval;

        public long BytesSentThisInterval
        {
            get
            {
                return (this.bytesSentThisInterval);
            }
            set
            {
                this.bytesSentThisInterval = value;
            }
        }

        private long bytesReceived;

        public long BytesReceived
        {
            get
            {
                return (this.bytesReceived);
            }
            set
            {
                this.bytesReceived = value;
            }
        }

        /// <summary>
        /// Holds the socket's Available count taken just before each deserialize. It is used to
        /// work out how many bytes that read consumed.
        /// </summary>
        private long mBytesInSocketBuffer;

        public long BytesInSocketBuffer
        {
            get
            {
                return (this.mBytesInSocketBuffer);
            }
        }

        /// <summary>
        /// The receive thread resets this to zero on each imported packet. The send thread raises
        /// it for outgoing BounceMe packets.
        /// </summary>
        private long heartBeats;
        public long HeartBeats
        {
            get
            {
                return (this.heartBeats);
            }
            set
            {
                this.heartBeats = value;
            }
        }

        [NonSerialized()]
        public ErrorHandler ErrorHandler;

        /// <summary>
        /// Fields marked NonSerialized are skipped by BinaryFormatter, and their initializers do
        /// not run on deserialization. A deserialized instance therefore has no queues.
        /// </summary>
        [NonSerialized()]
        private ThreadQueue packetsReceived = new ThreadQueue();

        [NonSerialized()]
        private ThreadQueue packetsToSend = new ThreadQueue();

        public GwClient() : base() { }
        public GwClient(Socket socket) : base(socket) { }
        public GwClient(DataTypes dataType)
        {
            DataType = dataType;
        }
        public GwClient(DataTypes dataType, Socket socket) : base(socket)
        {
            DataType = dataType;
        }

        /// <summary>
        /// Disposing is raised first, so a worker thread starting now will not fetch the network
        /// stream. isDisposed is set only after the base class has finished.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Disposing = true;
            this.packetsReceived.Dispose();
            this.packetsToSend.Dispose();
            if (this.User != null) this.User.Dispose();
            base.Dispose(disposing);
            this.isDisposed = true;
        }

        /// <summary>
        /// Hides the base Close rather than overriding it, so a call through a GwTcpClient
        /// reference bypasses this code. Threads are stopped before the socket is shut down in both
        /// directions. An unconnected client is disposed directly instead.
        /// </summary>
        public new void Close()
        {
            this.Stop();

            if (this.Client != null && this.Client.Connected)
            {
                this.Client.Shutdown(SocketShutdown.Both);
                base.Close();
            }
            else
            {
                this.Dispose(true);
            }
        }

        /// <summary>
        /// The state must be Active before the threads start, because the receive loop exits on any
        /// other state. Existing threads are passed to GWCommon.AbortThread before being replaced,
        /// so a restart never leaves an old loop running.
        /// </summary>
        public void Start()
        {
            this.clientState = GwClientStates.Active;

            // Receive
            if (receiveThread == null)
            {
                receiveThread = new Thread(new ThreadStart(receiveExecute));
            }
            else
            {
                GWCommon.AbortThread(this.receiveThread, ref this.receiveThreadIsAlive);
                receiveThread = new Thread(new ThreadStart(receiveExecute));
            }
            // Send
            if (sendThread == null)
            {
                sendThread = new Thread(new ThreadStart(sendExecute));
            }
            else
            {
                GWCommon.AbortThread(this.sendThread, ref this.sendThreadIsAlive);
                sendThread = new Thread(new ThreadStart(sendExecute));
            }

            // Turns off Nagle buffering so that small packets and heartbeats go out at once
            // instead of being coalesced.
            Client.NoDelay = true;

            // start the threads
            receiveThread.Start();
            sendThread.Start();
        }

        /// <summary>
        /// Setting None is enough to end the receive loop. The send loop exits only on Broken, so
        /// both threads are also handed to GWCommon.AbortThread with their alive flags.
        /// </summary>
        public void Stop()
        {
            this.clientState = GwClientStates.None;

            if (receiveThread != null)
            {
                GWCommon.AbortThread(this.receiveThread, ref	this.receiveThreadIsAlive);
            }
            if (sendThread != null)
            {
                GWCommon.AbortThread(this.sendThread, ref this.sendThreadIsAlive);
            }
        }

        /// <summary>
        /// Receive loop: it polls for data, deserializes one object per pass, and routes the result
        /// by DataType. Any exception that escapes marks the client Broken and is logged when an
        /// ErrorHandler is set.
        /// </summary>
        private void receiveExecute()
        {
            try
            {
                NetworkStream ns = null;
                if (!isDisposed && !this.Disposing && this.Connected)
                {
                    ns = this.GetStream();
                }

                IFormatter formatter = new BinaryFormatter();
                // Only types accepted by SentTypesBinder can be materialized from the stream. Any
                // other type raises SerializationException, which below sets the client Broken.
                formatter.Binder = new SentTypesBinder();
                object deserializedData = null;

                string sentData = string.Empty;

                GuiPacketClass guiPacket = null;
                String str = deserializedData as String;

                this.receiveThreadIsAlive = true;
                // Runs while the thread is alive and the alive flag stays true. Clearing the flag
                // therefore lets the loop end at its next pass.
                while (receiveThread.IsAlive && this.receiveThreadIsAlive)
                {
                    if (!this.Connected)
                    {
                        this.clientState = GwClientStates.Broken;
                    }

                    if (this.clientState != GwClientStates.Active)
                        break;

                    if (ns.DataAvailable)
                    {
                        try
                        {
                            this.mBytesInSocketBuffer = this.Available;
                            deserializedData = formatter.Deserialize(ns);
                            str = deserializedData as String;
                            // Counts the bytes this read drained from the socket buffer. For
                            // example, with 500 available before and 120 after, 380 is added.
                            this.bytesReceived += this.mBytesInSocketBuffer - this.Available;
                        }
                        catch (System.Runtime.Serialization.SerializationException)
                        {
                            this.clientState = GwClientStates.Broken;
                        }
                        catch (ArgumentNullException)
                        {
                            this.clientState = GwClientStates.Broken;
                        }
                        catch (System.Security.SecurityException)
                        {
                            this.clientState = GwClientStates.Broken;
                        }
                        catch (System.IO.IOException)
                        {
                            this.clientState = GwClientStates.Broken;
                        }

                        if (this.clientState == GwClientStates.Active)
                        {
                            if (this.DataType == DataTypes.GuiPacket)
                            {
                                guiPacket = deserializedData as GuiPacketClass;
                                // A peer sends the whole packet object when it carries
                                // serializable object data, and the exported string otherwise.
                                // Both forms end up as a string passed to ImportFromString.
                                if (guiPacket is GuiPacketClass)
                                {
                                    guiPacket.Initialize();
                                    sentData = guiPacket.DataToSend;
                                }
                                else
                                {
                                    sentData = str;
                                    if (!string.IsNullOrEmpty(sentData))
                                        guiPacket = new GuiPacketClass();
                                }
                                // Reached when the payload was neither a packet nor a non-empty
                                // string, so the pass is skipped without resetting heartbeats.
                                if (guiPacket == null)
                                    continue;
                                guiPacket.ImportFromString(sentData);
                                this.heartBeats = 0;
                                //save all of the others for later

                                if (guiPacket.PacketType == GuiPacketClass.GuiPacketTypes.BounceMe)
                                {
                                    // A BounceMe packet without a BounceCount field gets
                                    // BounceCount set to 1 and is echoed back through the send
                                    // queue. One that already carries BounceCount is dropped, so
                                    // each bounce makes only one round trip. BounceMe packets
                                    // never reach PacketsReceived.
                                    if (string.IsNullOrEmpty(guiPacket.Fields["BounceCount"]))
                                    {
                                        guiPacket.Fields.Add("BounceCount", "1");
                                        this.packetsToSend.Enqueue(guiPacket);
                                    }
                                }
                                else
                                {
                                    this.packetsReceived.Enqueue(guiPacket);
                                }
                            }
                            else
                            {
                                sentData = str;
                                if (!string.IsNullOrEmpty(sentData))
                                    this.packetsReceived.Enqueue(sentData);
                            }
                        }
                    }
                    else if (this.Client.Connected == false)
                    {
                        this.clientState = GwClientStates.Broken;
                    }
                    else
                    {
                        //Wait for data to arrive
                        if (this.Client.Poll(1000, SelectMode.SelectRead) && (!ns.DataAvailable))
                        {
                            this.clientState = GwClientStates.Broken;
                        }
                        else
                        {
                            // sleep briefly so it doesn't suck up resources
                            Thread.Sleep(20);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.clientState = GwClientStates.Broken;
                if (ErrorHandler != null) ErrorHandler.LogError(MethodInfo.GetCurrentMethod(), 
                    SysLogPacket.LogType.GenWatchServiceLog.ToString(), ex, string.Empty, SysLogPacket.SysLogLevels.Error);
            }
        }

        /// <summary>
        /// Send loop: it dequeues items while the queue reports a count above zero, serializes each
        /// one to a byte array, and writes it to the stream. It exits when the state becomes
        /// Broken.
        /// </summary>
        private void sendExecute()
        {
            try
            {
                NetworkStream ns = null;
                if (!isDisposed && !this.Disposing && this.Connected)
                {
                    ns = this.GetStream();
                }

                IFormatter formatter = new BinaryFormatter();
                BinaryWriter writer = new BinaryWriter(ns);
                this.sendThreadIsAlive = true;

                DateTime timeStart = DateTime.Now;
                while (sendThread.IsAlive && this.sendThreadIsAlive)
                {
                    if (!this.Connected)
                    {
                        this.clientState = GwClientStates.Broken;
                    }

                    if (this.clientState == GwClientStates.Broken)
                        break;

                        while (this.clientState != GwClientStates.Broken && this.packetsToSend.WaitforCount(20) > 0)
                        {
                            object objectToSend = string.Empty;
                            if (this.DataType == DataTypes.GuiPacket)
                            {
                                GuiPacketClass guiPacket = (GuiPacketClass)this.packetsToSend.Dequeue();
                                // Each outgoing packet is addressed to this client's ModuleName,
                                // and its exported text is stored in DataToSend before
                                // serialization.
                                guiPacket.ModuleDestination = this.ModuleName;
                                guiPacket.DataToSend = guiPacket.ExportToString();

                                if (guiPacket.PacketType == GuiPacketClass.GuiPacketTypes.BounceMe)
                                {
                                    // Counts a heartbeat at most once per elapsed second. For
                                    // example, with BounceMe packets at 0.5 s and 1.2 s after the
                                    // timer started, only the second counts, and it restarts the
                                    // timer.
                                    if (((TimeSpan)(DateTime.Now - timeStart)).TotalSeconds > 1)
                                    {
                                        this.heartBeats++;
                                        timeStart = DateTime.Now;
                                    }
                                }
                                if (guiPacket.SerializableObjectData != null)
                                {
                                    objectToSend = guiPacket;
                                }
                                else
                                {
                                    objectToSend = guiPacket.DataToSend;
                                }
                            }
                            else
                            {
                                objectToSend = (string)this.packetsToSend.Dequeue();
                            }

                            using (MemoryStream memoryStream = new MemoryStream())
                            {
                                // Serializing into memory first gives the exact byte length for
                                // the sent counters. The whole object then goes to the stream in
                                // one write.
                                formatter.Serialize(memoryStream, objectToSend);

                                if (ns.CanWrite)
                                {
                                    byte[] binaryData = memoryStream.ToArray();
                                    this.bytesSent += binaryData.Length;
                                    this.bytesSentThisInterval += binaryData.Length;
                                    try
                                    {
                                        writer.Write(binaryData);
                                    }
                                    catch (IOException ex)
                                    {
                                        if (ErrorHandler != null) ErrorHandler.LogError(MethodInfo.GetCurrentMethod(), 
                                            "Error Sending GUI packet to client", ex, moduleName + ".GenWatchHelper.Net.GwClient->sendExecute", SysLogPacket.SysLogLevels.Error);
                                        this.clientState = GwClientStates.Broken;
                                    }
                                }
                            }
                        }

                    // A Disconnecting client leaves the inner loop only once the queue is empty.
                    // Turning it Broken here makes the next pass exit, so queued packets are
                    // flushed before the thread ends.
                    if (this.clientState == GwClientStates.Disconnecting)
                        this.clientState = GwClientStates.Broken;
                }
            }
            catch (Exception ex)
            {
                //if it's a problem while sending, we set the client state broken
                this.clientState = GwClientStates.Broken;
                if (ErrorHandler != null) ErrorHandler.LogError(MethodInfo.GetCurrentMethod(), 
                    SysLogPacket.LogType.GenWatchServiceLog.ToString(), ex, string.Empty, SysLogPacket.SysLogLevels.Error);
            }
        }

        /// <summary>
        /// Admits what peers send: text, or a GuiPacketClass with the collection and culture types its fields are saved with.
        /// </summary>
        private sealed class SentTypesBinder : SerializationBinder
        {
            /// <summary>
            /// Namespaces a type may belong to, compared against everything before the last dot of
            /// the type name.
            /// </summary>
            private static readonly string[] Namespaces = { "GuiPacket", "System.Collections", "System.Collections.Specialized", "System.Globalization" };

            /// <summary>
            /// Splits the full type name at its last dot and checks that prefix. For example, a
            /// type named GuiPacket.GuiPacketClass yields the prefix GuiPacket, which is listed. A
            /// name with no dot, or with a dot only at index zero, is rejected. Accepted types are
            /// loaded with throwOnError set, so an unresolvable name throws rather than returning
            /// null.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                int dot = typeName.LastIndexOf('.');
                if (dot > 0 && Array.IndexOf(Namespaces, typeName.Substring(0, dot)) >= 0)
                    return Type.GetType(typeName + ", " + assemblyName, true);
                throw new SerializationException("A GenWatch peer does not send " + typeName);
            }
        }
    }
}
