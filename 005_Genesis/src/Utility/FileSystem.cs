/*
 * Wraps common file and directory operations, each of which reports what it did as text through an
 * out trace parameter, alongside a success flag or result. The higher-level operations build on
 * the lower ones. Writing and copying create the target directory through CreateDirectory,
 * CopyFiles repeats CopyFile, DeleteDirectoryContent repeats DeleteFile, and
 * CopyWhenSourceIsPresent polls with WaitForFile before copying. The failures the code checks for
 * come back as false with a reason in the trace, and errors from the underlying System.IO calls
 * are thrown.
 */
#region using directives

using System;
using System.Text;
using System.IO;
using System.Collections.Generic;

#endregion using directives

namespace Genesis.Utility
{
    public class FileSystem
    {

        #region WriteFile
        public static bool WriteFile(string filepath, string filecontent, out string trace)
        {
            StringBuilder tracetxt = new StringBuilder();
            tracetxt.AppendLine("Writing file: " + filepath);

            // A bare file name gives an empty directory, so no directory is created and the path
            // resolves against the current directory. CreateDirectory is called with
            // AbortOnExistence false, so this call returns true or throws.
            String directory = Path.GetDirectoryName(filepath);
            string trce = string.Empty;
            if (!string.IsNullOrEmpty(directory) && !FileSystem.CreateDirectory(directory, false, out trce))
            {
                tracetxt.AppendLine(trce);
                tracetxt.AppendLine("Could not create directory: " + directory);
                trace = tracetxt.ToString();
                return false;
            }
            tracetxt.AppendLine(trce);
            // FileMode.Create truncates an existing file, so the new content replaces the old.
            FileStream file = new FileStream(filepath, FileMode.Create);
            StreamWriter writer = new StreamWriter(file);
            try
            {
                // The whole content is copied into the trace, so the trace grows with the size of
                // the file.
                tracetxt.AppendLine("Writing content: " + filecontent);
                writer.Write(filecontent);
            }
            finally
            {
                // Closing the writer flushes its buffer and also closes the underlying FileStream.
                writer.Close();
            }
            trace = tracetxt.ToString();
            return true;
        }
        #endregion WriteFile

        #region ReadFile
        public static string ReadFile(string filepath, out string trace)
        {
            StringBuilder tracetxt = new StringBuilder();
            String contents = String.Empty;
            tracetxt.AppendLine("Reading content from file: " + filepath);
            // FileMode.Open throws if the file does not exist. The trace records only the path,
            // not the content.
            FileStream file = new FileStream(filepath, FileMode.Open);
            StreamReader reader = new StreamReader(file);
            try
            {
                contents = reader.ReadToEnd();
            }
            finally
            {
                reader.Close();
            }
            trace = tracetxt.ToString();
            return contents;
        }
        #endregion ReadFile

        #region CopyFiles
        public static bool CopyFiles(SortedList<string, string> files, out string trace)
        {
            return CopyFiles(files, false, out trace);
        }
        /// <summary>
        /// Each key is a source path and its value is the target path; SortedList walks them in key
        /// order.
        /// </summary>
        public static bool CopyFiles(SortedList<string, string> files, bool overwrite, out string trace)
        {
            bool success = true;
            trace = string.Empty;
            StringBuilder tracetxt = new StringBuilder();
            for (int i = 0; i < files.Count; i++)
            {
                trace = string.Empty;
                // The call comes before "&& success" so that every file is still attempted after a
                // failure; with the operands swapped, the first false would skip the rest. An
                // exception from File.Copy still ends the loop.
                success = FileSystem.CopyFile(files.Keys[i], files.Values[i], overwrite, out trace) && success;
                tracetxt.AppendLine(trace);
            }
            trace = tracetxt.ToString();
            return success;
        }


        public static bool CopyFile(string source, string target, out string trace)
        {
            return CopyFile(source, target, false, out trace);
        }
        /// <summary>
        /// Returns false only when the source is missing. Any other problem, such as an existing
        /// target with overwrite off, surfaces as an exception from File.Copy.
        /// </summary>
        public static bool CopyFile(string source, string target, bool overwrite, out string trace)
        {
            trace = string.Empty;
            StringBuilder tracetxt = new StringBuilder();
            tracetxt.AppendLine("Copying file (CWD=" + Environment.CurrentDirectory + ")" + source + " to " + target + ". Overwrite=" + (overwrite ? "yes" : "no"));
            if (File.Exists(source) == false)
            {
                tracetxt.AppendLine("Source file does not exist to be copied: " + source);
                trace = tracetxt.ToString();
                return false;
            }
            String directory = Path.GetDirectoryName(target);
            string trce = string.Empty;
            // The directory result is not checked. CreateDirectory's trace already ends with a
            // line break, which is why Append is used rather than AppendLine.
            if (!string.IsNullOrEmpty(directory))
                FileSystem.CreateDirectory(directory, false, out trce);
            tracetxt.Append(trce);
            tracetxt.AppendLine("Copying source file to target");
            File.Copy(source, target, overwrite);
            tracetxt.AppendLine("Successfully copied source file to target");
            trace = tracetxt.ToString();
            return true;
        }
        #endregion CopyFiles

