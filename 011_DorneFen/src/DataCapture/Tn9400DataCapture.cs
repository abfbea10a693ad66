namespace DorneFen.DataCapture
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Xml;
    using System.Xml.Serialization;
    using DorneFen.Packets;
    using DrasaRex.Collections;
    using static System.Diagnostics.Trace;

    /// <summary>
    /// Provides data capture capabilities of TN9400 and TIU packets.
    /// Data can be queued and write to files, or written directly to a file.
    /// </summary>
    public class Tn9400DataCapture
    {
        #region Constants
        /// <summary>
        /// The default data file path
        /// </summary>
        public static string DefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Genesis\RENVIREX2SQL\DataCapture";

        /// <summary>
        /// Maximum packets to queue before auto-writing to a file
        /// </summary>
        private const int MaximumPackets = 1000; // Auto-Write

        /// <summary>
        /// When playing back packets, limits how long of a waiting period between any two packets.
        /// </summary>
        private const int MaximumPlaybackSleepTimeMs = 5000;
        #endregion

        #region Enums
        /// <summary>Mode of the TN9400 capture class.</summary>
        public enum Modes
        {
            /// <summary>Idle</summary>
            Idle,
            /// <summary>Capturing data</summary>
            Capturing
        }
        #endregion

        #region Locks
        /// <summary>Lock</summary>
        private static object DataLock = new object();
        #endregion

        #region Members

        /// <summary>TN9400 Emittd Packets</summary>
        private List<InfrastructurePacket> Data;

        /// <summary>Instructs the Play function to stop playback</summary>
        private bool AbortPlayback;
        #endregion

        #region Properties
        /// <summary>Mode</summary>
        public Modes Mode;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Tn9400DataCapture"/> class.
        /// </summary>
        public Tn9400DataCapture()
        {
            Data = new List<InfrastructurePacket>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Starts the data capture.
        /// </summary>
        /// <returns></returns>
        public bool StartDataCapture()
        {
            Mode = Modes.Capturing;
            return true;
        } // StartDataCapture

        /// <summary>
        /// Adds data to the current list.  
        /// If the list gets to the max set, writes the data to a file in the default path.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public bool AddData(InfrastructurePacket data, ref string message)
        {
            string newFileName;
            lock (DataLock)
            {
                Data.Add(data);

            if (Data.Count >= MaximumPackets)
            {
                newFileName = string.Empty;
                if (!WriteToFile(ref newFileName, ref message, Modes.Capturing))
                {
                    message = "Error auto-writing list when " + MaximumPackets + " packet limit was reached: " + message;
                }
                else
                {
                    message = MaximumPackets + " packet limit reached.  Capture file auto-written to " + newFileName + ".";
                }
            }
            } // lock

            return true;
        } // AddData

        /// <summary>
        /// Writes the data list to file in the default path.
        /// </summary>
        /// <param name="resultingFileName">Name of the resulting file.</param>
        /// <param name="error">The error.</param>
        /// <param name="modeAfterWrite">The mode after write.</param>
        /// <returns></returns>
        public bool WriteToFile(ref string resultingFileName, ref string error, Modes modeAfterWrite)
        {
            bool folderOk = false;
            bool fileCreated = false;
            bool fileWritten = false;

            lock (DataLock)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(Data.GetType());

                resultingFileName = DefaultPath + @"\DIP2SQLRaw-" + Guid.NewGuid().ToString() + ".ipl";
                try
                {
                    Directory.CreateDirectory(DefaultPath);
                    folderOk = true;
                }
                catch (Exception ex)
                {
                    error = "Error creating default folder for capture file: " + ex.Message;
                }

                if (!folderOk)
                {
                    return false;
                }

                try
                {
                    using (FileStream fs = File.Create(resultingFileName))
                    {
                        fs.Close();
                        fileCreated = true;
                    } // using
                } // try
                catch (Exception ex)
                {
                    error = "Error creating capture file: " + ex.Message;
                }

                if (!fileCreated)
                {
                    return false;
                }

                try
                {
                    using (StreamWriter writer = new StreamWriter(resultingFileName))
                    {
                        xmlSerializer.Serialize(writer, Data);
                        writer.AutoFlush = true;
                        writer.Close();
                        fileWritten = true;
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }

                if (fileWritten)
                {
                    Data.Clear();
                }

                Mode = modeAfterWrite;
            } // lock

            return fileWritten;
        } // WriteToFile

        /// <summary>
        /// Reads the TN9400 data file.
        /// </summary>
        /// <param name="fileNameWithPath">The file name with path.</param>
        /// <param name="error">The error.</param>
        public bool ReadFromFile(string fileNameWithPath, ref string error)
        {
            lock (DataLock)
            {
                List<InfrastructurePacket> packets;

                try
                {
                    using (TextReader reader = new StreamReader(fileNameWithPath))
                    using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        packets = (List<InfrastructurePacket>)new XmlSerializer(typeof(List<InfrastructurePacket>)).Deserialize(xmlReader);
                        Data = packets;
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    return false;
                }
            }

            return true;
        } // ReadFromFile

        /// <summary>
        /// Gets the data list.
        /// </summary>
        /// <returns></returns>
        public List<InfrastructurePacket> GetDataList()
        {
            List<InfrastructurePacket> clonedData = new List<InfrastructurePacket>();

            lock (DataLock)
            {
                foreach (InfrastructurePacket packet in Data)
                {
                    clonedData.Add(packet);
                }
            }

            return clonedData;
        } // GetDataList

        /// <summary>
        /// Reads a capture file and plays its packets back into the queue on a separate thread,
        /// keeping the original spacing between packets up to the allowed maximum.
        /// </summary>
        /// <param name="packetQueue">The queue receiving the packets.</param>
        /// <param name="fileNameWithPath">The capture file name with path.</param>
        /// <param name="error">The error.</param>
        public bool PlayCaptureFileToThreadQueue(ThreadQueue packetQueue, string fileNameWithPath, ref string error)
        {
            if (!ReadFromFile(fileNameWithPath, ref error))
            {
                error = "Error reading capture file " + fileNameWithPath + ": " + error;
                return false;
            }

            // Playback the data
            List<InfrastructurePacket> PlaybackData = GetDataList();

            if (PlaybackData.Count == 0)
            {
                error = "Selected TN9400 Capture file contained no packets.";
                return false;
            }

            AbortPlayback = false;

            Thread thread = new Thread(new ThreadStart(() =>
            {
                DateTime LastTime = DateTime.MinValue;
                double sleepTime;

                foreach (InfrastructurePacket packet in PlaybackData)
                {
                    if (AbortPlayback)
                    {
                        break;
                    }

                    sleepTime = 0;

                    if (LastTime == DateTime.MinValue)
                    {
                        sleepTime = 0;
                    }
                    else
                    {
                        sleepTime = packet.DtReceived.Subtract(LastTime).TotalMilliseconds;
                    }

                    if (sleepTime > MaximumPlaybackSleepTimeMs) { sleepTime = MaximumPlaybackSleepTimeMs; }

                    if (sleepTime > 0)
                    {
                        Thread.Sleep((int)sleepTime);
                    }

                    LastTime = packet.DtReceived;
                    packetQueue.Enqueue(packet);
                }
                WriteLine("T9400 Capture data playback list processed.");
            }));

            thread.Start();
            AbortPlayback = false;
            return true;
        } // PlayCaptureFileToThreadQueue

        /// <summary>
        /// Stop the playback.
        /// </summary>
        internal void StopPlayback()
        {
            AbortPlayback = true;
        } // StopPlayback
        #endregion
    } // Tn9400DataCapture
}
