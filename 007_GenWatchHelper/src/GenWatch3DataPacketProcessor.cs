/*
 * Base class for the collector and playback classes: it records which role an instance has and the
 * directory both roles use, so a collector and a player built with the same subPath share block
 * files. Start and Stop do nothing here.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Genesis;
using Genesis.Collections;
using GenWatchPacketClasses;
using System.Text.RegularExpressions;

namespace GenWatchHelper
{
    public class GenWatch3DataPacketProcessor
    {
        public enum Functions
        {
            None = 0,  //0
            Playback,  //1
            Collect,  //2
        }
        public Functions Function;
        protected string Path;
        public GenWatch3DataPacketProcessor(Functions function, string subPath)
        {
            Function = function;
            // The subPath is sanitized before joining; for example, "a:b.." becomes "a_b_".
            Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Genesis\\GenWatch3\\GenWatch3DataPacketCollectorBlocks\\" +
                SanitizeFileName(subPath);
        }
        public virtual void Start()
        {
        }
        public virtual void Stop()
        {
        }
        /// <summary>
        /// Pattern ([invalid]*\.+$)|([invalid]+): trailing dots, together with any invalid
        /// characters before them, become one "_", and every other run of invalid characters
        /// becomes one "_".
        /// </summary>
        protected static string SanitizeFileName(string name)
        {
            string invalidChars = Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()));
            string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);

            return Regex.Replace(name, invalidRegStr, "_");
        }
    }
}
