using System;
using System.Net;
using Genesis.Collections;
using GenWatchHelper.AliasHelper;
using GenWatchPacketClasses;
using GW_Trbo;
using TrboControlStation;
using Xunit;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;

namespace GWTrbo.Tests
{
    /// <summary>An RF Control Station connection of two slots run against control-station stand-ins at 127.0.0.5 and 127.0.0.6.</summary>
    public class XnlConnTests : IDisposable
    {
        private readonly ControlStation slot1 = new ControlStation();
        private readonly ControlStation slot2 = new ControlStation();
        private ThreadQueue packetsOut = new ThreadQueue();
        private XNL_Conn connection;

        private GenWatch3DataPacket Next(Func<GenWatch3DataPacket, bool> wanted)
        {
            // Next waits up to 10 s, passes over packets that don't match, and returns null on
            // timeout.
            return PacketQueue.Next(packetsOut, 10, wanted);
        }

        /// <summary>Starts both stand-ins and the connection; returns once both slots are logged in.</summary>
        private void StartBothSlots()
        {
            slot1.Start(IPAddress.Parse("127.0.0.5"));
            slot2.Start(IPAddress.Parse("127.0.0.6"));
            ModuleSettingsHelper.Setting settings = new ModuleSettingsHelper.Setting(0, 0);
            settings.UpdateChildSetting("Enabled", "1");
            // Source is stored as the enum's integer value written as text.
            settings.UpdateChildSetting("Source", ((int)TrboConnection.Sources.RfControlStation).ToString());
            settings.UpdateChildSetting("SlotInfo1", "127.0.0.5|1");
            settings.UpdateChildSetting("SlotInfo2", "127.0.0.6|1");
            connection = new XNL_Conn(ref packetsOut);
            connection.Alias = "stations";
            connection.SetConnectionSettings(settings);
            // LicenseInf is set before Start, like the other settings.
            connection.LicenseInf = new LicenseInfrastructure();
            connection.Start();
            DateTime until = DateTime.Now.AddSeconds(10);
            // This polls every 100 ms for up to 10 s. It also stops on timeout, so LinkUp is the
            // assertion that fails if a slot never logs in.
            while ((slot1.ConnectedClients == 0 || slot2.ConnectedClients == 0) && DateTime.Now < until)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(connection.LinkUp);
        }

        [Fact]
        public void EachSlotLogsInAndReportsItsCallAndARadioCheckIsAnswered()
        {
            StartBothSlots();
            slot1.Play("call type=6 state=CallDecoded source=1234 target=55");
            GenWatch3DataPacket call1 = Next(p => p.Decoder.Fields["Packet Type"] == "Channel Assignment");
            Assert.Equal("127.0.0.5", call1.Decoder.Settings["XNL Device IP Address"]);
            Assert.Equal("55", call1.Decoder.Fields["Talkgroup"]);
            slot2.Play("call type=4 state=CallDecoded source=2001 target=2002");
            GenWatch3DataPacket call2 = Next(p => p.Decoder.Fields["Packet Type"] == "Channel Assignment");
            Assert.Equal("127.0.0.6", call2.Decoder.Settings["XNL Device IP Address"]);
            Assert.Equal("2001", call2.Decoder.Fields["ID"]);
            // A Busy packet is expected once both slots carry a call.
            Assert.NotNull(Next(p => p.Decoder.Fields["Packet Type"] == "Busy")); // both channels taken

            GenWatch3DataPacket command = new GenWatch3DataPacket();
            command.Decoder.Fields["Packet Type"] = "Extended Function";
            command.Decoder.Fields["Extended Function"] = "Request Radio Affiliation";
            command.Decoder.Fields["ID"] = "1234";
            // The command is wrapped as a GENWATCH3_DATA_PACKET queue object, and the answer is
            // recognised by Ack "1" and the same ID.
            ISWPacketQueueObject isw = new ISWPacketQueueObject();
            isw.Packet = command;
            isw.PacketType = ISWPacketQueueObject.Type.GENWATCH3_DATA_PACKET;
            connection.iswpacketq.Enqueue(isw);
            GenWatch3DataPacket answer = Next(p => p.Decoder.Fields["Packet Type"] == "Extended Function" && p.Decoder.Fields["Ack"] == "1");
            Assert.Equal("1234", answer.Decoder.Fields["ID"]);
        }

        [Fact]
        public void TheEndOfBusyKeepsTheBusysCallIndexWhenAnotherCallStartsMeanwhile()
        {
            StartBothSlots();
            slot1.Play("call type=6 state=CallDecoded source=1234 target=55");
            slot2.Play("call type=4 state=CallDecoded source=2001 target=2002");
            GenWatch3DataPacket busy = Next(p => p.Decoder.Fields["Packet Type"] == "Busy");
            // A new call starts on slot 1 while Busy is still in force. End Of Busy must then
            // carry the Busy packet's Call Index, not one belonging to the newer call.
            slot1.Play("call type=6 state=CallDecoded source=1235 target=55");
            Assert.NotNull(Next(p => p.Decoder.Fields["Packet Type"] == "Channel Assignment" && p.Decoder.Fields["ID"] == "1235"));
            slot2.Play("call type=4 state=CallEnded source=2001 target=2002");
            GenWatch3DataPacket end = Next(p => p.Decoder.Fields["Packet Type"] == "End Of Busy");
            Assert.Equal(busy.Decoder.Fields["Call Index"], end.Decoder.Fields["Call Index"]);
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Stop();
            }
            slot1.Dispose();
            slot2.Dispose();
        }
    }
}
