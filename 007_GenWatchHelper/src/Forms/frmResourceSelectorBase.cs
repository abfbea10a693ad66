/*
 * The base of the resource pickers (agency, site, subsite, talkgroup, unit ID, SNMP agent): filter
 * panel on top with Refresh, the list in the middle, entries/selected counts, Select All,
 * Unselect All, OK and Cancel below. The picker fills its list (LoadResourceList, when shown and
 * on Refresh) and counts its checked items; the base keeps the count between MinSelection and
 * MaxSelection and, on OK, hands the checked items to the caller in SelectedResources.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GenWatchHelper.Forms
{
    /// <summary>
    /// The count and item hooks default to 0, an empty list and no-ops. With only those, OK can
    /// accept nothing but an empty selection, and only while MinSelection is at most 0 and
    /// MaxSelection at least 0.
    /// </summary>
    public class frmResourceSelectorBase : frmDialogMain
    {
        protected Panel pnlTop;
        protected Panel pnlGrid;
        protected Panel pnlBottom;
        protected Label lblSelected;
        protected Label lblEntries;
        protected Button btnOK;
        protected Button btnCancel;
        protected Button btnRefresh;
        protected Button btnSelectAll;
        protected Button btnUnselectAll;

        /// <summary>
        /// This is never null after the constructor, because a null argument is replaced by a new
        /// GlobalSettings.
        /// </summary>
        protected GlobalSettings globalSettings;

        /// <summary>
        /// The most and the fewest items the user may choose (a minimum below 1 means none is needed).
        /// </summary>
        public int MaxSelection;
        public int MinSelection;

        /// <summary>
        /// The items chosen (the list items' Tag objects), set when the user presses OK.
        /// </summary>
        public ArrayList SelectedResources = new ArrayList();

        public frmResourceSelectorBase(int maxSelection, int minSelection, GlobalSettings globals)
        {
            // Both limits are set before InitializeSelectorComponents runs, because it writes
            // MaxSelection into the Selected label.
            this.MaxSelection = maxSelection;
            this.MinSelection = minSelection;
            this.globalSettings = globals ?? new GlobalSettings();
            this.InitializeSelectorComponents();
        }

        /// <summary>
        /// This words the OK messages; btnOK_Click asks for the plural whenever the limit it quotes
        /// is not exactly 1.
        /// </summary>
        public virtual string GetResourceName(bool plural)
        {
            return plural ? "resources" : "resource";
        }

        protected virtual void LoadResourceList()
        {
        }

        protected virtual int GetSelectedCount()
        {
            return 0;
        }

        protected virtual ArrayList GetSelectedItems()
        {
            return new ArrayList();
        }

        protected virtual void ToggleAllListItemsCheckedState(bool checkedState)
        {
        }

        /// <summary>
        /// OK takes the focus (and can be pressed) only while the count of chosen items is allowed.
        /// </summary>
        protected void CheckOkFocus()
        {
            int count = this.GetSelectedCount();
            // With MinSelection 2 and MaxSelection 5, counts 0 and 1 disable OK, 2 to 5 enable it,
            // and 6 disables it. Math.Max lifts a negative minimum to 0, while a negative
            // MaxSelection leaves OK disabled for any count of 0 or more.
            this.btnOK.Enabled = count <= this.MaxSelection && count >= Math.Max(this.MinSelection, 0);
            // Focus moves only when something is chosen, so an allowed empty selection leaves the
            // focus where it was.
            if (this.btnOK.Enabled && count > 0)
            {
                this.btnOK.Focus();
            }
        }

        /// <summary>
        /// This class does not attach it to anything. When a text box's Enter event is wired to it,
        /// entering the box selects its text, so typing replaces it.
        /// </summary>
        protected virtual void TextBox_Enter(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Refuses a check that would go past MaxSelection (-1: no limit).
        /// </summary>
        protected virtual void ListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the item changes, so GetSelectedCount still gives the old
            // count. With MaxSelection 3 and three items checked, checking a fourth sees 3 >= 3
            // and is refused; re-checking an item that is already checked passes.
            if (e.NewValue == CheckState.Checked && e.CurrentValue != CheckState.Checked &&
                this.MaxSelection >= 0 && this.GetSelectedCount() >= this.MaxSelection)
            {
                // Putting the current value back cancels the change, and the attention colour on
                // the Selected label shows why.
                e.NewValue = e.CurrentValue;
                this.lblSelected.ForeColor = AppFormBranding.GetBrand().LabelAttentionTextColor;
            }
        }

        protected virtual void ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // A check past MaxSelection that got through (Mono does not always keep ItemCheck's
            // NewValue) is taken back here.
            if (e.Item.Checked && this.MaxSelection >= 0 && this.GetSelectedCount() > this.MaxSelection)
            {
                // ItemChecked fires after the change, so the count already includes this item and
                // the test is > rather than >=. The return skips the label and OK update for this
                // event.
                e.Item.Checked = false;
                this.lblSelected.ForeColor = AppFormBranding.GetBrand().LabelAttentionTextColor;
                return;
            }
            int count = this.GetSelectedCount();
            this.lblSelected.Text = "Selected: " + count + " / " + this.MaxSelection;
            // The normal colour comes back only below the limit. With MaxSelection 3, it is
            // restored at 2 checked, but at 3 any attention colour set by a refused check stays.
            if (count < this.MaxSelection)
            {
                this.lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;
            }
            this.CheckOkFocus();
        }

        protected virtual void btnSelectAll_Click(object sender, EventArgs e)
        {
            // The base hook does nothing; what Select All checks is up to the picker's override.
            this.ToggleAllListItemsCheckedState(true);
        }

        protected virtual void btnUnselectAll_Click(object sender, EventArgs e)
        {
            this.ToggleAllListItemsCheckedState(false);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.LoadResourceList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int count = this.GetSelectedCount();
            // OK starts enabled and is re-evaluated only on check changes, and Enter reaches it as
            // AcceptButton, so the limits are enforced again here. With MinSelection 1 and nothing
            // checked, the message reads "Please select at least 1 resource.".
            if (count < this.MinSelection)
            {
                frmMessageBox.ShowDialog("Please select at least " + this.MinSelection + " " + this.GetResourceName(this.MinSelection != 1) + ".",
                    "Select " + this.GetResourceName(true));
                return;
            }
            if (count > this.MaxSelection)
            {
                frmMessageBox.ShowDialog("Please select no more than " + this.MaxSelection + " " + this.GetResourceName(this.MaxSelection != 1) + ".",
                    "Select " + this.GetResourceName(true));
                return;
            }

            // Only a count within both limits gets here. The chosen items replace the previous
            // list, and setting DialogResult closes the modal dialog.
            this.SelectedResources = this.GetSelectedItems();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void Selector_Shown(object sender, EventArgs e)
        {
            // Loading on Shown rather than in the constructor lets the picker's own constructor
            // finish first, since the base constructor runs before it.
            this.LoadResourceList();
        }

        private void InitializeSelectorComponents()
        {
            this.pnlTop = new Panel();
            this.pnlGrid = new Panel();
            this.pnlBottom = new Panel();
            this.lblSelected = new Label();
            this.lblEntries = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnRefresh = new Button();
            this.btnSelectAll = new Button();
            this.btnUnselectAll = new Button();
            // Layout is suspended while the panels and buttons are set up, and it is resumed at
            // the end without forcing an immediate layout pass.
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(456, 80);
            this.pnlTop.Controls.Add(this.btnRefresh);

            this.btnRefresh.Location = new Point(8, 46);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(65, 24);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);

            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Name = "pnlGrid";

            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(456, 60);
            this.pnlBottom.Controls.Add(this.lblEntries);
            this.pnlBottom.Controls.Add(this.lblSelected);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSelectAll);
            this.pnlBottom.Controls.Add(this.btnUnselectAll);

            this.lblEntries.Location = new Point(14, 16);
            this.lblEntries.Name = "lblEntries";
            this.lblEntries.Size = new Size(120, 16);
            this.lblEntries.Text = "Entries: 0 ";

            this.lblSelected.Location = new Point(13, 33);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new Size(120, 16);
            // This text is built once, from the MaxSelection set in the constructor; in this class
            // only ListView_ItemChecked rewrites it.
            this.lblSelected.Text = "Selected: 0 / " + this.MaxSelection;

            this.btnOK.Location = new Point(176, 20);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(65, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Location = new Point(247, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(65, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // The Anchor setting keeps the two buttons at the bottom panel's right edge when the
            // form is widened.
            this.btnSelectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelectAll.Location = new Point(370, 6);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(80, 24);
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);

            this.btnUnselectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUnselectAll.Location = new Point(370, 32);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new Size(80, 24);
            this.btnUnselectAll.Text = "Unselect All";
            this.btnUnselectAll.Click += new EventHandler(this.btnUnselectAll_Click);

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(456, 400);
            // Docking is applied from the last control in the collection to the first. The top and
            // bottom panels therefore take their strips before pnlGrid, added first, fills what is
            // left.
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.Selector_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