        #region  create directory
        /// <summary>
        /// With AbortOnExistence true, an existing directory yields false; otherwise an existing
        /// directory counts as success. Directory.CreateDirectory also creates any missing parent
        /// directories.
        /// </summary>
        public static bool CreateDirectory(string dirPath, bool AbortOnExistence, out string trace)
        {
            StringBuilder tracetxt = new StringBuilder();
            if (Directory.Exists(dirPath))
            {
                if (AbortOnExistence)
                {
                    tracetxt.AppendLine("Create Directory Aborting. Directory \"" + dirPath + "\" already exists.");
                    trace = tracetxt.ToString();
                    return false;
                }
                else
                {
                    tracetxt.AppendLine("Directory \"" + dirPath + "\" already exists. Continuing...");
                }
            }
            else
            {
                tracetxt.AppendLine("Creating " + dirPath);
                Directory.CreateDirectory(dirPath);
                tracetxt.AppendLine("Successfully created " + dirPath);
            }
            trace = tracetxt.ToString();
            return true;
        }
        #endregion

        #region delete file or directory
        public static bool DeleteFile(string filepath, out string trace)
        {
            trace = string.Empty;
            // File.Delete does not throw for a missing file, so a path that is already gone
            // returns true. The existence check afterward is what detects a file that survived.
            // The trace stays empty on success.
            File.Delete(filepath);
            if (File.Exists(filepath))
            {
                trace = "Failed to delete " + filepath;
                return false;
            }
            return true;
        }

        public static bool DeleteDirectoryContent(string directoryPath, out string trace)
        {
            trace = string.Empty;
            StringBuilder tracetxt = new StringBuilder();
            // Only files directly in the folder are deleted; subdirectories and their contents
            // remain. Each successful deletion adds a blank line to the trace, because DeleteFile
            // leaves its trace empty.
            string[] fileArray = Directory.GetFiles(directoryPath);
            bool success = true;
            string filedeletetrace = string.Empty;
            foreach (string file in fileArray)
            {
                filedeletetrace = string.Empty;
                success = FileSystem.DeleteFile(file, out filedeletetrace) && success;
                tracetxt.AppendLine(filedeletetrace);
            }
            if (success)
            {
                tracetxt.AppendLine("All content removed from " + directoryPath);
            }
            else
            {
                tracetxt.AppendLine("All content NOT removed from " + directoryPath);
            }
            trace = tracetxt.ToString();
            return success;
        }
        #endregion


        #region CopyWhenPresent
        public static bool CopyWhenSourceIsPresent(string source, string target, int secondsToWait, out string trace)
        {
            trace = string.Empty;
            StringBuilder toReturn = new StringBuilder();
            // The copy is made without overwriting, so an existing target makes File.Copy throw.
            if (WaitForFile(source, secondsToWait, out trace))
            {
                string copytrace = string.Empty;
                if (FileSystem.CopyFile(source, target, out copytrace) == false)
                {
                    toReturn.AppendLine(copytrace);
                    trace = toReturn.ToString();
                    return false;
                }
                toReturn.AppendLine(copytrace);
                trace = toReturn.ToString();
                return true;
            }
            toReturn.AppendLine(trace);
            trace = toReturn.ToString();
            return false;
        }
        #endregion CopyWhenPresent

        #region wait for
        public static bool WaitForFile(string source, int secondsToWait, out string trace)
        {
            trace = string.Empty;
            StringBuilder tracetxt = new StringBuilder();
            tracetxt.AppendLine("Waiting " + secondsToWait + " seconds for " + source + ".");
            bool keepWaiting = true;
            bool filePresent = false;
            int n = 0;
            while (keepWaiting)
            {
                // The first check happens after a one-second sleep, even if the file already
                // exists. With secondsToWait 3 and no file, checks run at n = 1, 2, 3 and 4, and
                // the loop stops at n = 4 after about four seconds. A value of 0 or less still
                // gives one check.
                System.Threading.Thread.Sleep(1000);
                n++;
                if (File.Exists(source))
                {
                    tracetxt.AppendLine("File " + source + " existed after waiting " + n + " seconds.");
                    filePresent = true;
                    keepWaiting = false;
                }
                else if (n > secondsToWait)
                {
                    keepWaiting = false;
                    tracetxt.AppendLine("File did not exists after waiting " + n + " seconds.");
                }
            }
            trace = tracetxt.ToString();
            return filePresent;
        }
        #endregion wait for


        #region HideFile
        public static bool HideFile(string file, out string trace)
        {
            trace = string.Empty;
            StringBuilder tracetxt = new StringBuilder();
            bool success = true;
            tracetxt.AppendLine("Hiding file " + file);
            if (!File.Exists(file))
            {
                success = false;
                tracetxt.AppendLine("File does not exist: " + file);
            }
            else
            {
                // OR-ing in Hidden keeps every attribute the file already had.
                File.SetAttributes(file, File.GetAttributes(file) | FileAttributes.Hidden);
                success = true;
            }
            trace = tracetxt.ToString();
            return success;
        }



        #endregion HideFile

    }


}
