/*
 * Publishes a title in a PolyLibrary under the client's base name plus the pipe name, opens a
 * TCPReaderClient on that library, and once it reports Connect sends it encoded codes. Every event
 * the client raises is recorded as a string in a BlockingCollection. The test thread takes them
 * one at a time with a timeout and compares them against the expected order.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using DrasaRex.Module;
using DrasaRex.Net.Poly;
using TCPReaderLibrary;
using Xunit;

namespace TCPReaderLibrary.Tests
{
    public class TCPReaderStreamTests
    {
        /// <summary>
        /// Concatenates two encoded codes into one buffer, so that both go out in a single send.
        /// </summary>
        private static byte[] Join(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }

        [Fact]
        public void FramesOfAReaderStreamRaiseTheirEventsInOrder()
        {
            PolyLibrary library = new PolyLibrary();
            // The client looks for ClientBaseName plus its PipeName, so DIP here must match the
            // PipeName set below.
            PolyTitle title = library.PublishTitle(TCPReaderClient.ClientBaseName + "\\DIP");
            title.AddVersion("*", false, new DefaultCMAFFilter());

            TCPReaderClient client = new TCPReaderClient();
            client.PipeName = "DIP";
            ManualResetEvent connected = new ManualResetEvent(false);
            BlockingCollection<string> events = new BlockingCollection<string>();
            client.Connect += delegate { connected.Set(); };
            client.TCPReaderConnect += delegate { events.Add("connect"); };
            // BitConverter.ToString writes bytes as hyphen-separated hex, so bytes 1 and 2 become
            // 01-02.
            client.TCPReaderReceive += delegate(object s, TCPReaderEventArgs e) { events.Add("data " + BitConverter.ToString(e.Data)); };
            client.TCPReaderError += delegate(object s, TCPReaderEventArgs e) { events.Add("error " + e.ErrorMessage); };
            client.TCPReaderDisconnect += delegate { events.Add("disconnect"); };
            client.TCPReaderClose += delegate { events.Add("close"); };
            client.Open(library);
            try
            {
                // Nothing is sent until Connect has fired, which gets up to 5 seconds.
                Assert.True(connected.WaitOne(5000));
                // The device's bytes 1 2 3 came in two reads; a frame may carry several codes.
                title.Send(Join(TCPReaderBase.EncodeConnect(), TCPReaderBase.EncodeSend(new byte[] { 1, 2 })));
                title.Send(TCPReaderBase.EncodeSend(new byte[] { 3 }));
                title.Send(TCPReaderBase.EncodeError("link lost"));
                title.Send(Join(TCPReaderBase.EncodeDisconnect(), TCPReaderBase.EncodeClose()));

                // Data is reported once per send code, so 1 2 and 3 arrive as separate events, and
                // codes joined into one send still raise one event each.
                string[] expected = { "connect", "data 01-02", "data 03", "error link lost", "disconnect", "close" };
                foreach (string x in expected)
                {
                    string got;
                    // Each expected event gets up to 5 seconds, and a missing one fails with its
                    // name.
                    Assert.True(events.TryTake(out got, 5000), "missing " + x);
                    Assert.Equal(x, got);
                }
            }
            finally
            {
                // In the finally block, so the client is closed even when an assertion fails.
                client.Close();
            }
        }
    }
}
