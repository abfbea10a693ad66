/*
 * Lets a user edit the CMAF users of a title in a grid. Assigning Settings fills one row per user
 * from its "CMAF" entry. OK rebuilds that entry wholesale from the rows, so a deleted row drops
 * its user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRex.Module;
using DrasaRex.Windows.Forms;

namespace DrasaRex.CMAF
{
    /// <summary>
    /// Edits the CMAF users kept under "CMAF" in Settings: one row per user (Windows group or "*"),
    /// whether it is persistent, and its filter. OK writes the rows back under "CMAF".
    /// </summary>
    public class CMAFSettingsDialog : Form
    {
        private Settings fSettings;
        private DataGridView fGrid = new DataGridView();

        public CMAFSettingsDialog()
        {
            Text = "CMAF Settings";
            Width = 500;
            Height = 300;

            fGrid.Dock = DockStyle.Fill;
            fGrid.Columns.Add("Name", "User");
            DataGridViewCheckBoxColumn persistant = new DataGridViewCheckBoxColumn();
            persistant.Name = "Persistant";
            persistant.HeaderText = "Persistant";
            fGrid.Columns.Add(persistant);
            fGrid.Columns.Add("Filter", "Filter");
            // Column 2, Filter, takes the width left over by the other two columns.
            fGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            Controls.Add(fGrid);
            DialogButtons.AddOkCancel(this, ok_Click);
        }

        public Settings Settings
        {
            get { return fSettings; }
            set
            {
                fSettings = value;
                // Rows are cleared first so that reassigning Settings never mixes two
                // configurations. Without a "CMAF" entry the grid stays empty.
                fGrid.Rows.Clear();
                if (fSettings != null && fSettings.ContainsKey("CMAF"))
                {
                    foreach (CMAFUser user in CMAFUser.Translate((Settings)fSettings["CMAF"]))
                    {
                        fGrid.Rows.Add(user.Name, user.Persistant, user.FilterData);
                    }
                }
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            List<CMAFUser> users = new List<CMAFUser>();
            foreach (DataGridViewRow row in fGrid.Rows)
            {
                // The grid's blank entry row and rows with no user name are skipped.
                if (row.IsNewRow || row.Cells[0].Value == null) continue;
                CMAFUser user = new CMAFUser();
                user.Name = row.Cells[0].Value.ToString();
                // A checkbox that was never touched holds null rather than false, so only a real
                // true marks the user persistent.
                user.Persistant = row.Cells[1].Value is bool && (bool)row.Cells[1].Value;
                // An empty filter cell is stored as an empty string, the same value
                // DefaultCMAFUser uses.
                user.FilterData = row.Cells[2].Value ?? string.Empty;
                users.Add(user);
            }
            fSettings["CMAF"] = CMAFUser.Translate(users.ToArray());
        }
    }
}
