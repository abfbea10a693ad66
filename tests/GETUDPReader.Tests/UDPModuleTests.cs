using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Module.Reader;
using DrasaRex.Net.Poly;
using GET_UDP_Reader;
using Xunit;

namespace GETUDPReader.Tests
{
    public class UDPModuleTests
    {
        [Fact]
        public void DatagramsHeardByTheModuleReachTheClientOfItsTitle()
        {
            int port;
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;

            PolyLibrary library = new PolyLibrary();
            BaseNETModule module = (BaseNETModule)DrasaRex.Module.Module.Create(typeof(UDPModule).Assembly.Location, "GET_UDP_Reader.UDPModule");
            ServerSettings server = new ServerSettings();
            ClientSettings pipe = new ClientSettings();
            pipe.Pipe = "APM";
            pipe.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
            server.Clients.Add(pipe);
            module.Settings[ServerSettings.ServersSettingName] = ServerSettings.Translate(new ServerSettings[] { server })[ServerSettings.ServersSettingName];
            // A server without its own endpoint listens on the module's default one.
            module.Settings[ServerSettings.DefaultLocalEndpointSettingName] = new IPEndPoint(IPAddress.Loopback, port);
            module.Library = library;
            module.Open();

            UDPReaderClient client = new UDPReaderClient();
            client.PipeName = "APM";
            ManualResetEvent connected = new ManualResetEvent(false);
            BlockingCollection<UDPReaderEventArgs> received = new BlockingCollection<UDPReaderEventArgs>();
            client.Connect += delegate { connected.Set(); };
            client.UDPReaderReceive += delegate(object sender, UDPReaderEventArgs e) { received.Add(e); };
            client.Open(library);
            try
            {
                Assert.True(connected.WaitOne(5000));
                using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    device.Send(new byte[] { 1, 2, 3 }, 3, new IPEndPoint(IPAddress.Loopback, port));
                    UDPReaderEventArgs e;
                    Assert.True(received.TryTake(out e, 10000));
                    Assert.Equal(new byte[] { 1, 2, 3 }, e.Data);
                    Assert.Equal(device.Client.LocalEndPoint, e.IPEndPoint);
                    Assert.InRange(e.ReceivedDateTimeUTC, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
                }
            }
            finally
            {
                client.Close();
                module.Close();
            }
        }
    }
}
