/*
 * Defines the raw-data archive choices as an enum whose members carry display descriptions, and
 * converts each choice to a retention period in days.
 */
using System.ComponentModel;

namespace GenEnumerationLib
{
    public static class RawDataArchiveOptions
    {
        public enum Options
        {
            /// <summary>
            /// As value 0 this is the first member returned by Enum.GetValues, so an unmatched
            /// description in getOptionFromDescription falls back to it.
            /// </summary>
            [Description("Do Not Archive")] DoNotArchive,
            [Description("Archive for 1 Week")]ArchiveForOneWeek,
            [Description("Archive for 2 Weeks")]ArchiveForTwoWeeks,
            [Description("Archive for 5 Weeks")]ArchiveForFiveWeeks
        }

        public static int GetArchiveDaysFromRawDataArchiveOptions(Options option)
        {
            switch (option)
            {
                case Options.ArchiveForOneWeek:
                    return 7;
                case Options.ArchiveForTwoWeeks:
                    return 14;
                case Options.ArchiveForFiveWeeks:
                    return 35;
                // DoNotArchive and any undefined cast value, such as (Options)9, give 0 days.
                default:
                    return 0;
            }
        }

    }
}
