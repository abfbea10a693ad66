/*
 * String extensions that SylaRen's connections call on settings text.
 */
namespace SylaRen.Helpers.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Hex text as a number, by FitHelper.HexToInt's rules.
        /// </summary>
        internal static int HexToInt(this string hexValue)
        {
            return FitHelper.HexToInt(hexValue);
        }
    }
}

namespace SylaRen
{
    /// <summary>
    /// The string compare the views call as an extension (SylaRenView): GWCommon's rule, which
    /// ignores case.
    /// </summary>
    internal static class StringCompareExtensions
    {
        internal static bool StringCompare(this string string1, string string2)
        {
            return GenWatchHelper.GWCommon.StringCompare(string1, string2);
        }
    }
}

namespace SylaRen
{
    /// <summary>
    /// An enum's display text as the views call it (SylaRenView): GWEnumerations' Description rule.
    /// </summary>
    internal static class EnumExtensions
    {
        internal static string StringValueOf(this System.Enum value)
        {
            return GenWatchHelper.GWEnumerations.StringValueOf(value);
        }
    }
}
