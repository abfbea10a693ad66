/*
 * Connection states a module reports to the alert module ("GW_Alert", trigger field
 * "Connection State"): written from its caller (016 GenWatchMod). The alert module
 * is not in the code, so the numbers it expects are not known; these are kept apart from
 * GWEnumerations.ConnectionStates, which travels in the same field.
 */
namespace GenWatchHelper
{
    public static class GenAlert
    {
        public enum ConnectionStates
        {
            Disabled = 100,
            Active = 101,
            Inactive = 102,
            Stopped = 103
        }
    }
}
