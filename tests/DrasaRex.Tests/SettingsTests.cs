using System;
using System.Net;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Module.Reader;
using Xunit;

namespace DrasaRex.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ReaderModuleSettingsComeBackFromTheirSavedText()
        {
            NETModule module = new NETModule();
            ServerSettings server = new ServerSettings();
            // Mono cannot serialize IPAddress.Any/Loopback themselves, so the addresses are parsed.
            server.LocalEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9000);
            ClientSettings client = new ClientSettings();
            client.Pipe = "APM";
            client.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
            client.Address = IPAddress.Parse("10.1.2.3");
            server.Clients.Add(client);
            module.Settings[ServerSettings.ServersSettingName] = ServerSettings.Translate(new ServerSettings[] { server })[ServerSettings.ServersSettingName];

            Settings loaded = Settings.FromBase64String(Settings.ToBase64String(module.Settings));

            Assert.Equal("DrasaRex", loaded.Module);
            Assert.Equal("*", CMAFUser.Translate((Settings)loaded["CMAF"])[0].Name);
            ServerSettings back = Assert.Single(ServerSettings.Translate(loaded));
            Assert.Equal(server.LocalEndPoint, back.LocalEndPoint);
            ClientSettings backClient = Assert.Single(back.Clients);
            Assert.Equal("APM", backClient.Pipe);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), backClient.Address);
            CMAFUser user = Assert.Single(CMAFUser.Translate(backClient.CMAF));
            Assert.Equal("*", user.Name);
            Assert.False(user.Persistant);
        }

        [Fact]
        public void TextThatHoldsNoSettingsLoadsAsNull()
        {
            Assert.Null(Settings.FromBase64String(Convert.ToBase64String(new byte[] { 1, 2, 3, 4 })));
        }
    }
}
