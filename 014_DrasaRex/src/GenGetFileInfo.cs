using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ServiceProcess;

namespace DrasaRex
{
    public static class GenGetFileInfo
    {
        public const string Configuration = "";
        public const string Company = "Obdenia VelroTor International Co., Inc.";
        public const string CopyRight = "Copyright © 1997-2014 Obdenia VelroTor Co., Inc.\r\nThis product uses Motorola licensed technology.\r\nWarning:  This program is protected by copyright law.  Unauthorized usage and\r\nreproduction is prohibited.  Violators will be prosecuted.";
        public const string Trademark = "";
        public const string Culture = "";
        public const string NeutralLanguage = "en-US";
        public const bool ComVisible = false;

        /// <summary>
        /// Build and update numbers are strings, so any numeric use must parse them first.
        /// </summary>
        public const string AssemblyVersionBuildNumber = "0";

        public const string AssemblyFileVersionBuildNumber = "3";
        public const string AssemblyFileVersionUpdateNumber = "14";
    }
}
