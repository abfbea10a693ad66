/*
 * Tests the Millennium modem path both end to end and in pieces. In the full test, a modem
 * receiver replays a scripted feed over loopback TCP to a P25 connection built from an XML
 * settings element. The main window's private queue-draining method is then invoked by reflection
 * until the expected row appears. Lower-level tests drive FitMillenniumConnection directly with
 * three fresh queues, feeding it either hand-built frames split across socket writes or a dial-up
 * connection whose device has gone. Every wait polls against a Stopwatch deadline, so a stalled
 * connection fails its test instead of hanging it, and a per-instance temp folder holding the feed
 * and raw archive is deleted in Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Genesis.Collections;
using Genesis.Ras;
using GenWatchPacketClasses.Millennium;
using MillenniumReceiverStandIn;
using SylaRen.Models;
using SylaRen.Presenters;
using SylaRen.Views;
using Xunit;

namespace SylaRen.Tests
{
    /// <summary>
    /// The P25 connection to an APX Millennium modem, started directly (the licence gate stays
    /// closed), against the modem stand-in on a loopback port, drained by the main window.
    /// </summary>
    [Collection("settings store")]
    public class MillenniumTests : IDisposable
    {
        /// <summary>
        /// Unique per test, because xUnit builds a new instance of the class for each test; the N
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "sylaren-millennium-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void AGrantFromTheModemReachesTheActivityPaneAndTheRawArchive()
        {
            Directory.CreateDirectory(_dir);
            string feed = Path.Combine(_dir, "feed.txt");
            // Frequency trace: identifier 1 gives base 851.00625 MHz in 12.5 kHz steps, so channel
            // 1-5 is 851.00625 + 5 × 0.0125 = 851.06875 MHz, which is the 851068750 Hz asserted
            // below.
            File.WriteAllLines(feed, new[] {
                "tsbk BD 00 13 22 D0 64 0A 25 10 A2",   // IDEN_UP: identifier 1, 851.00625 MHz, 12.5 kHz
                "tsbk 80 00 04 10 05 00 64 12 D6 87" }); // GRP_V_CH_GRANT: group 100, radio 1234567, channel 1-5
            // Binding to port 0 makes the OS pick a free loopback port, and the listener is
            // stopped at once so the receiver can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var receiver = new MillenniumReceiver(MillenniumReceiver.ReadFeed(feed));
            // A background thread cannot keep the test process alive if receiver.Stop is never
            // reached.
            new Thread(() => receiver.Run(new IPEndPoint(IPAddress.Loopback, port))) { IsBackground = true }.Start();

            var properties = new MemoryProperties();
            properties.SetSetting(SylaRenSetting.Connection, "Millennium");
            // APXModem True with HostName and SocketPort points the connection at the receiver's
            // socket; control channel 851006250 Hz is the feed's base frequency.
            var connection = new FitRSP25(new XElement("Connection", new XElement("ID", "1"), new XElement("WACNID", "BEE00"), new XElement("SystemID", "A1"),
                new XElement("Channels", ""), new XElement("APXModem", "True"), new XElement("HostName", "127.0.0.1"), new XElement("SocketPort", port),
                new XElement("Range_Frequency_RX", "rf801To963_835"), new XElement("Range_Frequency_TX", "rf801To963_835"),
                new XElement("Control_Channel_1_RX", "851006250"), new XElement("Control_Channel_1_TX", "806006250")), properties);
            var view = new SylaRenView();
            new SylaRenPresenter(view, new SylaRenModel(new MemoryProperties(), new RefusedLicense()));
            // ProcessMessageQueue takes its connection from this private field, so the connection
            // built here is the one the window drains.
            typeof(SylaRenView).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, connection);
            var activity = (ListView)typeof(SylaRenView).GetField("lvActivity", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            try
            {
                connection.Start();
                // Set after Start, so this run's archive is written under the per-test folder that
                // Dispose removes.
                connection.rda.RawDataFilePath = _dir;   // the archive of this run goes to the temp folder
                var clock = Stopwatch.StartNew();
                // Each pass moves whatever the connection has queued into the activity list and
                // then waits 100 ms; the loop stops at the first Channel Assignment row or after
                // 20 seconds, and Single below fails if no such row, or more than one, arrived.
                while (clock.Elapsed.TotalSeconds < 20 && !activity.Items.Cast<ListViewItem>().Any(i => i.Text == "Channel Assignment"))
                {
                    typeof(SylaRenView).GetMethod("ProcessMessageQueue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, null);
                    Thread.Sleep(100);
                }
                var grant = activity.Items.Cast<ListViewItem>().Single(i => i.Text == "Channel Assignment");
                var cells = grant.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToList();
                // Sub-item 1 holds the talkgroup, 2 the radio and 5 the frequency in hertz.
                Assert.Equal(new[] { "100", "1234567", "851068750" }, new[] { cells[1], cells[2], cells[5] });
                connection.Stop();
                // The archive is looked for only after Stop has returned.
                Assert.NotEmpty(Directory.GetFiles(_dir, "GW3_*.RAW"));
            }
            finally
            {
                connection.Dispose();
                receiver.Stop();
                // Cleared before the view is disposed, so the view is disposed holding no
                // connection.
                typeof(SylaRenView).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, null);
                view.Dispose();
            }
        }

        [Fact]
        public void AnXtlRadioWithoutItsDialUpDeviceIsReportedAsAnError()
        {
            var properties = new MemoryProperties();
            properties.SetSetting(SylaRenSetting.Connection, "Millennium");
            // With no HostName or SocketPort and APXModem False, the connection has to find the
            // XTL radio among the dial-up devices, which the asserted error message reports.
            var connection = new FitRSP25(new XElement("Connection", new XElement("WACNID", "BEE00"), new XElement("SystemID", "A1"),
                new XElement("Channels", ""), new XElement("APXModem", "False")), properties);
            connection.Start();
            MessagePacket error = null;
            var clock = Stopwatch.StartNew();
            while (error == null && clock.Elapsed.TotalSeconds < 10)
            {
                // Non-error messages are dropped and the loop goes straight on; it sleeps only
                // while the queue is empty, until an Error packet arrives or 10 seconds pass.
                var message = connection.MessageQ.Count > 0 ? (MessagePacket)connection.MessageQ.Dequeue() : null;
                if (message != null && message.MessagePacketType == MessagePacketType.Error) error = message;
                else if (message == null) Thread.Sleep(100);
            }
            connection.Dispose();
            Assert.Contains("XTL radio is not among the dial-up devices", error.Message);
        }

        [Fact]
        public void AFrameSplitAcrossTwoReadsIsStillDecoded()
        {
            // The connection dials this listener's port, and the test accepts that single socket
            // as the modem.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ThreadQueue raw = new ThreadQueue(), packets = new ThreadQueue(), messages = new ThreadQueue();
            var connection = new FitMillenniumConnection(ref raw, ref packets, ref messages);
            connection.MillenniumDeviceType = FitMillenniumConnection.MillenniumDeviceTypes.APX;
            connection.HostName = "127.0.0.1";
            connection.SocketPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                connection.Start();
                using (Socket modem = listener.AcceptSocket())
                {
                    // The initialization acknowledgement goes first, and the pause lets the
                    // connection read it before the next frame begins.
                    modem.Send(Frame(MillenniumPacket.PacketTypes.OAckInitialization));
                    Thread.Sleep(300);
                    byte[] detected = Frame(MillenniumPacket.PacketTypes.ONetworkIDDetected, 0x01, 0x25);
                    modem.Send(detected, 0, 5, SocketFlags.None);   // SOM, length, sequence, opcode and one data byte
                    Thread.Sleep(300);
                    // The rest of the frame comes 300 ms later as a separate read, so the state
                    // can reach Rx only if the connection keeps the first five bytes and joins
                    // them to the remainder.
                    modem.Send(detected, 5, detected.Length - 5, SocketFlags.None);
                    var clock = Stopwatch.StartNew();
                    while (connection.ControlChannelState != FitMillenniumConnection.ControlChannelStates.Rx && clock.Elapsed.TotalSeconds < 5)
                        Thread.Sleep(50);
                }
                Assert.Equal(FitMillenniumConnection.ControlChannelStates.Rx, connection.ControlChannelState);
            }
            finally
            {
                connection.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public void AnXtlRadioThatDisappearsLeavesNoDisposedDialUpConnectionToRedial()
        {
            ThreadQueue raw = new ThreadQueue(), packets = new ThreadQueue(), messages = new ThreadQueue();
            var connection = new FitMillenniumConnection(ref raw, ref packets, ref messages);
            connection.XTLDeviceName = "Motorola XTL Series Mobile Radio";
            // The test expects Start to raise devicelost exactly once and to leave rConn null
            // rather than holding on to this dial-up connection.
            connection.xConn = new XTLConnection { rConn = new RasConnection("1", null, null, null) };   // dialled while the radio was there
            int lost = 0;
            connection.devicelost += (s, e) => lost++;
            connection.Start();
            var clock = Stopwatch.StartNew();
            while (lost == 0 && clock.Elapsed.TotalSeconds < 5)
                Thread.Sleep(50);
            connection.Dispose();
            Assert.Equal(1, lost);
            Assert.Null(connection.xConn.rConn);
        }

        /// <summary>
        /// Builds a frame of data.Length + 5 bytes: SOM, data length, sequence left at 0, opcode,
        /// the data, then a checksum computed while the last byte is still 0. For
        /// ONetworkIDDetected with data 01 25 the frame is 7 bytes, with the data at offsets 4 and
        /// 5.
        /// </summary>
        private static byte[] Frame(MillenniumPacket.PacketTypes type, params byte[] data)
        {
            byte[] frame = new byte[data.Length + 5];
            frame[0] = MillenniumPacket.SOM;
            frame[1] = (byte)data.Length;
            frame[3] = (byte)type;
            data.CopyTo(frame, 4);
            frame[frame.Length - 1] = MillenniumPacket.GetCheckSum(frame);
            return frame;
        }

        public void Dispose()
        {
            // Tests that never created the folder have nothing to delete; the recursive delete
            // removes the feed and archive files with it.
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }
    }
}
