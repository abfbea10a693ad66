using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.GenGet
{
    /// <summary>
    /// The SNMP agents of a GenGET database (Address, Name), filtered by the start of address and name.
    /// </summary>
    public class Agents
    {
        public static string ByAddressAndName(string address, string name)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = "SELECT a.Address, a.Name FROM SnmpAgents a WHERE 1 = 1"
                + CommonParams.Like(ps, "a.Address", address)
                + CommonParams.Like(ps, "a.Name", name)
                + " ORDER BY a.Address";
            return ps.ToString();
        }
    }
}
