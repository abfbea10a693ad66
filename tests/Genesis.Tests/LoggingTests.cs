/*
 * Sends syslog datagrams to a UDP listener bound on loopback and checks which ones arrive and how
 * they are framed. The destinations are first passed in directly, then read from registry values
 * named after a program. The lists of hosts, ports and maximum levels are comma-separated and
 * matched by position. The last test writes a file through LogWriter and checks the timestamps,
 * the tab indentation and the layout of an exception chain.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Genesis;
using Genesis.Utility;
using Xunit;

namespace Genesis.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void SyslogMessageReachesEveryListedHostWhoseLevelAllowsIt()
        {
            // Port 0 lets the system choose a free port, which the next lines read back; the
            // receive timeout turns a lost datagram into a failure rather than a hang.
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                listener.Client.ReceiveTimeout = 5000;
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;

                // the second destination only takes Critical and worse, so the Error message skips it
                int sent = EventHelper.SendMessage(EventHelper.syslogLevels.Error, "disk full",
                    "127.0.0.1,127.0.0.1", port + "," + port, "7,2");
                // Error is level 3: the first destination allows up to 7 and gets the message, the
                // second allows up to 2 and does not, so one send is counted.
                Assert.Equal(1, sent);

                IPEndPoint from = null;
                string text = Encoding.ASCII.GetString(listener.Receive(ref from));
                Assert.Equal("<187> disk full", text); // Local7 (23) * 8 + Error (3)
                // Nothing else is queued, which confirms the second destination, sharing the same
                // port, got nothing.
                Assert.Equal(0, listener.Available);

                // lists of different lengths send nothing
                Assert.Equal(0, EventHelper.SendMessage(EventHelper.syslogLevels.Error, "x", "127.0.0.1", port + ",1", "7"));
            }
        }

        [Fact]
        public void SyslogByProgramTakesItsDestinationsFromTheRegistry()
        {
            // A unique program name keeps each run's registry values apart.
            string program = "GenesisTest" + Guid.NewGuid().ToString("N");
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                listener.Client.ReceiveTimeout = 5000;
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                try
                {
                    Assert.True(RegistryHelper.WriteEntry(program, "SyslogIPs", "127.0.0.1"));
                    Assert.True(RegistryHelper.WriteEntry(program, "SyslogPorts", port.ToString()));
                    Assert.True(RegistryHelper.WriteEntry(program, "LogLevels", " 6 "));
                    string level = null;
                    // The padded level is read back trimmed.
                    Assert.True(RegistryHelper.ReadEntry(true, program, "LogLevels", ref level));
                    Assert.Equal("6", level);

                    // Both calls report 1, but only the Notice message reaches the listener,
                    // because Debug is level 7, above the stored 6.
                    Assert.Equal(1, EventHelper.SendMessageByProgram(EventHelper.syslogLevels.Debug, "too chatty", program));
                    Assert.Equal(1, EventHelper.SendMessageByProgram(EventHelper.syslogLevels.Notice, "link up", program));
                    IPEndPoint from = null;
                    // Priority 189 is Local7 (23) * 8 + Notice (5).
                    Assert.Equal("<189> link up", Encoding.ASCII.GetString(listener.Receive(ref from)));
                    Assert.Equal(0, listener.Available);
                }
                finally
                {
                    // Removes the program's key and everything under it; passing false keeps this
                    // from throwing if the key was never created.
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Genesis\\" + program, false);
                }
            }
        }

        [Fact]
        public void LogWriterWritesIndentedEntriesWithTheExceptionChain()
        {
            // The directory does not exist beforehand, so LogWriter must create it before it
            // writes.
            string dir = Path.Combine(Path.GetTempPath(), "genlog" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "run.log");
            var log = new LogWriter(file);
            log.AddEntry("start");
            log.AdjustIndent(2);
            log.AddEntry("failed", new InvalidOperationException("outer", new IOException("inner")));
            // Taking 5 from an indent of 2 leaves no indent at all, as the last line shows.
            log.AdjustIndent(-5);
            log.AddEntry("end");
            log.Close();

            string[] lines = File.ReadAllLines(file);
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\] start$", lines[0]);
            // An indent of 2 gives two tabs after the timestamp. The outer exception's message
            // follows the entry text directly, while the inner one gets a line of its own.
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\] \t\tfailedouter$", lines[1]);
            Assert.Equal("inner", lines[2]);
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\] end$", lines[lines.Length - 1]);
            Directory.Delete(dir, true);
        }
    }
}
