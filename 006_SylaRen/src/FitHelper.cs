/*
 * Static helpers shared across the application: waiting for a worker thread to stop, locating the
 * program and data folders, mapping channel types to slot counts, building MessagePacket
 * instances, reading typed values out of decoder NameValueCollections with fallbacks, parsing hex
 * text, appending bytes to hourly log files, and opening a modal packet detail view. The
 * collection readers never throw; a missing key, a null collection or a parse failure gives a
 * default instead. WriteToLogFile keeps a caller-owned FileStream and the last file path across
 * calls through ref parameters. It reopens only when the hour-based file name changes, and it
 * reports failures as a returned message instead of an exception.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using GenWatchPacketClasses;
using SylaRen.Forms;
using System.Globalization;

namespace SylaRen
{
    internal class FitHelper
    {
        /// <summary>
        /// Clears the caller's alive flag so the worker loop can see it should stop, then blocks,
        /// polling every 10 ms, until the thread has exited. It never calls Thread.Abort, so a
        /// thread that does not react to the flag keeps this call waiting. A null thread returns at
        /// once after the flag is cleared, and any exception is swallowed.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal static void AbortThread(Thread thread, ref bool alive)
        {
            alive = false;
            Int32 sleepTime = 10;
            int capturedSleepTime = 0;
            try
            {
                if (thread != null)
                {
                    string name = thread.Name;
                    while (thread.IsAlive)
                    {
                        Thread.Sleep(sleepTime);
                        capturedSleepTime++;
                    }
                    sleepTime *= capturedSleepTime;
                }
            }
            catch (Exception)
            {
                // ignore 
            }
        }
        /// <summary>
        /// Directory holding the executing assembly, taken from the assembly's full file path.
        /// </summary>
        internal static String GetApplicationDirectory()
        {
            String appDir = Assembly.GetExecutingAssembly().Location;
            appDir = Path.GetDirectoryName(appDir);
            return appDir;
        }

        /// <summary>
        /// Builds a path under the user's Personal (My Documents) folder by appending a fixed
        /// subfolder with backslash separators; the folder is not created here.
        /// </summary>
        public static String GetDataDirectory()
        {
            String dataDir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            dataDir += @"\Fabrikam\SylaRen";
            return dataDir;
        }

        /// <summary>
        /// The private constructor keeps the class from being instantiated; every member is static.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private FitHelper() { }


        /// <summary>
        /// Channel types not listed fall through to the initial 1, the same result as the listed
        /// FDMA types; for example, TDMA25Khz4SlotHalfRate gives 4.
        /// </summary>
        public static int GetSlotsFromChannelType(ChannelTypes channelType)
        {
            int num_slots = 1;
            switch (channelType)
            {
                case ChannelTypes.FDMA125Khz1SlotHalfRate:
                case ChannelTypes.FDMA125Khz1SlotFullRate:
                case ChannelTypes.FDMA625Khz1SlotHalfRate: num_slots = 1; break;
                case ChannelTypes.TDMA125Khz2SlotHalfRate:
                case ChannelTypes.TDMA125Khz2HalfRateHD8PSKSimul: num_slots = 2; break;
                case ChannelTypes.TDMA25Khz4SlotHalfRate: num_slots = 4; break;
            }
            return num_slots;
        }

        internal static MessagePacket CreateMessagePacket(string message)
        {
            return new MessagePacket { MessagePacketType = MessagePacketType.Message, Message = message };
        }

        /// <summary>
        /// Reuses the one-argument overload for the text, then overwrites the type it set to
        /// Message.
        /// </summary>
        internal static MessagePacket CreateMessagePacket(string message, MessagePacketType mpType)
        {
            MessagePacket mp = CreateMessagePacket(message);
            mp.MessagePacketType = mpType;
            return mp;
        }

        /// <summary>
        /// Case-insensitive equality under the current culture; two nulls compare equal, and null
        /// against a non-null string is unequal.
        /// </summary>
        internal static Boolean StringCompare(String string1, String string2)
        {
            if (String.Compare(string1, string2, true, CultureInfo.CurrentCulture) == 0) { return true; }
            return false;
        }

        /// <summary>
        /// Gets the string value from the collection
        /// </summary>
        /// <param name="FieldName">string value name in the collection</param>
        /// <param name="array">the collection of values, usually the return value from the DLA decoder</param>
        internal static string GetArrayValue(String FieldName, NameValueCollection array)
        {
            // A missing field gives the text "0" rather than an empty string.
            return GetArrayValue(FieldName,array,"0");
        }
 
        internal static string GetArrayValue(String FieldName, NameValueCollection array, String defaultValue)
        {
            try
            {
                // Only the first of several values stored under the same name is returned; a null
                // collection throws inside the try and also yields defaultValue.
                if (array.GetValues(FieldName) == null) { return defaultValue; }
                string[] fieldValue = array.GetValues(FieldName);
                return fieldValue[0];
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// A present field counts as true unless its value is "0" or "false" in any letter case, so
        /// "1", "yes" or an empty string give true. A missing field, a null collection or any error
        /// gives false.
        /// </summary>
        internal static bool GetArrayBool(String FieldName, NameValueCollection array)
        {
            try
            {
                if (array.GetValues(FieldName) != null)
                {
                    if (array[FieldName] == "0") { return false; }
                    if (StringCompare(array[FieldName], "FALSE")) { return false; }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the field as the NameValueCollection indexer gives it, comma-separated when the
        /// name was added more than once, or an empty string when the field is missing or on any
        /// error.
        /// </summary>
        internal static string GetArrayString(String FieldName, NameValueCollection array)
        {
            try
            {
                if (array.GetValues(FieldName) != null)
                {
                    return array[FieldName];
                }
                else
                {
                    return ("");
                }
            }
            catch
            {
                return ("");
            }

        }
 
       internal static int GetArrayInt(String FieldName, NameValueCollection array)
        {
            // Uses 0 when the field is missing, empty or unparseable.
            return GetArrayInt(FieldName, array, 0);
        }
 
        internal static int GetArrayInt(String FieldName, NameValueCollection array, int defaultValue)
        {
            try
            {
                string[] fieldValue = array.GetValues(FieldName);
                if (fieldValue != null)
                {
                    if (!String.IsNullOrEmpty(fieldValue[0]))
                    {
                        // Text starting with '-' is parsed as a signed Int32; anything else is
                        // parsed as UInt32 and then cast to int, so unsigned values beyond
                        // Int32.MaxValue go through the cast instead of failing the parse. The
                        // emptiness check looks at the first value, but parsing uses the indexer,
                        // which joins repeated values with commas, so "5" added twice reads as
                        // "5,5", fails to parse and returns defaultValue.
                        if (array[FieldName].StartsWith("-"))
                        {
                            Int32 intValue = 0;
                            if (Int32.TryParse(array[FieldName], out intValue))
                            {
                                return intValue;
                            }
                            else
                            {
                                return defaultValue;
                            }
                        }
                        else
                        {
                            uint intValue = 0;
                            if (UInt32.TryParse(array[FieldName], out intValue))
                            {
                                return (int)intValue;
                            }
                            else
                            {
                                return defaultValue;
                            }
                        }
                    }
                    else
                    {
                        return defaultValue;
                    }
                }
                else
                {
                    return defaultValue;
                }
            }
            catch
            {
                return defaultValue;
            }

        }

        /// <summary>
        /// Convert a hex encoded string to it's integer representation
        /// </summary>
        /// <param name="hexValue">Hex string to convert to int</param>
        internal static int HexToInt(string hexValue)
        {
            try
            {
                // Uppercasing lets a-f match, and each character shifts the total one hex digit:
                // for "1f", 0*16+1 = 1, then 1*16+15 = 31. A "0x" prefix, a sign, a space or any
                // other character outside 0-9 and A-F makes int.Parse throw, and the catch returns
                // 0, as it does for null input. An empty string also gives 0, so a result of 0
                // does not distinguish a failure from a real zero.
                hexValue = hexValue.ToUpper();

                int hexAsInt = 0;
                int currentChar;
                for (int position = 0; position < hexValue.Length; position++)
                {
                    if (hexValue.Substring(position,1) == "A")
                    { currentChar = 10; }
                    else if(hexValue.Substring(position,1) == "B") 
                    { currentChar = 11; }
                    else if(hexValue.Substring(position,1) == "C") 
                    { currentChar = 12; }
                    else if(hexValue.Substring(position,1) == "D") 
                    { currentChar = 13; }
                    else if(hexValue.Substring(position,1) == "E") 
                    { currentChar = 14; }
                    else if(hexValue.Substring(position,1) == "F") 
                    { currentChar = 15; }
                    else 
                    { currentChar = int.Parse(hexValue.Substring(position, 1));}
                    hexAsInt = hexAsInt * 16 + currentChar;
                }
                return hexAsInt;
            }
            catch { return 0; }
        }

        /// <summary>
        /// This overload always writes the timestamp header into a new or empty file.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal static String WriteToLogFile(ref FileStream sw, ref String previousFilePath, string path, string extension, DateTime timeStamp, byte[] bytesToWrite)
        {
            return WriteToLogFile(ref sw, ref previousFilePath, path, extension, timeStamp, bytesToWrite, true);
        }

        /// <summary>
        /// Appends bytesToWrite to the hourly log file for timeStamp, keeping the open stream in sw
        /// and its path in previousFilePath between calls, so the caller owns one stream and reuses
        /// it. Returns an empty string on success or an error message on failure; on a failure sw
        /// is closed and set to null so the next call reopens the file.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal static String WriteToLogFile(ref FileStream sw, ref String previousFilePath, string path, string extension, DateTime timeStamp, byte[] bytesToWrite, bool includeTimeInHeader)
        {
            // The name is path, then GW3_, a four-digit year, two-digit month and day, an
            // underscore, a two-digit hour and the extension, so all data stamped within one clock
            // hour goes into one file; hour 7 becomes "07".
            String filename = path + "\\GW3_" + timeStamp.Year.ToString("d4") + timeStamp.Month.ToString("d2") + timeStamp.Day.ToString("d2") + "_" +
                 timeStamp.Hour.ToString("d2") + "." + extension;

            try
            {
                // Reopens only when the hour's file name has changed or no stream is open;
                // otherwise the existing stream keeps appending.
                if (filename != previousFilePath || sw == null)
                {
                    try
                    {
                        if (sw != null)
                        {
                            sw.Close();
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                    try
                    {
                        if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
                        Boolean newFile = !File.Exists(filename);
                        // OpenOrCreate plus the seek to the end appends to an existing file rather
                        // than truncating it.
                        sw = new System.IO.FileStream(filename, FileMode.OpenOrCreate);
                        sw.Seek(0, SeekOrigin.End); //move write pointer to end
                        // A file that existed but is empty is treated as new, so it still gets the
                        // header.
                        newFile = newFile || sw.Length == 0;
                        if (newFile)
                        {
                            if (includeTimeInHeader)
                            {
                                // The header is the timestamp as an OLE Automation date, written
                                // as the 8 bytes of a double in the machine's byte order, ahead of
                                // any data.
                                byte[] timeBytes = BitConverter.GetBytes(timeStamp.ToOADate());
                                sw.Write(timeBytes, 0, timeBytes.Length);
                                sw.Flush();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            if (sw != null)
                            {
                                sw.Close();
                            }
                        }
                        catch
                        {
                            // ignore
                        }
                        // sw is left null so the next call takes the reopen path again.
                        sw = null;
                        return e.Message;
                    }
                }

            }
            catch (Exception e2)
            {
                try
                {
                    sw.Close();
                }
                catch
                {
                    // ignore
                }
                sw = null;
                // A message reporting a thread abort is turned into an empty result, so callers
                // see no error for it.
                if (e2.Message.IndexOf("Thread was being aborted.") == -1)
                {
                    return e2.Message;
                }
                else
                {
                    return "";
                }
            }
            try
            {
                sw.Write(bytesToWrite, 0, bytesToWrite.Length);
                sw.Flush();
                // previousFilePath is updated only after a successful write, so a failed write
                // forces a reopen on the next call.
                previousFilePath = filename;
                return "";
            }
            catch (Exception e3)
            {
                try
                {
                    sw.Close();
                }
                catch
                {
                    // ignore
                }
                sw = null;
                if (e3.Message.IndexOf("Thread was being aborted.") == -1)
                {
                    return e3.Message;
                }
                else { return ""; }
            }

        }

        [ExcludeFromCodeCoverage]
        public static void ShowPacketDetails(GenWatchPacketClasses.IGenWatch3DataPacket rpacket)
        {
            // Shows a modal detail dialog built over a model of the packet and disposes it once
            // the dialog closes.
            SylaRen.Forms.PacketInfoModel model = new SylaRen.Forms.PacketInfoModel(rpacket);
            using (SylaRen.Forms.PacketInfoView piv = new SylaRen.Forms.PacketInfoView(model))
            {
                piv.ShowDialog();
            }
        }
    }
}
