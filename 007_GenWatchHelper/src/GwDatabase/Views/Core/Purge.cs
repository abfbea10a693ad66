using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Core
{
    public class Purge
    {
        /// <summary>
        /// Gets the row count by table.
        /// RowCountByTableName
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        public static string RowCountByTableName(string tableName)
        {
            string commandText = "SELECT COUNT(*) FROM {0}";

            ParamStatement ps = new ParamStatement() { CommandText = commandText };
            ps.Params.Add(new DbParam("@tableName", tableName, SqlDbType.VarChar, 4096, DbParam.StringOptions.NoQuotes));

            return ps.ToString();
        }

        /// <summary>
        /// Finds the purge table information by module name.
        /// The name without White Spaces.
        /// e.g. GenSpout, Halcyon, etc.
        /// </summary>
        /// <param name="moduleName">Name of the module.</param>
        /// <returns></returns>
        internal static string ByModuleName(string moduleName)
        {
            string commandText =
                @"SELECT 
                                p.ID
                                , p.GWModuleID
                                , p.TableName
                                , p.DataAgeDays
                                , p.MaxRows
                                , p.ByAge
                                , p.ByRows
                            FROM 
                                [Core.Purge] p 
                                join [Core.ModulesTypes] mt on 
                                    mt.ID = p.GWModuleID 
                            WHERE 
                                mt.ModuleName = {0}";

            ParamStatement ps = new ParamStatement() { CommandText = commandText };
            ps.Params.Add(new DbParam("@moduleName", moduleName, SqlDbType.VarChar, 50));

            return ps.ToString();
        }
    }
}
