/*
 * Writes timestamped log lines, indented by one tab per level, to both the console and a new file.
 * AdjustIndent changes the level that later AddEntry calls use.
 */
using System;
using System.IO;
using System.Text;

namespace Genesis.Utility
{
    public class LogWriter
    {
        #region fields

        public string file;

        public int indentLevel;

        /// <summary>
        /// Buffered writer for the log file; its output is flushed when Close is called.
        /// </summary>
        StreamWriter sw;
        #endregion fields

        #region constructor
        public LogWriter(string filename)
        {
            file = filename;
            String directory = Path.GetDirectoryName(filename);
            string trace = string.Empty;
            FileSystem.CreateDirectory(directory, false, out trace);
            // FileMode.CreateNew throws if the file already exists, so each LogWriter needs a new
            // file name.
            FileStream f = new FileStream(filename, FileMode.CreateNew);
            sw = new StreamWriter(f);
        }
        #endregion constructor
        #region Close
        public void Close()
        {
            if ( sw != null)
            {
                sw.Close();
            }
        }
        #endregion Close
        public void AddEntry(String s)
        {
            AddEntry(s, null);
        }

        public void AddRawText(String s)
        {
            try
            {
                Console.WriteLine(s);
                sw.WriteLine(s);
            }
            catch (Exception ex)
            {
                // Write failures are passed to WinEventLogHelper.AddEventLogException instead of
                // reaching the caller.
                WinEventLogHelper.AddEventLogException(ex);
            }

        }

      

        public void AdjustIndent(int v)
        {
            indentLevel += v;
            // The level never drops below zero: at level 1, AdjustIndent(-3) gives 0.
            if ( indentLevel < 0)
            {
                indentLevel = 0;
            }
        }

        public void AddEntry(String s, Exception e)
        {
            // At indent 2 an entry reads "[14:05:09] " followed by two tabs and the message. Any
            // exception text is appended directly after the message.
            String timeStamp = DateTime.Now.ToString("[HH:mm:ss]");
            StringBuilder fullMsg = new StringBuilder(timeStamp);
            fullMsg.Append(" ");
            for (int i = 0; i < indentLevel; i++)
            {
                fullMsg.Append("\t");
            }
            fullMsg.Append(s);

            if (e != null)
            {
                fullMsg.Append(ExceptionHelper.GetCompleteException(e));
            }
            AddRawText(fullMsg.ToString());
        }
    }
}
