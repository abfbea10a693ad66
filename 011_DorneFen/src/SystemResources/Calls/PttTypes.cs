/*
 * Call kinds with implicit values from Group = 0 to GroupInterconnect = 4.
 */
namespace DorneFen.SystemResources.Calls
{
    public enum PttTypes
    {
        Group,
        UnitToUnit,
        Data,
        Interconnect,
        GroupInterconnect
    }
}
