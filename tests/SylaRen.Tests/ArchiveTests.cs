/*
 * Checks RawDataArchiver. Writes whose timestamps fall in the same hour append to one file named
 * GW3_ followed by the date and hour with a .RAW extension. PurgeRawDataFiles then removes an old
 * archive-named file but keeps both the current archive and an equally old file with another name.
 * Each instance writes under its own temp directory, which Dispose deletes.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace SylaRen.Tests
{
    public class ArchiveTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "sylaren-archive-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void RawDataIsWrittenPerTimeBlockAndOldArchivesArePurged()
        {
            var archiver = new RawDataArchiver(_dir, 7);
            var t = new DateTime(2026, 12, 18, 10, 1, 0);
            archiver.WriteRawData(Encoding.ASCII.GetBytes("first\n"), t, false);
            archiver.WriteRawData(Encoding.ASCII.GetBytes("second\n"), t.AddSeconds(1), false);
            // Five minutes later is still in hour 10, so all three writes land in the same file.
            archiver.WriteRawData(Encoding.ASCII.GetBytes("third\n"), t.AddMinutes(5), false);
            // Closing the stream is required before the file can be read back with its full
            // content.
            archiver.CloseFilestream();

            string file = Path.Combine(_dir, "GW3_20261218_10.RAW");
            Assert.Equal("first\nsecond\nthird\n", File.ReadAllText(file));

            string old = Path.Combine(_dir, "GW3_20261101_10.RAW");
            string other = Path.Combine(_dir, "keep.txt");
            File.WriteAllText(old, "x");
            File.WriteAllText(other, "x");
            // Both files are backdated ten days. Only the one with an archive-style name is
            // expected to be purged.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-10));
            File.SetLastWriteTime(other, DateTime.Now.AddDays(-10));

            archiver.PurgeRawDataFiles();

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(file));
            Assert.True(File.Exists(other));
        }

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }
    }
}
