/*
 * Tests two archivers that write into dated files inside a fresh temporary directory: one
 * serializes whole objects with BinaryFormatter and rolls to a new numbered file by size, the
 * other writes raw records as a binary timestamp, a length and the bytes. Each test writes,
 * closes, reads the files back and deletes the directory.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Genesis.Tests
{
    public class ArchiverTests
    {
        [Fact]
        public void ObjectArchiverWritesDatedFilesAndRollsOverAtMaxSize()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gda" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // With MaxSize 1500, the second 1000-byte write still lands in -0001 although that
            // file passes the limit, so the check runs before each write and only the third write,
            // "last", opens -0002.
            var archiver = new Genesis.Components.DailyBinaryArchiver { FileName = Path.Combine(dir, "calls"), MaxSize = 1500 };
            archiver.Write(new byte[1000]);
            archiver.Write(new byte[1000]);
            archiver.Write("last");
            archiver.Close();

            string day = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string first = Path.Combine(dir, "calls" + day + "-0001.bin");
            string second = Path.Combine(dir, "calls" + day + "-0002.bin");
            Assert.Equal(2, Directory.GetFiles(dir).Length);
            using (var s = File.OpenRead(first))
            {
                var f = new BinaryFormatter();
                Assert.Equal(1000, ((byte[])f.Deserialize(s)).Length);
                Assert.Equal(1000, ((byte[])f.Deserialize(s)).Length);
            }
            using (var s = File.OpenRead(second))
                Assert.Equal("last", new BinaryFormatter().Deserialize(s));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RecordArchiverWritesTimeLengthAndBytes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gdl" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // This archiver takes the directory and base name separately and puts the date before
            // the name, unlike the one above.
            var archiver = new Genesis.Legacy.Components.DailyBinaryArchiver { PathName = dir, FileName = "udp" };
            DateTime before = DateTime.Now;
            archiver.Write(new byte[] { 1, 2, 3 });
            archiver.Close();

            string day = before.ToString("yyyyMMdd");
            string[] files = Directory.GetFiles(dir);
            Assert.Single(files);
            Assert.Equal(day + "-udp-0001.bin", Path.GetFileName(files[0]));
            using (var r = new BinaryReader(File.OpenRead(files[0])))
            {
                DateTime when = DateTime.FromBinary(r.ReadInt64());
                // The stored time must fall between the moments taken before the write and after
                // the read.
                Assert.True(when >= before && when <= DateTime.Now);
                Assert.Equal(3, r.ReadInt32());
                // Asking for 10 bytes returns only the 3 remaining, which also shows nothing
                // follows the record.
                Assert.Equal(new byte[] { 1, 2, 3 }, r.ReadBytes(10));
            }
            Directory.Delete(dir, true);
        }
    }
}
