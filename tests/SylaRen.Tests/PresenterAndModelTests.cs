/*
 * Runs the presenter and model against a FakeMainView and a FakeConnection, with settings held in
 * memory and a RefusedLicense. Display packets are built by Packets.Data from alternating key and
 * value strings. The tests check the channel tiles and slot data, the timing of interconnect
 * calls, and the pane visibility and packet-type choices that a second model reads back from the
 * same store.
 */
using System.Linq;
using SylaRen.Models;
using SylaRen.Presenters;
using SylaRen.Views;
using Xunit;

namespace SylaRen.Tests
{
    public class PresenterAndModelTests
    {
        [Fact]
        public void ChannelAssignmentFillsTheChannelTileAndSlotTiles()
        {
            var model = new SylaRenModel(new MemoryProperties(), new RefusedLicense());
            var view = new FakeMainView();
            var presenter = new SylaRenPresenter(view, model);
            var connection = new FakeConnection();

            // A two-slot TDMA channel (channel type 3), a group call on slot 2.
            presenter.UpdateChannelDisplay(Packets.Data("Packet Type", "Channel Assignment", "Channel Key", "851.0125",
                "Channel Type", "3", "Slot Number", "2", "Group", "1", "Talkgroup", "100", "ID", "4321"), connection);

            // Single also shows that the first packet added exactly one tile to the view.
            var tile = (ChannelView)view.ChannelsAdded.Single();
            Assert.Equal("851.0125", tile.Frequency);
            var slot = tile.FindOrCreateSlot(2);
            Assert.Equal("4321", slot.RadioId);
            Assert.Equal("100", slot.GroupId);
            Assert.False(slot.CallEnded);
            // Channel type 3 gives the model's channel two slots.
            Assert.Equal(2, model.Channels["851.0125"].Slots);

            // The same key again reaches the same tile.
            presenter.UpdateChannelDisplay(Packets.Data("Packet Type", "Channel Assignment", "Channel Key", "851.0125",
                "Group", "1", "Talkgroup", "200", "ID", "55"), connection);
            // The second packet finds the same tile by Channel Key; it has no slot number, so its
            // talkgroup lands on the tile itself.
            Assert.Single(view.ChannelsAdded);
            Assert.Equal("200", tile.GroupId);
        }

        [Fact]
        public void FollowUpPacketsOfAnInterconnectCallExtendItInsteadOfRestartingIt()
        {
            var model = new SylaRenModel(new MemoryProperties(), new RefusedLicense());
            var channel = model.FindOrCreateChannel("851.0125", true, 120000);   // elapsed time from the packets

            channel.AddActivity(Packets.Data("Packet Type", "Channel Assignment", "Interconnect", "1", "ID", "4321", "Second Word", "0"));
            // The 50 ms pause puts real time between the first packet and the one carrying the
            // second word.
            System.Threading.Thread.Sleep(50);
            channel.AddActivity(Packets.Data("Packet Type", "Channel Assignment", "Interconnect", "1", "ID", "4321", "Second Word", "1"));

            // For an interconnect call, the radio column shows the word Interconnect and the unit
            // ID moves to the target.
            Assert.Equal("Interconnect", channel.RadioId);
            Assert.Equal("4321", channel.TargetId);
            Assert.False(string.IsNullOrEmpty(channel.ElapsedTime));   // a restarted call would show no elapsed time yet
        }

        [Fact]
        public void HidingOnePaneShowsTheOtherAndLayoutIsSavedAndReloaded()
        {
            var properties = new MemoryProperties();
            var model = new SylaRenModel(properties, new RefusedLicense());
            var view = new FakeMainView();
            var presenter = new SylaRenPresenter(view, model);

            // Turning the activities pane off leaves the channels pane shown, as the two
            // assertions below check.
            presenter.ToggleBooleanProperty("ActivitiesVisible");
            view.PacketTypes = new System.Collections.Generic.SortedList<string, bool> { { "Busy", false }, { "End of Call", true } };
            presenter.UpdatePacketTypes();

            Assert.False(view.ActivitiesVisible);
            Assert.True(view.ChannelsVisible);

            // A second model over the same MemoryProperties reads back what was stored, which
            // shows that the presenter wrote both the layout and the packet-type choices.
            var reloaded = new SylaRenModel(properties, new RefusedLicense());
            Assert.False(reloaded.ActivitiesVisible);
            Assert.True(reloaded.ChannelsVisible);
            Assert.False(reloaded.PacketTypes["Busy"]);
            Assert.True(reloaded.PacketTypes["End of Call"]);
            Assert.False(reloaded.IsLicensed);
        }
    }
}
