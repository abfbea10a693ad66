/*
 * Drives the VT100 filter and both telnet clients against a loopback TCP host. vt100 strips escape
 * sequences from screen text, raises OnVT100CommandReceived for each one, and carries an
 * incomplete sequence into the next chunk. The telnet tests send raw IAC bytes from the host
 * socket. They check the text each client keeps in ReceivedHist, the commands it reports and the
 * bytes it sends back. WithEachClient runs one host script against both clients in turn, so both
 * parsers are held to the same behavior.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Genesis.Tests
{
    public class TelnetTests
    {
        [Fact]
        public void Vt100TurnsEscapeCodesIntoTextOrDropsThem()
        {
            string screen = "\x1b[2J\x1b[1;1HUser:\x1b[1m admin\x1b[0m\r\n\x07ok\r";
            var vt = new Genesis.Net.vt100();
            var seen = new StringBuilder();
            vt.OnVT100CommandReceived += c => seen.Append(c);
            // The bell and the final lone carriage return are dropped, while the CR LF pair stays.
            Assert.Equal("User: admin\r\nok", vt.Getvt100Formatted(screen));
            // The bell raises no command event; 2J erases the display, 1;1H moves the cursor, and
            // 1m and 0m set and clear bold.
            Assert.Equal("<ED:FD><CUP:1:1><SGR:BOLD><SGR:NORMAL>", seen.ToString());

            vt.ShowCodes = true;
            // ShowCodes puts each code's text where its sequence stood, and the bell now shows as
            // <BELL>.
            Assert.Equal("<ED:FD><CUP:1:1>User:<SGR:BOLD> admin<SGR:NORMAL>\r\n<BELL>ok", vt.Getvt100Formatted(screen));
        }

        [Fact]
        public void Vt100KeepsASplitEscapeForTheNextChunkAndReadsBareAndLongSequences()
        {
            var vt = new Genesis.Net.vt100();
            var seen = new StringBuilder();
            vt.OnVT100CommandReceived += c => seen.Append(c);
            // The escape at the end of this chunk is held back, so only "ab" comes out, and the
            // next chunk completes it as bold.
            Assert.Equal("ab", vt.Getvt100Formatted("ab\x1b["));
            Assert.Equal("cd", vt.Getvt100Formatted("1mcd"));
            Assert.Equal("xyz", vt.Getvt100Formatted("x\x1b[Kyz"));
            // A bare K is reported as erase to end of line; a sequence with three parameters is
            // reported as an unnamed m, with its first value and then the rest.
            Assert.Equal("ok", vt.Getvt100Formatted("\x1b[1;32;40mok"));
            Assert.Equal("<SGR:BOLD><EL:CUEOL><?m:1:32;40>", seen.ToString());
        }

        [Fact]
        public void TelnetClientAnswersOptionsAndKeepsTheText()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            var client = new VelroVan.Common.Telnet();
            try
            {
                client.Connect("127.0.0.1", port);
                using (Socket peer = server.AcceptSocket())
                {
                    peer.ReceiveTimeout = 5000;
                    // "Hi", IAC DO ECHO, IAC DO 24 (terminal type), IAC WILL 99 (unknown), "login: "
                    peer.Send(new byte[] { 0x48, 0x69, 255, 253, 1, 255, 253, 24, 255, 251, 99, 0x6C, 0x6F, 0x67, 0x69, 0x6E, 0x3A, 0x20 });
                    // Waits up to 2 seconds until all 18 bytes are readable, so one ReceiveData
                    // call sees the whole chunk.
                    for (int i = 0; i < 100 && client.Available < 18; i++) Thread.Sleep(20);
                    var commands = new StringBuilder();
                    // Each reported command is collected with a bar after it, for the assertion
                    // below.
                    client.OnCommandReceived += c => commands.Append(c).Append('|');

                    client.ReceiveData();

                    Assert.Equal("Hilogin: ", client.ReceivedHist);
                    Assert.Equal("", client.ReceivedCurrent); // the nested reply (SendData) starts a new current text
                    Assert.Equal("IAC DO ECHO|IAC DO TERMINAL-TYPE|IAC WILL99|", commands.ToString());
                    byte[] reply = new byte[64];
                    int n = peer.Receive(reply);
                    // ECHO and TERMINAL-TYPE are accepted with WILL (251), and the unknown option
                    // 99 is refused with DONT (254).
                    Assert.Equal(new byte[] { 255, 251, 1, 255, 251, 24, 255, 254, 99 }, new ArraySegment<byte>(reply, 0, n));
                }
            }
            finally
            {
                client.Close();
                server.Stop();
            }
        }

        [Fact]
        public void TelnetClientsKeepTextGatheredBeforeALaterCommand()
        {
            WithEachClient((peer, client, receive, hist, onData) =>
            {
                // "Hi", IAC DO ECHO, "login:", IAC GA
                SendAndWait(peer, client, 0x48, 0x69, 255, 253, 1, 0x6C, 0x6F, 0x67, 0x69, 0x6E, 0x3A, 255, 249);

                receive();

                // IAC GA is dropped, and the text on both sides of the DO ECHO is kept.
                Assert.Equal("Hilogin:", hist());

                // "a", IAC IAC (a data byte 255), "b"
                SendAndWait(peer, client, 0x61, 255, 255, 0x62);
                // Running receive on a task turns a hang into a failure after 5 seconds.
                Assert.True(Task.Run(receive).Wait(5000), "the escaped IAC stopped the parser");
                // The doubled 255 is a single data byte, which shows up as the character ÿ
                // (U+00FF).
                Assert.Equal("Hilogin:a\u00ffb", hist());
            });
        }

        /// <summary>Connects each telnet client to a loopback host and runs the host's side against it.</summary>
        static void WithEachClient(Action<Socket, Socket, Action, Func<string>, Action<Action>> run)
        {
            // Port 0 lets the system pick a free port, and both clients connect before either
            // socket is accepted.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var velro = new VelroVan.Common.Telnet();
            var net = new Genesis.Net.Telnet();
            try
            {
                int port = ((IPEndPoint)server.LocalEndpoint).Port;
                velro.Connect("127.0.0.1", port);
                // The Genesis client's own Connect always dials port 23; the socket's Connect reaches the test's port.
                net.Connect(new IPEndPoint(IPAddress.Loopback, port));
                // Both client types are Sockets, so one loop serves them both; each client gets
                // its own accepted peer and the same script.
                foreach (Socket client in new Socket[] { velro, net })
                {
                    using (Socket peer = server.AcceptSocket())
                    {
                        // The onData argument hooks the given action onto the client's
                        // OnDataReceived, which lets a script act while received text is being
                        // handed on.
                        if (client == velro)
                            run(peer, client, velro.ReceiveData, () => velro.ReceivedHist, h => velro.OnDataReceived += d => h());
                        else
                            run(peer, client, net.ReceiveData, () => net.ReceivedHist, h => net.OnDataReceived += d => h());
                    }
                }
            }
            finally
            {
                velro.Close();
                net.Close();
                server.Stop();
            }
        }

        static void SendAndWait(Socket peer, Socket client, params byte[] bytes)
        {
            peer.Send(bytes);
            // Polls for up to 2 seconds (100 × 20 ms) until every sent byte is readable on the
            // client; it does not fail if the bytes never arrive.
            for (int i = 0; i < 100 && client.Available < bytes.Length; i++) Thread.Sleep(20);
        }

        static byte[] ReadWaiting(Socket peer)
        {
            // Waits 200 ms for replies to arrive, then reads whatever is pending; an empty array
            // means the client sent nothing.
            Thread.Sleep(200);
            byte[] bytes = new byte[peer.Available];
            if (bytes.Length > 0) peer.Receive(bytes);
            return bytes;
        }

        [Fact]
        public void TelnetClientsAnswerASubnegotiationAfterTextAndKeepTextAfterCrNul()
        {
            WithEachClient((peer, client, receive, hist, onData) =>
            {
                // "Hi", IAC SB TERMINAL-TYPE SEND IAC SE
                SendAndWait(peer, client, 0x48, 0x69, 255, 250, 24, 1, 255, 240);
                receive();
                // IAC SB TERMINAL-TYPE IS "VT100" IAC SE
                Assert.Equal(new byte[] { 255, 250, 24, 0, 0x56, 0x54, 0x31, 0x30, 0x30, 255, 240 }, ReadWaiting(peer));

                // "ok", CR NUL, "go"
                SendAndWait(peer, client, 0x6F, 0x6B, 13, 0, 0x67, 0x6F);
                receive();
                // CR NUL is kept as CR LF, and the text after it is not lost.
                Assert.Equal("Hiok\r\ngo", hist());
            });
        }

        [Fact]
        public void TelnetClientsAnswerEachOptionOnceAndReadOneChunkPerCall()
        {
            WithEachClient((peer, client, receive, hist, onData) =>
            {
                Action whileHandingOn = null;
                // The handler runs the pending action once and then clears it, so later data
                // events do nothing.
                onData(() => { Action a = whileHandingOn; whileHandingOn = null; if (a != null) a(); });

                // IAC DO ECHO; while its text is handed on, the host asks IAC DO SGA as well.
                whileHandingOn = () => SendAndWait(peer, client, 255, 253, 3);
                SendAndWait(peer, client, 255, 253, 1);
                receive();
                // Each option is answered exactly once, with the SGA reply (option 3) ahead of the
                // ECHO reply.
                Assert.Equal(new byte[] { 255, 251, 3, 255, 251, 1 }, ReadWaiting(peer));

                // "one" holds no option, so nothing is sent and "two", arriving meanwhile, waits for the next call.
                whileHandingOn = () => SendAndWait(peer, client, 0x74, 0x77, 0x6F);
                SendAndWait(peer, client, 0x6F, 0x6E, 0x65);
                receive();
                Assert.EndsWith("one", hist());
                // The three bytes of "two" are still unread, so ReceiveData handled only the chunk
                // that was already waiting.
                Assert.Equal(3, client.Available);
                Assert.Empty(ReadWaiting(peer));
            });
        }
    }
}
