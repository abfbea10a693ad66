/*
 * Gathers the packets handed to CollectPacket on one background thread and saves them to the
 * processor's directory in groups of DataBlockLength. Each group is a BinaryFormatter-serialized
 * PacketProcessorDataBlock in its own file. CollectPacket calls Increment on each packet, and
 * WriteDataBlock calls Decrement once the group has been written or has failed to write. Start
 * creates the thread, and Stop aborts it and clears it so Start can run again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Genesis;
using Genesis.Collections;
using GenWatchPacketClasses;
using System.Text.RegularExpressions;

namespace GenWatchHelper
{
    public class GenWatch3DataPacketCollector : GenWatch3DataPacketProcessor
    {
        private int DataBlockLength;
        private Thread CollectorThread;
        private ThreadQueue PacketsToCollector;
        private bool CollectorThreadShouldRun = true;

        /// <summary>
        /// dataBlockLength sets how many packets go into each written file.
        /// </summary>
        public GenWatch3DataPacketCollector(string subPath, int dataBlockLength)
            : base(Functions.Collect, subPath)
        {
            this.PacketsToCollector = new ThreadQueue();
            this.DataBlockLength = dataBlockLength;
        }
        /// <summary>
        /// Same replacement as the base class's method: each run of characters invalid in file
        /// names, and a trailing run of dots, becomes a single "_".
        /// </summary>
        protected static string SanitizeFileName(string name)
        {
            string invalidChars = Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()));
            string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);

            return Regex.Replace(name, invalidRegStr, "_");
        }

        public override void Start()
        {
            // A second Start while a thread exists does nothing.
            if (this.CollectorThread != null)
            {
                return;
            }
            ThreadStart start = new ThreadStart(this.ProcessStoreThread);
            this.CollectorThread = new Thread(start);
            this.CollectorThread.Name = "GenWatchPacketProcessor_" + this.CollectorThread.ManagedThreadId;
            this.CollectorThreadShouldRun = true;

            this.CollectorThread.Start();
        }

        public override void Stop()
        {
            GWCommon.AbortThread(this.CollectorThread, ref this.CollectorThreadShouldRun);
            this.CollectorThread = null;
        }

        public void CollectPacket(GenWatch3DataPacket apacket)
        {
            apacket.Increment();
            this.PacketsToCollector.Enqueue(apacket);
        }

        /// <summary>
        /// Loop: wait up to 20 ms for a packet, add it to the current block, and write the block
        /// once it holds DataBlockLength packets. With 100, for example, every 100th packet causes
        /// a write and a new block is started.
        /// </summary>
        private void ProcessStoreThread()
        {
            PacketProcessorDataBlock block = null;
            while (CollectorThreadShouldRun)
            {
                if (block == null)
                {
                    block = new PacketProcessorDataBlock();
                }

                if (this.PacketsToCollector.WaitforCount(20) > 0)
                {
                    block.Data.Add(this.PacketsToCollector.Dequeue() as GenWatch3DataPacket);
                    if (block.Data.Count >= DataBlockLength)
                    {
                        WriteDataBlock(block);
                        block = null;
                    }
                }
            }

            // After the run flag is cleared, whatever is still queued is added to the partial
            // block and written, so the last file may hold fewer than DataBlockLength packets.
            if (block == null)
            {
                block = new PacketProcessorDataBlock();
            }
            while (this.PacketsToCollector.WaitforCount(20) > 0)
            {
                block.Data.Add(this.PacketsToCollector.Dequeue() as GenWatch3DataPacket);
            }
            if (block.Data.Count > 0)
            {
                WriteDataBlock(block);
            }
        }

        /// <summary>
        /// Each block goes to a new GUID-named .GW3Block file, so files never overwrite one
        /// another.
        /// </summary>
        private void WriteDataBlock(PacketProcessorDataBlock block)
        {
            try
            {
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }

                using (FileStream fs = File.Create(Path + "\\" + Guid.NewGuid().ToString() + ".GW3Block"))
                {
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(fs, block);
                }
            }
            catch (Exception)
            {
            }
            // The written packets are released.
            while (block.Data.Count > 0)
            {
                // Every packet in the block is decremented and removed whether or not the write
                // succeeded, because exceptions above are swallowed; a failed write loses the
                // block.
                block.Data[0].Decrement();
                block.Data.RemoveAt(0);
            }
        }
    }
    /// <summary>
    /// Serializable so that BinaryFormatter can write it here and GenWatch3DataPacketPlayback can
    /// read it back.
    /// </summary>
    [Serializable]
    public class PacketProcessorDataBlock
    {
        public List<GenWatch3DataPacket> Data;

        public PacketProcessorDataBlock()
        {
            Data = new List<GenWatch3DataPacket>();
        }
    }
}
