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
