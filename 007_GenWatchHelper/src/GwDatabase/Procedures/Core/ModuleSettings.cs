/*
 * Builds the text of writes on [Core.ModuleSettings], the table that Views.Core.ModuleSettings
 * reads. Each method fills a ParamStatement and returns its ToString. GlobalSettings puts
 * DeleteByModuleIdAndParentAndFieldName before Insert in one batch, so a setting's row is replaced
 * rather than duplicated.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Core
{
    /// <summary>
    /// Writes rows of the modules' settings tree (see Views.Core.ModuleSettings).
    /// </summary>
    public class ModuleSettings
    {
        public static string Insert(int moduleId, int parent, string fieldName, string fieldValue)
        {
            ParamStatement ps = new ParamStatement();
            // The {n} placeholders index Params in the order they are added, so moduleId must be
            // added first and fieldValue last.
            ps.CommandText = @"INSERT INTO [Core.ModuleSettings] (ModuleID, Parent, FieldName, FieldValue)
                VALUES ({0}, {1}, {2}, {3})";
            ps.Params.Add(new DbParam("@moduleId", moduleId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@parent", parent, SqlDbType.Int));
            ps.Params.Add(new DbParam("@fieldName", fieldName, SqlDbType.VarChar, 200));
            ps.Params.Add(new DbParam("@fieldValue", fieldValue, SqlDbType.VarChar, 4000));
            return ps.ToString();
        }

        public static string UpdateFieldValueById(int id, string fieldValue)
        {
            ParamStatement ps = new ParamStatement();
            // {1} comes before {0} in the text but still resolves by add order: id is Params[0]
            // and fieldValue is Params[1].
            ps.CommandText = @"UPDATE [Core.ModuleSettings] SET FieldValue = {1} WHERE ID = {0}";
            ps.Params.Add(new DbParam("@id", id, SqlDbType.Int));
            ps.Params.Add(new DbParam("@fieldValue", fieldValue, SqlDbType.VarChar, 4000));
            return ps.ToString();
        }

        public static string DeleteByModuleIdAndParentAndFieldName(int moduleId, int parent, string fieldName)
        {
            ParamStatement ps = new ParamStatement();
            // Removes every row with this module, parent and name, so duplicates of one setting go
            // together; when no row matches, nothing is deleted.
            ps.CommandText = @"DELETE FROM [Core.ModuleSettings]
                WHERE ModuleID = {0} AND Parent = {1} AND FieldName = {2}";
            ps.Params.Add(new DbParam("@moduleId", moduleId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@parent", parent, SqlDbType.Int));
            ps.Params.Add(new DbParam("@fieldName", fieldName, SqlDbType.VarChar, 200));
            return ps.ToString();
        }
    }
}
