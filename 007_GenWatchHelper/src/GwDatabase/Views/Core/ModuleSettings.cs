using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Core
{
    /// <summary>
    /// Reads the modules' settings: a tree of rows (ID, ModuleID, Parent, FieldName, FieldValue),
    /// where Parent is the ID of the row above (0 at the top).
    /// </summary>
    public class ModuleSettings
    {
        private const string Columns = @"SELECT ms.ID, ms.ModuleID, ms.Parent, ms.FieldName, ms.FieldValue
                FROM [Core.ModuleSettings] ms";

        public static string ByParent(int parent)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = Columns + @"
                WHERE ms.Parent = {0}
                ORDER BY ms.ID";
            ps.Params.Add(new DbParam("@parent", parent, SqlDbType.Int));
            return ps.ToString();
        }

        /// <summary>
        /// A module's settings under a parent, with the given name and value where these are not null.
        /// </summary>
        public static string ByModuleIdAndParentAndFieldName(int moduleId, int parent, string fieldName, string fieldValue)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = Columns + @"
                WHERE ms.ModuleID = {0} AND ms.Parent = {1} AND ({2} IS NULL OR ms.FieldName = {2}) AND ({3} IS NULL OR ms.FieldValue = {3})
                ORDER BY ms.ID";
            ps.Params.Add(new DbParam("@moduleId", moduleId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@parent", parent, SqlDbType.Int));
            ps.Params.Add(new DbParam("@fieldName", fieldName, SqlDbType.VarChar, 200));
            ps.Params.Add(new DbParam("@fieldValue", fieldValue, SqlDbType.VarChar, 4000));
            return ps.ToString();
        }

        /// <summary>
        /// The module's top settings named fieldName that have a child childFieldName = childFieldValue
        /// (for example the enabled connections).
        /// </summary>
        public static string ByModuleIdAndFieldNameAndChildFieldNameAndChildFieldValue(string moduleId, string fieldName, string childFieldName, string childFieldValue)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = Columns + @"
                WHERE ms.ModuleID = {0} AND ms.Parent = 0 AND ms.FieldName = {1}
                    AND EXISTS (SELECT 1 FROM [Core.ModuleSettings] c
                                WHERE c.Parent = ms.ID AND c.FieldName = {2} AND c.FieldValue = {3})
                ORDER BY ms.ID";
            ps.Params.Add(new DbParam("@moduleId", Convert.ToInt32(moduleId), SqlDbType.Int));
            ps.Params.Add(new DbParam("@fieldName", fieldName, SqlDbType.VarChar, 200));
            ps.Params.Add(new DbParam("@childFieldName", childFieldName, SqlDbType.VarChar, 200));
            ps.Params.Add(new DbParam("@childFieldValue", childFieldValue, SqlDbType.VarChar, 4000));
            return ps.ToString();
        }

        /// <summary>
        /// One row with the WacnId, SystemId, LicensedSites, Source and RDAC settings of a TRBO connection.
        /// </summary>
        public static string ValidateTrboSystem(int connectionId)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = @"SELECT
                    ISNULL((SELECT TOP 1 FieldValue FROM [Core.ModuleSettings] WHERE Parent = {0} AND FieldName = 'WACNID'), '') AS WacnId
                    , ISNULL((SELECT TOP 1 FieldValue FROM [Core.ModuleSettings] WHERE Parent = {0} AND FieldName = 'SYSTEMID'), '') AS SystemId
                    , ISNULL((SELECT TOP 1 FieldValue FROM [Core.ModuleSettings] WHERE Parent = {0} AND FieldName = 'LicensedSites'), '') AS LicensedSites
                    , ISNULL((SELECT TOP 1 FieldValue FROM [Core.ModuleSettings] WHERE Parent = {0} AND FieldName = 'Source'), '') AS Source
                    , ISNULL((SELECT TOP 1 FieldValue FROM [Core.ModuleSettings] WHERE Parent = {0} AND FieldName = 'RDAC'), '') AS RDAC
                FROM [Core.ModuleSettings]
                WHERE ID = {0}";
            ps.Params.Add(new DbParam("@connectionId", connectionId, SqlDbType.Int));
            return ps.ToString();
        }
    }
}
