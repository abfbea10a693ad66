using System;
using System.IO;
using DrasaRex.Module;
using DrasaRex.Net.Poly;
using Xunit;

namespace DrasaRex.Tests
{
    public class PolyLibraryTests
    {
        [Fact]
        public void MessagesSentOnATitleReachEverySubscriber()
        {
            PolyLibrary library = new PolyLibrary();
            PolyTitle title = library.PublishTitle("Feed\\One");
            title.AddVersion("*", false, new DefaultCMAFFilter());

            PolySubscriber first = library.Subscribe("FEED\\one", null);
            PolySubscriber second = library.Subscribe("feed\\ONE", null);
            library.PublishTitle("FEED\\ONE").Send(new byte[] { 1, 2 });

            Assert.Equal(1, first.WaitForCount(1000));
            Assert.Equal(new byte[] { 1, 2 }, first.Dequeue());
            Assert.Equal(new byte[] { 1, 2 }, second.Dequeue());

            title.Close();
            Assert.Null(library.Subscribe("Feed\\One", null));
        }

        [Fact]
        public void CMAFRulesPassOnlyBytesAndOnlyToUsersWithARight()
        {
            PolyLibrary library = new PolyLibrary();
            PolyTitle title = library.PublishTitle("Feed");
            title.AddVersion("Operators", false, new DefaultCMAFFilter());
            Assert.Null(library.Subscribe("Feed", null));

            title.AddVersion("*", false, new DefaultCMAFFilter());
            PolySubscriber anonymous = library.Subscribe("Feed", null);
            title.Send("not bytes");
            title.Send(new byte[0]);
            Assert.Equal(0, anonymous.WaitForCount(100));
            title.Send(new byte[] { 7 });
            Assert.Equal(new byte[] { 7 }, anonymous.Dequeue());
        }

        [Fact]
        public void AVersionThatFailsToSendDoesNotKeepTheMessageFromTheOthers()
        {
            PolyLibrary library = new PolyLibrary();
            PolyTitle title = library.PublishTitle("Feed");
            title.AddVersion("Operators", false, null); // no filter: this version fails on every message
            title.AddVersion("*", false, new DefaultCMAFFilter());
            PolySubscriber anonymous = library.Subscribe("Feed", null);
            title.Send(new byte[] { 7 });
            Assert.Equal(1, anonymous.WaitForCount(100));
        }

        [Fact]
        public void PersistentTitleKeepsItsMessagesOnDiskForOneSubscriberAtATime()
        {
            string folder = Path.Combine(Path.GetTempPath(), "poly-" + Guid.NewGuid().ToString("N"));
            try
            {
                PolyLibrary library = new PolyLibrary();
                library.DataStoragePath = folder;
                PolyTitle title = library.PublishTitle("Store\\Feed");
                title.AddVersion("*", true, new DefaultCMAFFilter());
                title.Send(new byte[] { 1 });
                title.Send(new byte[] { 2 });
                title.Close();

                library = new PolyLibrary();
                library.DataStoragePath = folder;
                title = library.PublishTitle("Store\\Feed");
                title.AddVersion("*", true, new DefaultCMAFFilter());
                PolySubscriber subscriber = library.Subscribe("Store\\Feed", null);
                Assert.Null(library.Subscribe("Store\\Feed", null));
                Assert.Equal(2, subscriber.WaitForCount(1000));
                Assert.Equal(new byte[] { 1 }, subscriber.Dequeue());
                Assert.Equal(new byte[] { 2 }, subscriber.Dequeue());

                subscriber.Close();
                Assert.NotNull(library.Subscribe("Store\\Feed", null));
                title.Close();
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
