using System;
using System.Net;
using System.Net.Sockets;
using Genesis;
using Genesis.Collections;
using GenWatchHelper.AliasHelper;
using GenWatchPacketClasses;
using GW_Trbo;
using Xunit;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;

namespace GWTrbo.Tests
{
    /// <summary>An IP Site Connect connection fed by a master that the test plays on 127.0.0.1.</summary>
    public class IpConnTests : IDisposable
    {
        private const uint MasterPeerId = 1;
        private readonly UdpClient master = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private ThreadQueue packetsOut = new ThreadQueue();
        private IP_Conn connection;
        private int localPort;

        private void Send(byte[] bytes)
        {
            master.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, localPort));
        }

        private static byte[] CallTransmissionStatus(RCM_CALL_TRANSMISSION_STATUS.CallStatuses status, uint source, uint talkgroup)
        {
            BitProcessor bp = new BitProcessor(false);
            bp.PutByte((byte)IP.Opcodes.IP_CALL_TRANSMISSION_STATUS);
            bp.PutUInt32(MasterPeerId);
            bp.PutUInt32(MasterPeerId);   // source peer
            bp.PutUInt32(7);              // call sequence number
            bp.PutByte(0);                // channel 0: slot 1
            bp.PutUShort16((ushort)status);
            bp.PutUInt24(source);
            bp.PutUInt24(talkgroup);
            bp.PutByte((byte)RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupVoiceCall);
            bp.PutByte(0);
            bp.PutByte(0);
            bp.PutByte(0);
            return bp.ByteList.ToArray();
        }

        private GenWatch3DataPacket NextPacket(string packetType)
        {
            return PacketQueue.Next<GenWatch3DataPacket>(packetsOut, 5, packet => packet.Decoder.Fields["Packet Type"] == packetType);
        }

        [Fact]
        public void CallStartAndEndFromTheMasterBecomeChannelAssignmentAndEndOfCall()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                localPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            master.Client.ReceiveTimeout = 5000;
            ModuleSettingsHelper.Setting settings = new ModuleSettingsHelper.Setting(0, 0);
            settings.UpdateChildSetting("Enabled", "1");
            settings.UpdateChildSetting("Source", ((int)TrboConnection.Sources.IPSC).ToString());
            settings.UpdateChildSetting("IPAddress", "127.0.0.1");
            settings.UpdateChildSetting("Port", ((IPEndPoint)master.Client.LocalEndPoint).Port.ToString());
            settings.UpdateChildSetting("LocalPort", localPort.ToString());
            settings.UpdateChildSetting("PeerID", "100");
            settings.UpdateChildSetting("RadioID", "100");
            settings.UpdateChildSetting("Authentication", "");
            settings.UpdateChildSetting("WACNID", "BEE00");
            settings.UpdateChildSetting("SystemID", "1404");
            connection = new IP_Conn(ref packetsOut, TrboConnection.Sources.IPSC);
            connection.Alias = "test";
            connection.SetConnectionSettings(settings);
            connection.LicenseInf = new LicenseInfrastructure();
            connection.Start();

            IPEndPoint from = null;
            Assert.Equal((byte)IP.Opcodes.LE_MASTER_REGISTRATION_REQUEST, master.Receive(ref from)[0]);
            LE_MASTER_REGISTRATION_RESPONSE response = new LE_MASTER_REGISTRATION_RESPONSE(MasterPeerId,
                new IP.PeerMode(IP.SlotAssignments.NoCallSupport, IP.SlotAssignments.NoCallSupport, IP.SignalingModes.DigitalMode, IP.PeerStatuses.Enabled),
                new IP.PeerService(), IP.FirmwareVersion.R1_7, IP.LinkProtocolSystemID.IPSiteConnect, IP.FirmwareVersion.R1_5, IP.LinkProtocolSystemID.IPSiteConnect);
            Send(response.Bytes);

            Send(CallTransmissionStatus(RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully, 1234, 55));
            GenWatch3DataPacket start = NextPacket("Channel Assignment");
            Assert.NotNull(start);
            Assert.Equal("1234", start.Decoder.Fields["ID"]);
            Assert.Equal("55", start.Decoder.Fields["Talkgroup"]);
            Assert.Equal("1", start.Decoder.Fields["Slot Number"]);

            Send(CallTransmissionStatus(RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallEndedSuccessfully, 1234, 55));
            GenWatch3DataPacket end = NextPacket("End Of Call");
            Assert.NotNull(end);
            Assert.Equal(start.Decoder.Fields["Call Index"], end.Decoder.Fields["Call Index"]);
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Stop();
            }
            master.Close();
        }
    }
}
