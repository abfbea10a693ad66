/*
 * Creates a SylaRenView, joins it to a presenter and a model built on MemoryProperties and
 * RefusedLicense, and places a FitConnection with no channels and SystemID "1A2" in the view's
 * private _connection field. Feed puts packets on the connection's MessageQ and then calls the
 * private ProcessMessageQueue directly, as the window's timer would, so each batch is handled
 * before Feed returns. Tests then read the view's private ListViews by field name. Dispose
 * detaches the connection and disposes the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using GenWatchPacketClasses;
using SylaRen.Models;
using SylaRen.Presenters;
using SylaRen.Views;
using Xunit;

namespace SylaRen.Tests
{
    /// <summary>
    /// The main window's packet pipeline, fed through the connection's message queue as the
    /// window's timer drains it.
    /// </summary>
    [Collection("settings store")]
    public class MainViewTests : IDisposable
    {
        private readonly SylaRenView _view = new SylaRenView();
        private readonly FitConnection _connection;
        private readonly RefusedLicense _license = new RefusedLicense();

        public MainViewTests()
        {
            var model = new SylaRenModel(new MemoryProperties(), _license);
            // The presenter is kept nowhere; it is created only to join the view and the model.
            new SylaRenPresenter(_view, model);
            _connection = new FitConnection(new XElement("Connection", new XElement("Channels", ""), new XElement("SystemID", "1A2")), new MemoryProperties());
            Field("_connection").SetValue(_view, _connection);
        }

        /// <summary>
        /// Returns null for a name with no matching private instance field, and callers then fail
        /// on it.
        /// </summary>
        private static FieldInfo Field(string name)
        {
            return typeof(SylaRenView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private ListView List(string name) { return (ListView)Field(name).GetValue(_view); }

        private void Feed(params GenWatch3DataPacket[] packets)
        {
            foreach (var packet in packets) _connection.MessageQ.Enqueue(packet);
            typeof(SylaRenView).GetMethod("ProcessMessageQueue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_view, null);
        }

        /// <summary>
        /// Every packet gets the same fixed timestamp, both on the packet and as its "Timestamp"
        /// field, plus its type and any extra name/value pairs.
        /// </summary>
        private static GenWatch3DataPacket Packet(string packetType, params string[] nameValues)
        {
            double timestamp = new DateTime(2026, 12, 18, 10, 0, 0).ToOADate();
            var packet = new GenWatch3DataPacket { Source = "GW_RSP25", TimeStamp = timestamp };
            packet.Decoder.Fields.Add("Packet Type", packetType);
            packet.Decoder.Fields.Add("Timestamp", timestamp.ToString());
            for (int i = 0; i < nameValues.Length; i += 2) packet.Decoder.Fields.Add(nameValues[i], nameValues[i + 1]);
            return packet;
        }

        [Fact]
        public void BusyRowIsOpenedOnceAndClosedByItsEndOfBusy()
        {
            // The repeated Busy for GUID g1 must not add a second row, so three packets give two
            // rows. Each row is tagged with its GUID and is red while open.
            Feed(Packet("Busy", "GUID", "g1", "ID", "12", "Talkgroup", "100"),
                 Packet("Busy", "GUID", "g1", "ID", "12", "Talkgroup", "100"),
                 Packet("Busy", "GUID", "g2", "ID", "13", "Talkgroup", "101"));
            var busies = List("lvBusies");
            Assert.Equal(2, busies.Items.Count);
            Assert.All(busies.Items.Cast<ListViewItem>(), i => Assert.Equal(Color.Red, i.BackColor));

            // End of Busy for g1 turns only that row white and puts the elapsed time in column 4;
            // g2 stays red.
            Feed(Packet("End of Busy", "GUID", "g1", "Display Elapsed Time", "00:00:04.000"));
            var ended = busies.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == "g1");
            Assert.Equal(Color.White, ended.BackColor);
            Assert.Equal("00:00:04.000", ended.SubItems[4].Text);
            Assert.Equal(Color.Red, busies.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == "g2").BackColor);
        }

        [Fact]
        public void SuppressDuplicatesDropsARepeatOfThePreviousActivityOnly()
        {
            _view.SuppressDuplicates = true;
            // With suppression on, the sequence 100, 100, 200, 100 gives three rows. Only the
            // second 100 is dropped, because it repeats the activity just before it; the last 100
            // follows 200 and is kept.
            Feed(Packet("Group Call", "Talkgroup", "100"), Packet("Group Call", "Talkgroup", "100"),
                 Packet("Group Call", "Talkgroup", "200"), Packet("Group Call", "Talkgroup", "100"));
            Assert.Equal(3, List("lvActivity").Items.Count);

            _view.SuppressDuplicates = false;
            Feed(Packet("Group Call", "Talkgroup", "100"));
            Assert.Equal(4, List("lvActivity").Items.Count);
        }

        [Fact]
        public void ThrottleDropsTheSameStatementUnlessTheTypeIsExempt()
        {
            _view.Throttle = true;
            GenWatch3DataPacket first = Packet("Registration", "ID", "1"), repeat = Packet("Registration", "ID", "2"), exempt = Packet("Registration", "ID", "3");
            // Setting the same first raw byte on all three packets gives them matching statements,
            // though their IDs differ.
            foreach (var p in new[] { first, repeat, exempt }) p.rawStatement[0, 0] = 0x3D;
            exempt.ThrottleExempt = true;

            Feed(first, repeat, exempt);

            var rows = List("lvActivity").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToList();
            // Column 2 holds the ID, and the newest row comes first. The repeat "2" is dropped,
            // while the exempt "3" is kept despite matching.
            Assert.Equal(new[] { "3", "1" }, rows);
        }

        [Fact]
        public void PacketTypeFilterHidesUncheckedTypesAndRegistersNewOnes()
        {
            // "End of Call" is registered as unchecked. "Group Call" is not registered yet, so it
            // should be added checked and shown.
            _view.PacketTypes = new SortedList<string, bool> { { "End of Call", false } };
            Feed(Packet("End of Call", "Talkgroup", "100"), Packet("Group Call", "Talkgroup", "100"));

            var activity = List("lvActivity");
            Assert.Single(activity.Items);
            Assert.Equal("Group Call", activity.Items[0].Text);
            Assert.True(_view.PacketTypes["Group Call"]);
            Assert.False(_view.PacketTypes["End of Call"]);
        }

        [Fact]
        public void PauseKeepsRowsOutOfTheActivityPaneButStillArchivesThem()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sylaren-pause-" + Guid.NewGuid().ToString("N"));
            // The archiver writes its files under a fresh temp directory, which the test deletes
            // at the end.
            _connection.rda = new RawDataArchiver(dir, 7);   // as a started connection has it
            var pause = (ToolStripMenuItem)Field("btnPause").GetValue(_view);
            // The first click pauses and the second resumes. Only the packet fed while running
            // should reach the activity list, in column 1.
            pause.PerformClick();
            Feed(Packet("Group Call", "Talkgroup", "100"));
            pause.PerformClick();
            Feed(Packet("Group Call", "Talkgroup", "200"));
            _connection.rda.CloseFilestream();

            Assert.Equal(new[] { "200" }, List("lvActivity").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            string archived = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(dir, "GW3_*.RAW").Single());
            Assert.StartsWith("Group Call\t100", archived);   // the paused row; a batch is written when the next one begins
            System.IO.Directory.Delete(dir, true);
        }

        [Fact]
        public void AControlChannelOfAnotherSystemInvalidatesTheLicence()
        {
            // The connection is licensed for system 0x1A2 (418); IDs up to 256 are not compared.
            Feed(Packet("Site Identification", "Reported System ID", "200"), Packet("Site Identification", "Reported System ID", "418"));
            Assert.Null(_license.InvalidatedFor);

            // 300 is above 256 and differs from 418, so it must invalidate the licence with a
            // reason naming the System ID mismatch.
            Feed(Packet("Site Identification", "Reported System ID", "300"));
            Assert.Contains("different ID than the licensed System ID", _license.InvalidatedFor);
        }

        public void Dispose()
        {
            Field("_connection").SetValue(_view, null);
            _view.Dispose();
        }
    }
}
