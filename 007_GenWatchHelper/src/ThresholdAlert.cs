/*
 * Holds one threshold alert read from a string row plus its zone and site, and turns it into a
 * two-column list view row tinted by the alert's color.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GenWatchHelper
{
    public class ThresholdAlert
    {
        public string Name;
        public string Color;
        public string Timestamp;
        public string WacnID;
        public string SystemID;
        public string Description;
        public bool Acked;
        public int ZoneID;
        public int SiteID;
        public string Uniq;

        /// <summary>
        /// The row is read by position and needs at least seven entries (timestamp, description,
        /// color, name, WacnID, SystemID, Uniq), or indexing throws; Acked is never set here, so it
        /// starts false.
        /// </summary>
        public ThresholdAlert(string[] row, int zone, int site)
        {
            Timestamp = row[0];
            Description = row[1];
            Color = row[2];
            Name = row[3];
            WacnID = row[4];
            SystemID = row[5];
            Uniq = row[6];
            ZoneID = zone;
            SiteID = site;
        }

        public ListViewItem GetListViewItem()
        {
            ListViewItem lvi = new ListViewItem(new string[] {
                this.Name + " (more...)", 
                this.Timestamp
            }
            );

            // Matching is exact and case-sensitive; "Amber" shows as yellow, and any other value
            // keeps the default background.
            if(this.Color == "Red") {
                lvi.SubItems[0].BackColor = System.Drawing.Color.Red;
            } else if(this.Color == "Amber") {
                lvi.SubItems[0].BackColor = System.Drawing.Color.Yellow;
            } else if(this.Color == "Green") {
                lvi.SubItems[0].BackColor = System.Drawing.Color.Green;
            }

            // Tag links the row back to this alert, so a caller handling a selected row can reach
            // its fields.
            lvi.Tag = this;

            return lvi;
        }
    }
}
