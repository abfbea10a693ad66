/*
 * Lists each key of a Settings with its value as text in a two-column grid and lets only values of
 * simple types be edited. On OK each editable cell is converted back to the type of the value it
 * replaced and stored under its key. The grid is added before the OK and Cancel bar, so the filled
 * grid takes the space above the bar.
 */
using System;
using System.Windows.Forms;
using DrasaRex.Module;

namespace DrasaRex.Windows.Forms
{
    /// <summary>
    /// Edits the values of a Settings: text, numbers and yes/no values can be changed, the others
    /// are shown only. OK writes the changed values back into the Settings.
    /// </summary>
    public class EditSetting : Form
    {
        private Settings fSettings;
        private DataGridView fGrid = new DataGridView();

        public EditSetting(Settings settings)
        {
            fSettings = settings;
            Text = "Settings of " + settings.Module;
            Width = 500;
            Height = 400;

            fGrid.Dock = DockStyle.Fill;
            fGrid.AllowUserToAddRows = false;
            fGrid.AllowUserToDeleteRows = false;
            fGrid.Columns.Add("Key", "Setting");
            fGrid.Columns.Add("Value", "Value");
            fGrid.Columns[0].ReadOnly = true;
            fGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (string key in settings.Keys)
            {
                object value = settings[key];
                int row = fGrid.Rows.Add(key, value == null ? string.Empty : value.ToString());
                // Only a string, a bool or a primitive value (int, double, char and the like) can
                // be edited; null, decimal, DateTime or a nested Settings stays read-only.
                fGrid.Rows[row].Cells[1].ReadOnly = !(value is string || value is bool || (value != null && value.GetType().IsPrimitive));
            }

            Controls.Add(fGrid);
            DialogButtons.AddOkCancel(this, ok_Click);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in fGrid.Rows)
            {
                if (row.Cells[1].ReadOnly) continue;
                string key = (string)row.Cells[0].Value;
                object old = fSettings[key];
                // Editable rows never hold null, because null values are read-only, so old always
                // has a type. Text "42" over an int becomes 42, and "True" over a bool becomes
                // true; text that cannot be converted throws here.
                fSettings[key] = Convert.ChangeType(row.Cells[1].Value as string ?? string.Empty, old.GetType());
            }
        }
    }
}
