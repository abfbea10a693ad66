/*
 * Small shared helpers of the GenWatch modules: string and hex conversions, field lookups in the
 * decoders' name/value collections, folders, threads, files and links.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace GenWatchHelper
{
    public static partial class GWCommon
    {
        public enum LogDataFormats
        {
            Ascii,
            Hex
        }

        /// <summary>
        /// Case-insensitive equality of two strings.
        /// </summary>
        public static Boolean StringCompare(String string1, String string2)
        {
            return String.Compare(string1, string2, true, CultureInfo.CurrentCulture) == 0;
        }

        /// <summary>
        /// A system ID is kept in hex; the numeric format shows its decimal value.
        /// </summary>
        public static string GetFormattedSystemId(string systemId, SystemIdFormats format)
        {
            if (format == SystemIdFormats.Numeric)
            {
                return HexToInt(systemId).ToString();
            }
            return systemId;
        }

        /// <summary>
        /// Tells a worker thread to stop (alive = false) and waits until it has ended.
        /// </summary>
        public static void AbortThread(Thread thread, ref bool alive)
        {
            alive = false;
            try
            {
                if (thread != null)
                {
                    while (thread.IsAlive)
                    {
                        Thread.Sleep(10);
                    }
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// True for the site ID that a dispatch console's calls carry (0, as for Gold Elite consoles).
        /// </summary>
        public static bool isConsole(int siteId)
        {
            return siteId == 0;
        }

        public static string IntToHex(int value)
        {
            return value.ToString("X");
        }

        public static int HexToInt(string hexValue)
        {
            int value;
            return Int32.TryParse(hexValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static bool HexToLong(string hexValue, ref long value)
        {
            return Int64.TryParse(hexValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
        }

        public static string GetArrayValue(String fieldName, NameValueCollection array)
        {
            return GetArrayValue(fieldName, array, "0");
        }

        public static string GetArrayValue(String fieldName, NameValueCollection array, String defaultValue)
        {
            if (array == null || array.GetValues(fieldName) == null) { return defaultValue; }
            return array.GetValues(fieldName)[0];
        }

        public static string GetArrayString(String fieldName, NameValueCollection array)
        {
            if (array == null || array.GetValues(fieldName) == null) { return ""; }
            return array[fieldName];
        }

        public static string GetArrayString(NameValueCollection array, String fieldName)
        {
            return GetArrayString(fieldName, array);
        }

        public static bool GetArrayBool(String fieldName, NameValueCollection array)
        {
            if (array == null || array.GetValues(fieldName) == null) { return false; }
            return array[fieldName] != "0" && !StringCompare(array[fieldName], "FALSE");
        }

        public static int GetArrayInt(String fieldName, NameValueCollection array)
        {
            string value = GetArrayValue(fieldName, array, "0");
            int intValue;
            if (Int32.TryParse(value, out intValue)) { return intValue; }
            uint uintValue;
            return UInt32.TryParse(value, out uintValue) ? (int)uintValue : 0;
        }

        public static int GetArrayInt(NameValueCollection array, String fieldName)
        {
            return GetArrayInt(fieldName, array);
        }

        public static uint GetArrayUInt(String fieldName, NameValueCollection array)
        {
            uint value;
            return UInt32.TryParse(GetArrayValue(fieldName, array, "0"), out value) ? value : 0;
        }

        public static uint GetArrayUInt(NameValueCollection array, String fieldName)
        {
            return GetArrayUInt(fieldName, array);
        }

        public static String GetApplicationDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// The folder shared by all GenWatch modules for their data (error file, recordings, logs).
        /// </summary>
        public static String GetDataDirectory()
        {
            String dataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\GenWatch3";
            if (!Directory.Exists(dataDir)) { Directory.CreateDirectory(dataDir); }
            return dataDir;
        }

        public static String GetUserDocumentsDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Genesis\\GenWatch3";
        }

        public static void AddText(FileStream fs, string value)
        {
            byte[] info = new UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }

        public static void OpenLink(string url)
        {
            Process.Start(url);
        }

        /// <summary>
        /// True when the code runs in a service (no interactive user).
        /// </summary>
        public static bool IsServiceScope()
        {
            return !Environment.UserInteractive;
        }

        /// <summary>
        /// Stores whether the module runs as a client of another host (the module's top setting "IsClient").
        /// </summary>
        public static void SetModuleIsClientProperty(int moduleId, bool isClient)
        {
            Genesis.Database.ParamStatementBatch batch = new Genesis.Database.ParamStatementBatch();
            batch.AddToBatch(GwDatabase.Procedures.Core.ModuleSettings.DeleteByModuleIdAndParentAndFieldName(moduleId, 0, "IsClient"));
            batch.AddToBatch(GwDatabase.Procedures.Core.ModuleSettings.Insert(moduleId, 0, "IsClient", isClient ? "1" : "0"));
            Database.ExecuteNonQuery(batch.ToString());
        }

        public static EventLog CreateEventLog(string source, string logName)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, logName);
                }
            }
            catch (Exception)
            {
                // without the right to create a source the log is still written to under the given source
            }
            EventLog log = new EventLog(logName);
            log.Source = source;
            return log;
        }

        /// <summary>
        /// Shows the value of an up-down box again in its own format (after the value was set in code).
        /// </summary>
        public static void formatNumericUpDownValue(NumericUpDown nud)
        {
            nud.Text = nud.Value.ToString((nud.Hexadecimal ? "X" : "N" + nud.DecimalPlaces.ToString()), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Appends raw data, after a header, to the module's log of the day in the data folder, and
        /// removes that module's logs older than daysToKeep days.
        /// </summary>
        public static void WriteDataToLogFile(string moduleName, byte[] data, string header, int daysToKeep, LogDataFormats format)
        {
            string path = GetDataDirectory() + "\\Logs\\" + moduleName;
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
            string text = header + (format == LogDataFormats.Hex ? BitConverter.ToString(data).Replace("-", " ") : Encoding.ASCII.GetString(data)) + Environment.NewLine;
            File.AppendAllText(path + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log", text);
            foreach (string file in Directory.GetFiles(path, "*.log"))
            {
                if (File.GetLastWriteTime(file) < DateTime.Now.AddDays(-daysToKeep)) { File.Delete(file); }
            }
        }
    }
}
