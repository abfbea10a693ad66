/*
 * Holds compile-time constants for assembly attributes and version strings. Because C# copies
 * const values into each caller at compile time, an edit here reaches an assembly only when that
 * assembly is rebuilt.
 */
namespace DrasaRex
{
    //NOTE TO DEVELOPERS  :-)
    //To change the version of all assemblies, just edit constants below
    public static class GenGet
    {
        public const string Configuration = "";
        public const string Company = "Contoso Systems Corp.";
        /// <summary>
        /// Parts are joined with CRLF, so the text shows as four lines.
        /// </summary>
        public const string CopyRight = "Copyright © 1997-2015 Contoso Systems Corp.\r\n" +
            "This product uses Motorola licensed technology.\r\n" +
            "Warning:  This program is protected by copyright law.  Unauthorized\r\n" +
            "usage and reproduction is prohibited.  Violators will be prosecuted.";
        public const string Trademark = "";
        public const string Culture = "";

        /// <summary>
        /// All three version strings are kept identical, so change them together.
        /// </summary>
        public const string AssemblyVersion = "2.11.17.2";
        public const string AssemblyFileVersion = "2.11.17.2";
        public const string AsemblyInformationalVersion = "2.11.17.2";

        public const string NeutralLanguage = "en-US";
        public const bool ComVisible = false;
    }
}
