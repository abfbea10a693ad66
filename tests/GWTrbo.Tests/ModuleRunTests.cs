using System;
using System.Net;
using System.Net.Sockets;
using Genesis.Collections;
using GenWatchBase;
using GenWatchHelper;
using GenWatchHelper.AliasHelper;
using GenWatchPacketClasses;
using GW_Trbo;
using TrboRepeater;
using Xunit;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;

namespace GWTrbo.Tests
{
    /// <summary>An IP Site Connect connection run against the master repeater stand-in on 127.0.0.1.</summary>
    public class ModuleRunTests : IDisposable
    {
        private MasterRepeater repeater = new MasterRepeater();
        private ThreadQueue packetsOut = new ThreadQueue();
        private IP_Conn connection;

        /// <summary>Starts the repeater and the connection; returns once the master is connected.</summary>
        private GCPacket Start(double lossOfDataMilliseconds)
        {
            repeater.Start(0);
            int localPort;
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                localPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            ModuleSettingsHelper.Setting settings = new ModuleSettingsHelper.Setting(0, 0);
            settings.UpdateChildSetting("Enabled", "1");
            settings.UpdateChildSetting("Source", ((int)TrboConnection.Sources.IPSC).ToString());
            settings.UpdateChildSetting("IPAddress", "127.0.0.1");
            settings.UpdateChildSetting("Port", repeater.Port.ToString());
            settings.UpdateChildSetting("LocalPort", localPort.ToString());
            settings.UpdateChildSetting("PeerID", "100");
            settings.UpdateChildSetting("RadioID", "100");
            settings.UpdateChildSetting("WACNID", "BEE00");
            settings.UpdateChildSetting("SystemID", "1404");
            settings.UpdateChildSetting("FirewallTimer", "1");
            connection = new IP_Conn(ref packetsOut, TrboConnection.Sources.IPSC);
            connection.Alias = "site";
            connection.LossOfDataInterval = lossOfDataMilliseconds;
            connection.SetConnectionSettings(settings);
            connection.LicenseInf = new LicenseInfrastructure();
            connection.Start();
            Assert.NotNull(NextConnectionState(GWEnumerations.ConnectionStates.DataReceived));
            return NextPacketType("[GW3] Peer Connected");
        }

        private static string Field(GCPacket packet, string name)
        {
            GenWatch3DataPacket data = packet as GenWatch3DataPacket;
            if (data != null)
            {
                return data.Decoder.Fields[name];
            }
            TriggerPacket trigger = packet as TriggerPacket;
            return trigger == null ? null : trigger[name];
        }

        private GCPacket Next(Func<GCPacket, bool> wanted)
        {
            return PacketQueue.Next(packetsOut, 8, wanted);
        }

        private GCPacket NextPacketType(string packetType)
        {
            return Next(p => Field(p, "Packet Type") == packetType);
        }

        private GCPacket NextConnectionState(GWEnumerations.ConnectionStates state)
        {
            return Next(p => Field(p, "Type") == "Connection State Changed" && Field(p, "Connection State") == ((int)state).ToString());
        }

        [Fact]
        public void RegistersWithTheMasterAndKeepsTheLinkWithKeepAlives()
        {
            int keepAlives = 0;
            repeater.Log += line => { if (line.Contains("keep-alive")) keepAlives++; };
            GCPacket connected = Start(60000);

            Assert.Equal(new uint[] { 100 }, repeater.RegisteredPeers);
            Assert.Equal("1", Field(connected, "Source Peer ID"));
            DateTime until = DateTime.Now.AddSeconds(5);
            while (keepAlives < 2 && DateTime.Now < until)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(keepAlives >= 2);
            Assert.True(connection.LinkUp);
            Assert.True(connection.DataReceived);
        }

        [Fact]
        public void AGroupCallOnBothSlotsOfTheSiteIsACallAndABusy()
        {
            Start(60000);

            repeater.Play("cts slot=1 status=CallStartedSuccessfully type=GroupVoiceCall source=1234 target=55");
            GCPacket start = NextPacketType("Channel Assignment");
            Assert.Equal("55", Field(start, "Talkgroup"));
            repeater.Play("ccn slot1=ActiveRepeat slot2=ActiveRepeat");
            GCPacket busy = NextPacketType("Busy");
            Assert.Equal("All Trunks Busy", Field(busy, "Busy Reason"));
            repeater.Play("ccn slot1=Idle slot2=ActiveRepeat");
            Assert.Equal(Field(busy, "Call Index"), Field(NextPacketType("End Of Busy"), "Call Index"));
            repeater.Play("cts slot=1 status=CallEndedSuccessfully type=GroupVoiceCall source=1234 target=55");
            GCPacket end = NextPacketType("End Of Call");
            Assert.Equal(Field(start, "Call Index"), Field(end, "Call Index"));
            Assert.Equal("1234", Field(end, "ID"));
        }

        [Fact]
        public void TheLinkGoesDownWhenTheRepeaterStopsAndComesBackWithIt()
        {
            System.Threading.ManualResetEvent down = new System.Threading.ManualResetEvent(false);
            Start(1500);
            connection.OnLinkDown += (s, e) => down.Set();
            int port = repeater.Port;

            repeater.Stop();
            Assert.NotNull(NextConnectionState(GWEnumerations.ConnectionStates.NoDataReceived));
            Assert.True(down.WaitOne(5000)); // raised on the timer's thread just after the state packet goes out
            Assert.False(connection.LinkUp);

            repeater = new MasterRepeater();
            repeater.Start(port);
            Assert.NotNull(NextConnectionState(GWEnumerations.ConnectionStates.DataReceived));
            Assert.True(connection.LinkUp);
        }

        [Fact]
        public void ARadioCheckIsSentAndTheRadiosAnswerComesOut()
        {
            Start(60000);
            GenWatch3DataPacket command = new GenWatch3DataPacket();
            command.Decoder.Fields["Packet Type"] = "Extended Function";
            command.Decoder.Fields["Extended Function"] = "Request Radio Affiliation";
            command.Decoder.Fields["ID"] = "1234";
            ISWPacketQueueObject isw = new ISWPacketQueueObject();
            isw.Packet = command;
            isw.PacketType = ISWPacketQueueObject.Type.GENWATCH3_DATA_PACKET;

            connection.iswpacketq.Enqueue(isw);

            GCPacket status = Next(p => p.PacketType == "ISP Status");
            Assert.Equal("SENT", Field(status, "ISP Status"));
            GCPacket answer = Next(p => Field(p, "Packet Type") == "Extended Function" && Field(p, "Ack") == "1");
            Assert.Equal("1234", Field(answer, "ID"));
            Assert.Equal("Request Radio Affiliation", Field(answer, "Extended Function"));
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Stop();
            }
            repeater.Dispose();
        }
    }
}
