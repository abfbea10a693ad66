/*
 * Covers the queues and timers. ThreadQueue lets readers wait for items and saves its contents to
 * a file and loads them back, refusing a type it does not expect, such as Version. HugeQueue
 * spills items into lump files under StoragePath next to a State.bin file, so a reopened queue
 * resumes with the same items in order. The failure tests check that a bad or missing file raises
 * one error and leaves the queue usable. The timer tests set the one-shot SyncTimer against the
 * repeating ThreadTimer and check the scaled time in Genesis.Timer.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Genesis.Collections;
using Genesis.Components;
using Genesis.Net;
using Xunit;

namespace Genesis.Tests
{
    public class QueueAndTimerTests
    {
        [Fact]
        public void ThreadQueueWakesAWaitingReaderAndSurvivesSaveAndLoad()
        {
            using (var q = new ThreadQueue())
            {
                // With nothing queued, the wait times out after 50 ms and returns the count, 0.
                Assert.Equal(0, q.WaitForCount(50));
                var producer = new Thread(() => { Thread.Sleep(100); q.Enqueue("first"); });
                producer.Start();
                // The producer enqueues after 100 ms, which wakes this wait well before its
                // 5-second limit.
                Assert.Equal(1, q.WaitForCount(5000));
                q.Enqueue("second");

                string file = Path.Combine(Path.GetTempPath(), "gtq" + Guid.NewGuid().ToString("N") + ".bin");
                q.Save(file);
                var loaded = new ThreadQueue();
                loaded.Load(file);
                Assert.Equal("first", loaded.Dequeue());
                Assert.Equal("second", loaded.Dequeue());
                File.Delete(file);

                loaded.Load(file); // a missing file gives an empty queue
                Assert.Equal(0, loaded.Count);
            }
        }

        [Fact]
        public void ThreadQueueLoadsTheUdpRecordsItSavesAndRefusesOtherTypes()
        {
            string file = Path.Combine(Path.GetTempPath(), "gtq" + Guid.NewGuid().ToString("N") + ".bin");
            using (var q = new ThreadQueue())
            {
                // UPDQueueRecord is a type Load accepts, and both its endpoint and its payload
                // survive the trip.
                q.Enqueue(new UPDQueueRecord { endpoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9000), data = new byte[] { 1, 2 } });
                q.Save(file);
                var loaded = new ThreadQueue();
                loaded.Load(file);
                var rec = (UPDQueueRecord)loaded.Dequeue();
                Assert.Equal(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9000), rec.endpoint);
                Assert.Equal(new byte[] { 1, 2 }, rec.data);

                q.Clear();
                q.Enqueue(new Version(1, 2));
                q.Save(file);
                // Save writes a Version without complaint, but Load refuses that type with a
                // SerializationException.
                Assert.Throws<SerializationException>(() => loaded.Load(file));
            }
            File.Delete(file);
        }

        [Fact]
        public void HugeQueueSpillsToLumpFilesAndReopensInOrder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ghq" + Guid.NewGuid().ToString("N"));
            // A StoreSize of 3 against 10 items forces most of them out to lump files.
            var q = new HugeQueue { StoragePath = dir, StoreSize = 3 };
            q.Open();
            for (int i = 0; i < 10; i++) q.Enqueue(i);
            q.Save(); // waits for the lump being written
            Assert.Equal(10, q.Count);
            // After Dispose, the items have to come back from disk through the reopened instance.
            q.Dispose();

            var reopened = new HugeQueue { StoragePath = dir, StoreSize = 3 };
            reopened.Open();
            Assert.Equal(10, reopened.Count);
            for (int i = 0; i < 10; i++) Assert.Equal(i, reopened.Dequeue());
            Assert.Equal(0, reopened.Count);
            reopened.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void HugeQueueKeepsWorkingAfterAStoredFileFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ghq." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A state file that is not a serialized state makes Open throw, yet the queue must
            // still accept and return items afterwards.
            File.WriteAllText(Path.Combine(dir, "State.bin"), "not a saved state");
            var q = new HugeQueue { StoragePath = dir };
            Assert.Throws<SerializationException>(() => q.Open());
            q.Enqueue("after a bad state");
            // Dequeue runs on a task, so a hang fails within 5 seconds instead of stalling the
            // test run.
            Task<object> next = Task.Run(() => q.Dequeue());
            Assert.True(next.Wait(5000), "the queue hangs");
            Assert.Equal("after a bad state", next.Result);
            q.Dispose();

            // a lump file found on opening is gone when its turn comes
            File.Delete(Path.Combine(dir, "State.bin"));
            // Open picks up the empty file named like the first lump; deleting it before the first
            // Dequeue makes that call throw an IOException, and the next item still comes through.
            File.WriteAllText(Path.Combine(dir, "00000000.HQ2"), "");
            q = new HugeQueue { StoragePath = dir };
            q.Open();
            File.Delete(Path.Combine(dir, "00000000.HQ2"));
            Assert.ThrowsAny<IOException>(() => q.Dequeue());
            q.Enqueue("after a missing lump");
            next = Task.Run(() => q.Dequeue());
            Assert.True(next.Wait(5000), "the queue hangs");
            Assert.Equal("after a missing lump", next.Result);
            q.Dispose();

            // a corrupt lump is set aside beside the others, in a folder whose path holds a dot
            File.WriteAllText(Path.Combine(dir, "00000000.HQ2"), "not a saved lump");
            q = new HugeQueue { StoragePath = dir };
            q.Open();
            q.Enqueue("after a corrupt lump");
            Assert.Equal("after a corrupt lump", q.Dequeue());
            // The corrupt lump is renamed to 00000000HQ2.Corrupt in the same folder, and the newly
            // queued item is returned in its place; the dot in the folder name (ghq.) checks that
            // the renaming touches only the file name.
            Assert.True(File.Exists(Path.Combine(dir, "00000000HQ2.Corrupt")));
            q.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SyncTimerFiresOnceAndThreadTimerRepeatsUntilDisposed()
        {
            int syncCount = 0;
            var fired = new ManualResetEvent(false);
            // The interval is 50 ms; the extra 200 ms sleep after the first firing shows it does
            // not fire again.
            var sync = new SyncTimer(true, 50);
            sync.OnSyncElapsed += (s, e) => { Interlocked.Increment(ref syncCount); fired.Set(); };
            sync.Start();
            Assert.True(fired.WaitOne(5000));
            Thread.Sleep(200);
            Assert.Equal(1, syncCount);
            sync.Dispose();

            int ticks = 0;
            // A 30 ms period would give many ticks in 500 ms; the test asks for only 2 to allow
            // for scheduling delays.
            var timer = new ThreadTimer(30);
            timer.Elapsed += (s, e) => Interlocked.Increment(ref ticks);
            timer.Start();
            Thread.Sleep(500);
            timer.Dispose();
            int after = ticks;
            Assert.True(after >= 2, "ticks: " + after);
            // No ticks in the 150 ms after Dispose shows the timer has stopped.
            Thread.Sleep(150);
            Assert.Equal(after, ticks);
        }

        [Fact]
        public void SyncTimerWithoutAnIntervalFiresOnItsBaseInterval()
        {
            var fired = new ManualResetEvent(false);
            var sync = new SyncTimer(true);
            sync.OnSyncElapsed += (s, e) => fired.Set();
            sync.Start();
            Assert.True(fired.WaitOne(5000));
            sync.Dispose();
        }

        [Fact]
        public void ScaledTimerCountsElapsedTimeByItsFactor()
        {
            var start = new DateTime(2020, 1, 1);
            var t = new Genesis.Timer(start, 2);
            // From start to +10 s the factor is 2, which counts as 20 s; Update then sets 0.5 for
            // the period after it.
            t.Update(start.AddSeconds(10), 0.5f);
            t.Last = start.AddSeconds(14);
            Assert.Equal(TimeSpan.FromSeconds(14), t.TimeSpan);
            // The raw span is 14 s; the factored span is 10 × 2 + 4 × 0.5 = 20 + 2 = 22 s.
            Assert.Equal(TimeSpan.FromSeconds(22), t.TimeSpanFactored);
        }
    }
}
