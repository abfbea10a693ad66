/*
 * Buffers raw received bytes in memory and writes them to hourly GW3_*.RAW files in five-minute
 * batches through FitHelper.WriteToLogFile. WriteToLogFile keeps the output stream and its current
 * file name in this object's fields. A batch is flushed when a byte block arrives stamped in a
 * different five-minute window, and CloseFilestream flushes what is left before closing the
 * stream. PurgeRawDataFiles separately deletes RAW files in the folder that are older than
 * DaysToArchive days and records when it ran.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SylaRen
{
    public class RawDataArchiver
    {
        private string _rawDataFilePath = "";
        private string _outputFileName = "";
        private FileStream _outputFileStream;
        public int DaysToArchive;
        /// <summary>
        /// Set at the end of every purge attempt, whether it succeeded or not; until then it holds
        /// a fixed early date.
        /// </summary>
        public DateTime LastRawDataPurgeEvent = new DateTime(1900, 1, 1);

        public string RawDataFilePath
        {
            get { return _rawDataFilePath; }
            set { _rawDataFilePath = value; }
        }

        private List<byte> RawDataLogQ = new List<byte>();
        /// <summary>
        /// Start time of the batch now held in RawDataLogQ. It starts at DateTime.MinValue, so the
        /// first block with a current timestamp opens a new window.
        /// </summary>
        private DateTime RawDataLogQTime;
        private bool _includeTimeInHeader = true;

        public RawDataArchiver(string rawDataFilePath, int dta)
        {
            _rawDataFilePath = rawDataFilePath;
            DaysToArchive = dta;
        }

        public void WriteRawData(byte[] data, DateTime receivedDT)
        {
            WriteRawData(data, receivedDT, true);
        }

        public void WriteRawData(byte[] data, DateTime receivedDT, bool includeTimeInHeader)
        {
            _includeTimeInHeader = includeTimeInHeader;
            // Windows are compared by year, month, day, hour and minute/5. Blocks at 10:04 and
            // 10:05 fall in windows 0 and 1 and trigger a flush, while 10:05 and 10:09 share
            // window 1.
            if (receivedDT.Year != RawDataLogQTime.Year ||
                receivedDT.Month != RawDataLogQTime.Month ||
                receivedDT.Day != RawDataLogQTime.Day ||
                receivedDT.Hour != RawDataLogQTime.Hour ||
                (receivedDT.Minute / 5) != RawDataLogQTime.Minute / 5)
            {
                string fileError = "";
                lock (RawDataLogQ)
                {
                    if (RawDataLogQ.Count > 0)
                    {
                        try
                        {
                            // The batch is written under its own start time, so the file name
                            // comes from the window the bytes belong to and not from receivedDT.
                            fileError = FitHelper.WriteToLogFile(ref _outputFileStream, ref _outputFileName, _rawDataFilePath, "RAW", RawDataLogQTime, RawDataLogQ.ToArray(), includeTimeInHeader);
                        }
                        finally
                        {
                            // The buffer is cleared even when the write throws.
                            RawDataLogQ.Clear();
                        }
                    }
                    RawDataLogQTime = receivedDT;
                }
            }
            // The new block always joins the current window's buffer, after any flush above.
            RawDataLogQ.AddRange(data);
        }

        /// <summary>
        /// Writes any buffered bytes, then closes and releases the stream; write and close errors
        /// are ignored.
        /// </summary>
        public void CloseFilestream()
        {
            lock (RawDataLogQ)
            {
                if (RawDataLogQ.Count > 0)
                {
                    try
                    {
                        FitHelper.WriteToLogFile(ref _outputFileStream, ref _outputFileName, _rawDataFilePath, "RAW", RawDataLogQTime, RawDataLogQ.ToArray(), _includeTimeInHeader);
                    }
                    catch
                    {
                        // ignore
                    }
                    finally
                    {
                        RawDataLogQ.Clear();
                    }
                }
                if (_outputFileStream == null) { return; }
                try
                {
                    _outputFileStream.Close();
                }
                catch
                {
                    // ignore
                }
                _outputFileStream = null;
            }
        }

        public void PurgeRawDataFiles()
        {
            String fileName = String.Empty;
            try
            {
                if (Directory.Exists(this.RawDataFilePath))
                {
                    String[] files = Directory.GetFiles(this.RawDataFilePath, "GW3_*.RAW");
                    foreach (String file in files)
                    {
                        fileName = file;
                        DateTime creationTime = File.GetCreationTime(fileName);
                        // Age is measured from the file's creation time and must be strictly
                        // greater than DaysToArchive: with 7, a file created 7.5 days ago is
                        // deleted and one created 6.9 days ago is kept.
                        if (DateTime.Now.Subtract(creationTime).TotalDays > this.DaysToArchive)
                        {
                            File.Delete(fileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error ends the loop, so files after the failing one wait for the next purge.
                System.Windows.Forms.MessageBox.Show("Error purging raw data files. " + ex.Message + "\n\nWill try again in 1 hour.", "Purge Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            this.LastRawDataPurgeEvent = DateTime.Now;
        }
    }
}
