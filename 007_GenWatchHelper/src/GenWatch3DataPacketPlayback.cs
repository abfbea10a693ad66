/*
 * Replays packets saved as .GW3Block files by raising OnGenWatch3DataPacketPlayback for each one
 * on a background thread. ReadDataBlocks deserializes the files in the processor's directory,
 * oldest creation time first, into BlocksToPlayback. The thread moves one block at a time into
 * PacketsToPlayback and raises the event for each packet, sleeping between packets whose
 * timestamps differ. When no block is queued, it reads the directory again.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Genesis;
using Genesis.Collections;
using GenWatchPacketClasses;

namespace GenWatchHelper
{
    public class PacketPlaybackEventArgs : EventArgs
    {
        public GenWatch3DataPacket Packet;

        public PacketPlaybackEventArgs(GenWatch3DataPacket packet)
        {
            this.Packet = packet;
        }
    }
    public class GenWatch3DataPacketPlayback : GenWatch3DataPacketProcessor
    {
        /// <summary>
        /// Raised on the playback thread once per packet, in file order and then list order.
        /// </summary>
        public event EventHandler<PacketPlaybackEventArgs> OnGenWatch3DataPacketPlayback;

        private Thread PlaybackThread;
        /// <summary>
        /// Deserialized blocks waiting to be unpacked into PacketsToPlayback.
        /// </summary>
        private ThreadQueue BlocksToPlayback;
        private ThreadQueue PacketsToPlayback;
        private bool PlaybackThreadShouldRun = true;

        public GenWatch3DataPacketPlayback(string subPath) :
            base(Functions.Playback, subPath)
        {
            this.PacketsToPlayback = new ThreadQueue();
            this.BlocksToPlayback = new ThreadQueue();
        }

        public override void Start()
        {
            if (this.PlaybackThread != null)
            {
                return;
            }

            ThreadStart start = new ThreadStart(this.ProcessPlaybackThread);
            this.PlaybackThread = new Thread(start);
            this.PlaybackThread.Name = "GenWatchPacketProcessor_" + this.PlaybackThread.ManagedThreadId;
            this.PlaybackThreadShouldRun = true;

            this.PlaybackThread.Start();
        }

        /// <summary>
        /// Also removes all event subscribers, so a later Start raises events to nobody until
        /// handlers are added again.
        /// </summary>
        public override void Stop()
        {
            GWCommon.AbortThread(this.PlaybackThread, ref this.PlaybackThreadShouldRun);
            this.PlaybackThread = null;
            this.OnGenWatch3DataPacketPlayback = null;
        }
        private void ProcessPlaybackThread()
        {
            this.ReadDataBlocks();
            // Delay rule in milliseconds: a timestamp change of 0.0001 or more sleeps 10 * 1000 =
            // 10000 ms. A smaller change sleeps diff * 100000 * 1000, so 0.00005 gives 5000 ms. A
            // backward step gives a negative delay and no sleep.
            double multiplier = 100000d;
            double delaymultiplier = 1000d;
            double minimumPause = 0.0001;

            double lastTime = 0;

            while (PlaybackThreadShouldRun)
            {
                while (this.PacketsToPlayback.WaitforCount(50) > 0)
                {
                    GenWatch3DataPacket packet = this.PacketsToPlayback.Dequeue() as GenWatch3DataPacket;

                    // Packets with the same timestamp as the previous one are raised back to back
                    // without sleeping. lastTime starts at 0, so the first packet's delay is
                    // measured against 0.
                    if (lastTime != packet.TimeStamp)
                    {
                        double delay = 10 * delaymultiplier;
                        double diff = packet.TimeStamp - lastTime;
                        if (diff < minimumPause)
                        {
                            delay = diff * multiplier * delaymultiplier;
                        }

                        lastTime = packet.TimeStamp;

                        if (delay > 0)
                        {
                            Thread.Sleep((int)delay);
                        }
                    }

                    if (OnGenWatch3DataPacketPlayback != null)
                    {
                        OnGenWatch3DataPacketPlayback(this, new PacketPlaybackEventArgs(packet));
                    }
                }
                // Only one block is unpacked per pass, and only after the packet queue has
                // emptied.
                if (this.BlocksToPlayback.Count > 0)
                {
                    PacketProcessorDataBlock block = this.BlocksToPlayback.Dequeue() as PacketProcessorDataBlock;
                    while (block.Data.Count > 0)
                    {
                        this.PacketsToPlayback.Enqueue(block.Data[0]);
                        block.Data.RemoveAt(0);
                    }
                }
                else
                {
                    // Nothing here deletes the files, so each read enqueues every block in the
                    // directory again and playback repeats from the oldest file.
                    this.ReadDataBlocks();
                }
            }
        }

        /// <summary>
        /// Files that cannot be opened or deserialized as a PacketProcessorDataBlock are skipped,
        /// and a missing directory leaves the queue unchanged, because both levels swallow
        /// exceptions.
        /// </summary>
        private void ReadDataBlocks()
        {
            try
            {
                DirectoryInfo directory = new DirectoryInfo(this.Path);
                // GetFiles returns every file, not only .GW3Block ones; any other file fails the
                // cast and falls to the inner catch.
                FileInfo[] files = directory.GetFiles().OrderBy(p => p.CreationTime).ToArray();

                foreach (FileInfo file in files)
                {
                    try
                    {
                        using (FileStream fileStream = File.OpenRead(file.FullName))
                        {
                            BinaryFormatter serializer = new BinaryFormatter();
                            PacketProcessorDataBlock block = (PacketProcessorDataBlock)serializer.Deserialize(fileStream);
                            this.BlocksToPlayback.Enqueue(block);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
