using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>
    /// Builds a SELECT whose {0}, {1} ... placeholders take the given parameters' values, embedded,
    /// as the resource views of this folder are read.
    /// </summary>
    internal static class ViewQuery
    {
        internal static string Select(string sql, params DbParam[] parameters)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            foreach (DbParam parameter in parameters)
                ps.Params.Add(parameter);
            return ps.ToString();
        }
    }
}
