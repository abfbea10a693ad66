using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using GenWatchPacketClasses.Apm;
using GenWatchTools;
using SeltaTo.Packets;
using Xunit;

namespace GenWatchPacketClasses.Tests
{
    public class PacketTests
    {
        [Fact]
        public void CopyOfAPacketGivesTheSameXml()
        {
            GenWatch3DataPacket packet = new GenWatch3DataPacket();
            packet.Namespace = "GW_ATIA";
            packet.PacketType = "OSW";
            packet.Sequence = 7;
            packet.SystemID = 0x1A2;
            packet.ZoneID = 2;
            packet.statement[1, 2] = 0x55;
            RawDataDecoder.SetField(packet.Decoder.Settings, "Zone ID", "2", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Call Alert", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Target ID", "1001", true);

            GenWatch3DataPacket copy = new GenWatch3DataPacket(packet);
            RawDataDecoder.SetField(copy.Decoder.Fields, "Source ID", "2002", true);
            copy.statement[1, 2] = 0x66;

            Assert.Equal("<Call_Alert><Core>0</Core><Namespace>GW_ATIA</Namespace><PacketType>OSW</PacketType>"
                + "<Sequence>7</Sequence><Settings><Zone_ID>2</Zone_ID></Settings>"
                + "<Fields><Packet_Type>Call Alert</Packet_Type><Target_ID>1001</Target_ID></Fields>"
                + "<SystemID>1A2</SystemID><international>0</international><IdFormatOption>0</IdFormatOption>"
                + "<SystemType>0</SystemType><ZoneID>2</ZoneID><international>0</international></Call_Alert>", packet.GetXML());
            Assert.Contains("<Target_ID>1001</Target_ID><Source_ID>2002</Source_ID>", copy.GetXML());
            Assert.Equal(0x55, packet.statement[1, 2]);
        }

        [Fact]
        public void FieldTextWithMarkupCharactersKeepsTheXmlWellFormed()
        {
            GenWatch3DataPacket packet = new GenWatch3DataPacket();
            RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Text Message", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Message Text", "R&D <urgent>", true);

            Assert.Equal("R&D <urgent>", System.Xml.Linq.XElement.Parse(packet.GetXML()).Element("Fields").Element("Message_Text").Value);
        }

        [Fact]
        public void ElapsedTimeIsAddedInMillisecondsAndForDisplay()
        {
            GenWatch3DataPacket packet = new GenWatch3DataPacket();
            DateTime start = new DateTime(2024, 5, 1, 10, 0, 0);

            GenWatch3DataPacket.AddElapsedTime(start, start.AddMilliseconds(3723045), packet);

            Assert.Equal("3723045", packet.Decoder.Fields["Elapsed Time"]);
            Assert.Equal("01:02:03.045", packet.Decoder.Fields["Display Elapsed Time"]);
        }

        private static T RoundTrip<T>(T packet)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, packet);
            stream.Position = 0;
            return (T)formatter.Deserialize(stream);
        }

        [Fact]
        public void PacketsTravelSerialized()
        {
            SysLogPacket sent = new SysLogPacket("GW_Trbo", "SysLog", "GW_Trbo", "1.0", "XNL", SysLogPacket.SysLogLevels.ERROR, "Link", "Lost");
            SysLogPacket received = RoundTrip(sent);

            Assert.Equal(SysLogPacket.SysLogLevels.Error, received.Level);
            Assert.Equal("Lost", received.MessageDescription);
            Assert.Equal("GW_Trbo", received.Namespace);
            Assert.Equal(sent.TimeStamp, received.TimeStamp);

            GenWatch3DataPacket packet = new GenWatch3DataPacket();
            packet.rawStatement[2, 6] = 0x42;
            RawDataDecoder.SetField(packet.Decoder.Fields, "Target ID", "1001", true);
            GenWatch3DataPacket stored = RoundTrip(packet);
            Assert.Equal(0x42, stored.rawStatement[2, 6]);
            Assert.Equal("1001", stored.Decoder.Fields["Target ID"]);
        }

        [Fact]
        public void TriggerPacketHoldsItsFieldsInOrder()
        {
            TriggerPacket trigger = new TriggerPacket();
            trigger.Add("Trigger Name", "Emergency");
            trigger.Add("Radio ID", "1001");
            trigger["Radio ID"] = "1002";
            trigger.Remove("Trigger Name");
            trigger.Add("State", "On");

            Assert.Equal("GW_Trigger", trigger.Namespace);
            Assert.True(trigger.Core);
            Assert.Equal(2, trigger.FieldCount);
            Assert.Equal("1002", trigger[0]);
            Assert.Equal("State", trigger.GetFieldKeyAtPosition(1));
        }

        [Fact]
        public void ApmDatagramBecomesADisplayPacketOfItsSite()
        {
            // A Tx traffic datagram: unit 42, band 6, channel 1, 47.0 dBm, loss 1.5, VSWR 1.20, status 0x10, CRC-16/CCITT.
            byte[] datagram = new byte[] { 0x02, 0x02, 0x10, 0x0f, 0x03, 0x00, 0x2a, 0x06, 0x01, 0x00, 0x51, 0x01, 0xd6,
                0x00, 0x0f, 0x00, 0x78, 0x00, 0x10, 0x7a, 0xac, 0x03, 0x03 };

            ApmTrafficGenWatch3DataPacket packet = new ApmTrafficGenWatch3DataPacket("BEE00", 0x1A2, 2, 5, 1, new ApmTxTrafficPacket(datagram));

            Assert.Equal("1A2", packet.SystemId);
            Assert.Equal("1A2", packet.Decoder.Settings["System ID"]);
            Assert.Equal("1", packet.Decoder.Settings["Subsite ID"]);
            ApmTxTrafficPacket traffic = Assert.IsType<ApmTxTrafficPacket>(packet.TrafficPacket);
            Assert.False(traffic.Corrupt);
            Assert.Equal(42, traffic.UnitId);
            Assert.Equal(1.2, traffic.Vswr);
        }
    }
}
