/*
 * The settings that every GenWatch screen shares: how system IDs and coordinates are shown and the
 * unit of measure, plus the SQL text the host chose for loading resources. They are kept in the
 * modules' settings tree (module 0, top level, one row each).
 */
using System;
using System.Data.SqlClient;
using Genesis.Database;

namespace GenWatchHelper
{
    public class GlobalSettings
    {
        private const int GlobalModuleId = 0;

        public SystemIdFormats SystemidFormat = SystemIdFormats.Hexadecimal;
        public CoordinateFormats CoordinateFormat = CoordinateFormats.Degrees;
        public UnitsOfMeasure UnitOfMeasure = UnitsOfMeasure.Imperial;

        /// <summary>
        /// The statement the host uses to load resources (e.g. the brand's talkgroup query).
        /// </summary>
        public string ResourcesSql = string.Empty;

        /// <summary>
        /// Loads the stored values; a value never stored keeps its default.
        /// </summary>
        public void ReadSettings()
        {
            using (SqlDataReader reader = Database.ExecuteReader(GwDatabase.Views.Core.ModuleSettings.ByModuleIdAndParentAndFieldName(GlobalModuleId, 0, null, null)))
            {
                while (reader != null && reader.Read())
                {
                    int value;
                    if (!Int32.TryParse(Convert.ToString(reader["FieldValue"]), out value)) { continue; }
                    string name = Convert.ToString(reader["FieldName"]);
                    if (GWCommon.StringCompare(name, "SystemIdFormat")) { SystemidFormat = (SystemIdFormats)value; }
                    else if (GWCommon.StringCompare(name, "CoordinateFormat")) { CoordinateFormat = (CoordinateFormats)value; }
                    else if (GWCommon.StringCompare(name, "UnitOfMeasure")) { UnitOfMeasure = (UnitsOfMeasure)value; }
                }
            }
        }

        /// <summary>
        /// The statements that store the current values (each replaces the stored row).
        /// </summary>
        public string GetWriteSettingsBatchSql()
        {
            ParamStatementBatch batch = new ParamStatementBatch();
            AddSetting(batch, "SystemIdFormat", (int)SystemidFormat);
            AddSetting(batch, "CoordinateFormat", (int)CoordinateFormat);
            AddSetting(batch, "UnitOfMeasure", (int)UnitOfMeasure);
            return batch.ToString();
        }

        private static void AddSetting(ParamStatementBatch batch, string name, int value)
        {
            batch.AddToBatch(GwDatabase.Procedures.Core.ModuleSettings.DeleteByModuleIdAndParentAndFieldName(GlobalModuleId, 0, name));
            batch.AddToBatch(GwDatabase.Procedures.Core.ModuleSettings.Insert(GlobalModuleId, 0, name, value.ToString()));
        }
    }
}
