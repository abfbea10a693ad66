/*
 * One module setting and the settings below it, as kept in the modules' settings tree of the
 * database (Views.Core.ModuleSettings): a module's connection, for example, is a setting named
 * "Connection" whose children hold its address, IDs and options.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace GenWatchHelper.ModuleSettingsHelper
{
    public class Setting
    {
        public int ID;
        public int ModuleId;
        public int Parent;
        public string FieldName = string.Empty;
        public string FieldValue = string.Empty;
        public ArrayList ChildSettings = new ArrayList();

        public Setting(int moduleId, int parent)
        {
            ModuleId = moduleId;
            Parent = parent;
        }

        public Setting(string moduleId, int parent) : this(Convert.ToInt32(moduleId), parent)
        {
        }

        /// <summary>
        /// The first child with this name, or null.
        /// </summary>
        public Setting GetChildSetting(string fieldName)
        {
            foreach (Setting child in ChildSettings)
            {
                if (GWCommon.StringCompare(child.FieldName, fieldName)) { return child; }
            }
            return null;
        }

        /// <summary>
        /// The first child with this name and value, or null.
        /// </summary>
        public Setting GetChildSetting(string fieldName, string fieldValue)
        {
            foreach (Setting child in ChildSettings)
            {
                if (GWCommon.StringCompare(child.FieldName, fieldName) && GWCommon.StringCompare(child.FieldValue, fieldValue)) { return child; }
            }
            return null;
        }

        /// <summary>
        /// The value of the first child with this name, or an empty string.
        /// </summary>
        public string GetChildSettingValue(string fieldName)
        {
            Setting child = GetChildSetting(fieldName);
            return child == null ? string.Empty : child.FieldValue;
        }

        /// <summary>
        /// Sets the value of the child with this name, adding the child when there is none.
        /// </summary>
        public void UpdateChildSetting(string fieldName, string fieldValue)
        {
            Setting child = GetChildSetting(fieldName);
            if (child == null)
            {
                child = new Setting(ModuleId, ID);
                child.FieldName = fieldName;
                ChildSettings.Add(child);
            }
            child.FieldValue = fieldValue;
        }

        /// <summary>
        /// Puts the setting in place of the child with this name, or adds it.
        /// </summary>
        public void UpdateChildSetting(string fieldName, Setting setting)
        {
            setting.FieldName = fieldName;
            Setting child = GetChildSetting(fieldName);
            if (child == null)
            {
                ChildSettings.Add(setting);
            }
            else
            {
                ChildSettings[ChildSettings.IndexOf(child)] = setting;
            }
        }

        /// <summary>
        /// Loads the settings below this one (all levels) from the database, in place of the
        /// children held so far.
        /// </summary>
        public void ReadChildSettings()
        {
            ChildSettings = Read(ModuleId, ID, null, null, true);
        }

        /// <summary>
        /// Finds a module's setting by parent, name and value (id 0: any) and, when readChildren is
        /// set, the settings below it. False when there is none.
        /// </summary>
        public static bool ReadSetting(int id, int moduleId, int parent, string fieldName, string fieldValue, bool readChildren, ref Setting setting)
        {
            foreach (Setting found in Read(moduleId, parent, fieldName, fieldValue, readChildren))
            {
                if (id == 0 || found.ID == id)
                {
                    setting = found;
                    return true;
                }
            }
            return false;
        }

        public static bool ReadSetting(int id, string moduleId, int parent, string fieldName, string fieldValue, bool readChildren, ref Setting setting)
        {
            return ReadSetting(id, Convert.ToInt32(moduleId), parent, fieldName, fieldValue, readChildren, ref setting);
        }

        /// <summary>
        /// Stores the setting (a new one is added, a stored one gets its value) and then its
        /// children, as the given Windows principal.
        /// </summary>
        public void WriteSettings(string windowsPrincipal)
        {
            if (ID == 0)
            {
                Database.ExecuteNonQueryAs(GwDatabase.Procedures.Core.ModuleSettings.Insert(ModuleId, Parent, FieldName, FieldValue), windowsPrincipal);
                ArrayList stored = Read(ModuleId, Parent, FieldName, FieldValue, false);
                if (stored.Count > 0) { ID = ((Setting)stored[stored.Count - 1]).ID; }
            }
            else
            {
                Database.ExecuteNonQueryAs(GwDatabase.Procedures.Core.ModuleSettings.UpdateFieldValueById(ID, FieldValue), windowsPrincipal);
            }
            foreach (Setting child in ChildSettings)
            {
                child.ModuleId = ModuleId;
                child.Parent = ID;
                child.WriteSettings(windowsPrincipal);
            }
        }

        private static ArrayList Read(int moduleId, int parent, string fieldName, string fieldValue, bool readChildren)
        {
            ArrayList settings = new ArrayList();
            using (SqlDataReader reader = Database.ExecuteReader(GwDatabase.Views.Core.ModuleSettings.ByModuleIdAndParentAndFieldName(moduleId, parent, fieldName, fieldValue)))
            {
                while (reader != null && reader.Read())
                {
                    Setting setting = new Setting(Convert.ToInt32(reader["ModuleID"]), Convert.ToInt32(reader["Parent"]));
                    setting.ID = Convert.ToInt32(reader["ID"]);
                    setting.FieldName = Convert.ToString(reader["FieldName"]);
                    setting.FieldValue = Convert.ToString(reader["FieldValue"]);
                    settings.Add(setting);
                }
            }
            if (readChildren)
            {
                foreach (Setting setting in settings)
                {
                    setting.ReadChildSettings();
                }
            }
            return settings;
        }
    }
}
