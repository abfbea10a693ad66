using System.Collections.Specialized;
using GenWatchPacketClasses.GenIIBAPI;
using Xunit;

namespace GenWatchPacketClasses.Tests
{
    public class GenIIBTests
    {
        [Fact]
        public void LiveMonitorRequestFromXmlAndBack()
        {
            string xml = "<LiveMonitorRequest><Action>Enable</Action><Duration>30</Duration>"
                + "<Radio><WACNID>BEE00</WACNID><SystemID>1A2</SystemID><RadioID>1001</RadioID></Radio></LiveMonitorRequest>";

            LiveMonitorRequestDTD request = new LiveMonitorRequestDTD(xml);
            NameValueCollection fields = request.GetFieldsList();

            Assert.Equal("GenIIB Live Monitor Enable", fields["Packet Type"]);
            Assert.Equal("30", fields["Duration"]);
            Assert.Equal("1001", fields["Display ID"]);
            Assert.Equal("BEE00", fields["WACN ID"]);
            Assert.Equal(xml, request.GetXmlMessage());

            LiveMonitorRequestDTD again = new LiveMonitorRequestDTD(request.GetXmlMessage());
            Assert.Equal(LiveMonitorRequestDTD.Actions.Enable, again.Action);
            Assert.Equal(30, again.Duration);
            Assert.Equal("1A2", again.Asset.SystemID);
        }

        [Fact]
        public void TextThatIsNoXmlGivesAnEmptyMessage()
        {
            RegistrationRequestDTD request = new RegistrationRequestDTD("Key=1");
            Assert.Null(request.XmlMessage);
            Assert.Null(request.Key);
        }
    }
}
