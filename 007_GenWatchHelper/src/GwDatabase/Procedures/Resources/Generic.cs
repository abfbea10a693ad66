using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Generic
    {
        /// <summary>One row, RecordCount: the number of rows of a resource table.</summary>
        public static string GetRecordCountByTableName(string tableName)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = "SELECT COUNT(*) AS RecordCount FROM {0}";
            ps.Params.Add(new DbParam("@tableName", tableName, SqlDbType.VarChar, 128, DbParam.StringOptions.Brackets));
            return ps.ToString();
        }
    }
}
