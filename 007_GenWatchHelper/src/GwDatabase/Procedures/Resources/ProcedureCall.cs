using System.Text;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    /// <summary>
    /// Builds "EXEC dbo.[procedure] @a = {0}, @b = {1} ..." with the parameters' values embedded,
    /// as the resource procedures of this folder are called.
    /// </summary>
    internal static class ProcedureCall
    {
        internal static string Exec(string procedure, params DbParam[] parameters)
        {
            ParamStatement ps = new ParamStatement();
            StringBuilder sql = new StringBuilder("EXEC dbo.[" + procedure + "]");
            for (int i = 0; i < parameters.Length; i++)
            {
                sql.Append(i == 0 ? " " : ", ").Append(parameters[i].Name).Append(" = {").Append(i).Append('}');
                ps.Params.Add(parameters[i]);
            }
            ps.CommandText = sql.ToString();
            return ps.ToString();
        }
    }
}
