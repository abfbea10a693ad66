using System;
using System.IO;

namespace DrasaRex
{
    public static class AppSetting
    {
        /// <summary>
        /// The folder, shared by all users of the machine, where the modules keep the named data.
        /// </summary>
        public static string GetConfigPath(string name)
        {
            return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Genesis"), "GenGET"), name);
        }
    }
}
