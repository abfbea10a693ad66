/*
 * Forwards entry reads to RegistryHelper.ReadEntry. The overload taking trimValue always uses the
 * application name "GenWatch3", and the other overload passes the caller's application name
 * through.
 */
using System.Windows.Forms;
using Genesis;
namespace GenWatchHelper
{
    public static class Registry
    {
        public static bool ReadEntry(bool trimValue, string ElementName, ref string ElementValue)
        {
            return RegistryHelper.ReadEntry(trimValue, "GenWatch3", ElementName, ref ElementValue);
        }

        public static bool ReadEntry(string AppName, string ElementName, ref string ElementValue)
        {
            return RegistryHelper.ReadEntry(AppName, ElementName, ref ElementValue);
        }
    }
}
