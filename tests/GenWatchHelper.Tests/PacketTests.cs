/*
 * Exercises the packet plumbing. An error handler turns errors into syslog packets, a collector
 * writes data packets to block files that a playback reads back, and a TCP client receives
 * serialized objects. Results arrive on background threads, so the tests read them through Drain
 * or poll a state against a deadline rather than expecting them at once. Each test uses its own
 * folder or a free loopback port and cleans it up in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Genesis.Collections;
using GenWatchHelper;
using GenWatchHelper.Net;
using GenWatchPacketClasses;
using Xunit;

namespace GenWatchHelper.Tests
{
    public class PacketTests
    {
        /// <summary>
        /// Polls the queue with WaitforCount(20) and dequeues only when it reports an item. It
        /// stops at count items or at timeoutMs, so it may return fewer, which lets a test assert
        /// that an item never came.
        /// </summary>
        private static List<object> Drain(ThreadQueue queue, int count, int timeoutMs)
        {
            var items = new List<object>();
            var watch = Stopwatch.StartNew();
            while (items.Count < count && watch.ElapsedMilliseconds < timeoutMs)
            {
                if (queue.WaitforCount(20) > 0) items.Add(queue.Dequeue());
            }
            return items;
        }

        [Fact]
        public void ErrorHandler_LogsAnErrorAsSyslogPacketsAndStopsRepeatingItAfterTheThreshold()
        {
            var packetsOut = new ThreadQueue();
            var handler = new ErrorHandler(ref packetsOut, "GW_Test");
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    // The same error is reported four times from the same place.
                    handler.LogError(MethodBase.GetCurrentMethod(), "Reading", "Socket closed", SysLogPacket.SysLogLevels.Error);
                }

                List<object> logged = Drain(packetsOut, 4, 5000);

                // The fourth report is suppressed: three packets come out, each stating its
                // running count, and the third says the limit is reached.
                Assert.Equal(3, logged.Count);
                var first = Assert.IsType<SysLogPacket>(logged[0]);
                Assert.Equal(SysLogPacket.SysLogLevels.Error, first.Level);
                Assert.Equal("GW_Test", first.MessageSource);
                // The title ends with the calling method's name followed by the section passed in.
                Assert.EndsWith("->ErrorHandler_LogsAnErrorAsSyslogPacketsAndStopsRepeatingItAfterTheThreshold->Reading", first.MessageTitle);
                Assert.StartsWith("Socket closed\n\nThis message has occurred 1 time(s).", first.MessageDescription);
                Assert.Contains("occurred 2 time(s).", ((SysLogPacket)logged[1]).MessageDescription);
                Assert.Contains("occurred 3 time(s). Error message count for this message has been exceeded.", ((SysLogPacket)logged[2]).MessageDescription);
            }
            finally
            {
                handler.Dispose();
            }
        }

        private static GenWatch3DataPacket Packet(int n, double timeStamp)
        {
            var packet = new GenWatch3DataPacket();
            packet.Namespace = "GW_Test";
            packet.PacketType = "OSW";
            // The sequence number goes into the decoder fields so the playback order can be
            // checked.
            packet.TimeStamp = timeStamp;
            packet.Decoder.Fields.Add("Sequence", n.ToString());
            return packet;
        }

        [Fact]
        public void Collector_WritesBlocksThatPlaybackReadsBackInOrder()
        {
            string subPath = "test-" + Guid.NewGuid().ToString("N");
            // Three packets fill one block here, and the block folder under the common application
            // data path is unique to this test.
            var collector = new GenWatch3DataPacketCollector(subPath, 3);
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Genesis", "GenWatch3", "GenWatch3DataPacketCollectorBlocks", subPath);
            var played = new ThreadQueue();
            var playback = new GenWatch3DataPacketPlayback(subPath);
            try
            {
                collector.Start();
                double t0 = new DateTime(2026, 1, 1, 12, 0, 0).ToOADate();
                // Timestamps are i milliseconds apart, since i / 86400000 of a day is i
                // milliseconds.
                for (int i = 1; i <= 3; i++) collector.CollectPacket(Packet(i, t0 + i / 86400000.0));

                var watch = Stopwatch.StartNew();
                while ((!Directory.Exists(folder) || Directory.GetFiles(folder, "*.GW3Block").Length == 0) && watch.ElapsedMilliseconds < 5000) Thread.Sleep(20);
                collector.Stop();
                Assert.Single(Directory.GetFiles(folder, "*.GW3Block"));

                playback.OnGenWatch3DataPacketPlayback += (s, e) => played.Enqueue(e.Packet);
                playback.Start();
                // Playback raises an event per packet; the handler queues each one so the test can
                // drain them in arrival order.
                List<object> packets = Drain(played, 3, 20000);

                Assert.Equal(3, packets.Count);
                for (int i = 0; i < 3; i++)
                {
                    var packet = (GenWatch3DataPacket)packets[i];
                    Assert.Equal((i + 1).ToString(), packet.Decoder.Fields["Sequence"]);
                    Assert.Equal("OSW", packet.PacketType);
                }
            }
            finally
            {
                // Stop is called again here, after any failed assertion, so the background work
                // ends before the folder is deleted.
                playback.Stop();
                collector.Stop();
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Collector_WritesThePartlyFilledBlockWhenStopped()
        {
            string subPath = "test-" + Guid.NewGuid().ToString("N");
            var collector = new GenWatch3DataPacketCollector(subPath, 3);
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Genesis", "GenWatch3", "GenWatch3DataPacketCollectorBlocks", subPath);
            try
            {
                collector.Start();
                double t0 = new DateTime(2026, 1, 1, 12, 0, 0).ToOADate();
                for (int i = 1; i <= 2; i++) collector.CollectPacket(Packet(i, t0 + i / 86400000.0));
                // Stopping with two of three packets collected still writes the partly filled
                // block.
                collector.Stop();

                string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.GW3Block") : new string[0];
                Assert.Single(files);
                using (FileStream stream = File.OpenRead(files[0]))
                    Assert.Equal(2, ((PacketProcessorDataBlock)new BinaryFormatter().Deserialize(stream)).Data.Count);
            }
            finally
            {
                collector.Stop();
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void GwClient_StartedAgainAfterStopReceivesWhatThePeerSends()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new GwClient(GwClient.DataTypes.Text);
            try
            {
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (Socket peer = listener.AcceptSocket())
                using (var stream = new NetworkStream(peer))
                {
                    // Start, Stop and Start again: the client must still receive after being
                    // restarted.
                    client.Start();
                    client.Stop();
                    client.Start();
                    // Each object is written to the socket as one BinaryFormatter payload.
                    new BinaryFormatter().Serialize(stream, "hello");

                    Assert.Equal(new List<object> { "hello" }, Drain(client.PacketsReceived, 1, 5000));
                }
            }
            finally
            {
                client.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void GwClient_TakesTheGuiPacketsAPeerSendsAndBreaksOnAnyOtherType()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new GwClient(GwClient.DataTypes.GuiPacket);
            try
            {
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (Socket peer = listener.AcceptSocket())
                using (var stream = new NetworkStream(peer))
                {
                    client.Start();
                    var sent = new GuiPacket.GuiPacketClass(GuiPacket.GuiPacketClass.GuiPacketTypes.SysLog, "alarm");
                    sent.Fields.Add("Unit", "42");
                    // The fields are exported into DataToSend and an object is attached before
                    // sending, so the packet crosses with all its parts filled.
                    sent.DataToSend = sent.ExportToString();
                    sent.SerializableObjectData = "note";
                    new BinaryFormatter().Serialize(stream, sent);

                    List<object> received = Drain(client.PacketsReceived, 1, 5000);
                    Assert.Single(received);
                    Assert.Equal("42", ((GuiPacket.GuiPacketClass)received[0]).Fields["Unit"]);

                    // An object other than a GuiPacketClass is sent to a client set to GuiPacket,
                    // which should break it.
                    new BinaryFormatter().Serialize(stream, new Version(1, 2));
                    var watch = Stopwatch.StartNew();
                    while (client.ClientState == GwClient.GwClientStates.Active && watch.ElapsedMilliseconds < 5000) Thread.Sleep(20);
                    Assert.Equal(GwClient.GwClientStates.Broken, client.ClientState);
                }
            }
            finally
            {
                client.Close();
                listener.Stop();
            }
        }
    }
}
