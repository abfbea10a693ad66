/*
 * Starts a MasterRepeater on a free loopback port, builds a FitTrbo connection from its settings
 * element, and attaches it to a real main window through the window's private _connection field.
 * Once the connection has registered as a peer, a scripted group call is played. The window's
 * private queue-draining method is then invoked by reflection until a channel tile appears. The
 * tile and its slot are checked, and the connection, repeater, window and temp archive are torn
 * down in the finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using SylaRen.Models;
using SylaRen.Presenters;
using SylaRen.Views;
using TrboRepeater;
using Xunit;

namespace SylaRen.Tests
{
    /// <summary>
    /// The TRBO connection (which runs without a licence) from its settings element, against the
    /// master repeater stand-in on a loopback port, drained by the main window.
    /// </summary>
    [Collection("settings store")]
    public class TrboTests
    {
        [Fact]
        public void AGroupCallOnTheSiteReachesItsSlotInTheChannelPane()
        {
            var repeater = new MasterRepeater();
            // Port 0 lets the repeater take any free port, which is read back from repeater.Port
            // below.
            repeater.Start(0);
            var view = new SylaRenView();
            new SylaRenPresenter(view, new SylaRenModel(new MemoryProperties(), new RefusedLicense()));
            // Source 1 selects IPSC, and IPSC is what the tile shows in place of a frequency.
            var connection = new FitTrbo(new XElement("Connection", new XElement("Source", 1), new XElement("IPAddress", "127.0.0.1"),
                new XElement("Port", repeater.Port), new XElement("PeerId", 100), new XElement("Authentication", ""), new XElement("OTALogging", false),
                new XElement("ReportLEPackets", false), new XElement("SlotInfo1", ""), new XElement("SlotInfo2", ""), new XElement("SiteId", 1),
                new XElement("RadioId", 100)), new MemoryProperties());
            string archive = Path.Combine(Path.GetTempPath(), "sylaren-trbo-" + Guid.NewGuid().ToString("N"));
            connection.rda.RawDataFilePath = archive;   // the activity archive of this run goes to a temp folder
            typeof(SylaRenView).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, connection);
            var channels = (FlowLayoutPanel)typeof(SylaRenView).GetField("flpChannel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            try
            {
                var clock = Stopwatch.StartNew();
                while (repeater.RegisteredPeers.Length == 0 && clock.Elapsed.TotalSeconds < 10) Thread.Sleep(100);
                // The call is played only once the connection appears among the registered peers.
                repeater.Play("cts slot=1 status=CallStartedSuccessfully type=GroupVoiceCall source=1234 target=55");
                while (channels.Controls.Count == 0 && clock.Elapsed.TotalSeconds < 20)
                {
                    typeof(SylaRenView).GetMethod("ProcessMessageQueue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, null);
                    Thread.Sleep(100);
                }

                // Single fails if the call produced no tile or more than one.
                var channel = (ChannelView)channels.Controls.Cast<Control>().Single();
                Assert.Equal("IPSC", channel.Frequency);
                // slot=1 in the script puts the call on slot 1; source 1234 becomes the radio and
                // target 55 the group.
                var slot = channel.FindOrCreateSlot(1);
                Assert.Equal(new[] { "1234", "55" }, new[] { slot.RadioId, slot.GroupId });
                Assert.False(slot.CallEnded);
            }
            finally
            {
                // The view drops the connection before the connection is disposed.
                typeof(SylaRenView).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, null);
                connection.Dispose();
                repeater.Stop();
                view.Dispose();
                if (Directory.Exists(archive)) Directory.Delete(archive, true);
            }
        }
    }
}
