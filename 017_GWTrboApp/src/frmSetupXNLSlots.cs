/*
 * Edits the IP address and enabled flag of each RF control station slot. The constructor keeps the
 * caller's list by reference, and InitGrid builds one grid row per slot: a label, an Enabled check
 * box, and an address text box that the check box unlocks through its Tag. OK runs ValidateGrid,
 * which trims the addresses of enabled rows and rejects an invalid or repeated one. Only then are
 * the grid values copied into the caller's own RfSlot objects and DialogResult set to OK; Cancel
 * writes nothing back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GenWatchHelper.Forms;
using System.Collections;
using GenWatchHelper;
using GenSuite.Grid;
using System.Drawing;
using Genesis.Helper_Classes;

namespace GW_TrboApp
{
    #region public class RfSlot.

    public class RfSlot
    {
        public int SlotNumber;
        public bool Enabled;
        public string IPAddress = string.Empty;

        public RfSlot(int slotNumber, string ipAddress, string enabled)
        {
            SlotNumber = slotNumber;
            IPAddress = ipAddress;
            // Only the exact text "1" enables a slot; null, "true" or "0" leave it disabled.
            Enabled = (enabled == "1");
        }
    }

    #endregion

    #region public class HexStringComparer : IComparer.

    public class HexStringComparer : IComparer 
    {
        public HexStringComparer()
        {
        }

        public int Compare(Object x, Object y)
        {
            // Compared as numbers parsed from hex, so "A" sorts after "9" and "10" after "F",
            // unlike a plain string comparison.
            int x1 = GWCommon.HexToInt(x as string);
            int y1 = GWCommon.HexToInt(y as string);
            return x1.CompareTo(y1);
        }
    }

    #endregion

    public class frmSetupXNLSlots : GenWatchHelper.Forms.frmDialogMain
    {
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private Button btnOk;
        private GenSuite.Grid.Grid gridSlots;
        private Label lblHelp;
        public List<RfSlot> RfSlots = new List<RfSlot>();

        public frmSetupXNLSlots(List<RfSlot> rfSlots)
        {
            InitializeComponent();
            SetGuiBranding();
            this.Text = this.Text.Replace("GW_TRBO", GenWatchHelper.AppBranding.Instance.GetBrandedModuleName("GW_Trbo"));

            // Load the Slot array.
            this.RfSlots = rfSlots;
            InitGrid();
        }

        //======================================================================================
        // Loads the RF Control Station Slots Grid.
        //======================================================================================
        private void InitGrid()
        {
            CheckBox c;
            TextBox t;

            // Grid row i-1 belongs to RfSlots[i-1]; btnOk_Click relies on this matching order.
            for (int i = 1; i <= RfSlots.Count; i++)
            {
                t = new TextBox();
                t.Name = "IPAddress" + i;
                t.Text = RfSlots[i - 1].IPAddress;
                // Created disabled. The handler is attached before Checked is set, so an enabled
                // slot fires chk_CheckedChanged and unlocks its box; a disabled slot fires nothing
                // and the box stays locked.
                t.Enabled = false;

                c = new CheckBox();
                c.Name = "SlotInfoEnabled" + i;
                c.Text = "Enabled";
                c.Tag = t;
                c.CheckedChanged += new EventHandler(this.chk_CheckedChanged);
                c.Checked = RfSlots[i - 1].Enabled;

                AddGridRow("Slot " + i, c, t);
            }
        }

        //======================================================================================
        // Adds a row to the RF Control Station Slots Grid.
        //======================================================================================
        private void AddGridRow(string labeltext, CheckBox chk, TextBox txt)
        {
            int fieldWidth = 100;

            //reduce width of control by 1 to avoid grid-highlighting issues
            chk.Width = fieldWidth - 1;
            txt.Width = fieldWidth - 1;

            // All three column widths are set again on every row added; the grid keeps the last
            // value.
            this.gridSlots.AutoSizeColumn(0, fieldWidth);
            this.gridSlots.AutoSizeColumn(1, fieldWidth);
            this.gridSlots.AutoSizeColumn(2, fieldWidth);

            //add a row 
            this.gridSlots.Redim(this.gridSlots.Rows + 1, 3);

            // Cells go into the new last row, Rows - 1, just added by Redim. Column 1 wraps the
            // check box's Checked property and column 2 the text box's Text property, which
            // validation and OK read back through Value.
            this.gridSlots[this.gridSlots.Rows - 1, 2] = new CellControl(txt, typeof(TextBox).GetProperty("Text"));
            this.gridSlots[this.gridSlots.Rows - 1, 2].ColSpan = 1;

            this.gridSlots[this.gridSlots.Rows - 1, 1] = new CellControl(chk, typeof(CheckBox).GetProperty("Checked"));
            this.gridSlots[this.gridSlots.Rows - 1, 1].ColSpan = 1;

            this.gridSlots[this.gridSlots.Rows - 1, 0] = new Cell(labeltext);
            this.gridSlots[this.gridSlots.Rows - 1, 0].BackColor = chk.BackColor;

            //set the row height
            this.gridSlots.AutoSizeRow(this.gridSlots.Rows - 1, 20);
        }

        //======================================================================================
        // Called when the checkbox is checked.
        //======================================================================================
        void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                TextBox t = c.Tag as TextBox;
                // The address box is editable only while its slot is enabled.
                t.Enabled = c.Checked;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A failed validation returns before anything is copied back, and the dialog stays
            // open.
            if (!ValidateGrid()) return;

            for (int i = 1; i <= RfSlots.Count; i++)
            {
                // Column 1's value is the CheckBox's Checked property, so the cast to bool holds.
                RfSlots[i - 1].Enabled = (bool)gridSlots[i - 1, 1].Value;
                RfSlots[i - 1].IPAddress = gridSlots[i - 1, 2].Value.ToString();
            }

            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private bool ValidateGrid()
        {
            List<string> IpList = new List<string>();

            // Disabled rows are skipped entirely, so their addresses may be empty, invalid or
            // repeated.
            for (int i = 1; i <= this.gridSlots.Rows; i++)
            {
                bool enabled = (bool)this.gridSlots[i - 1, 1].Value;
                if (enabled)
                {
                    this.gridSlots[i - 1, 2].Value = this.gridSlots[i - 1, 2].Value.ToString().Trim();
                    string ipAddress = this.gridSlots[i - 1, 2].Value.ToString();

                    if (!ValidationHelper.IsValidIPAddress(ipAddress))
                    {
                        frmMessageBox.ShowDialog("Slot " + i + " contains an invalid IP Address.  Please correct this or disable this slot.", "Validation Failed", MessageBoxButtons.OK);
                        return false;
                    }

                    if (IpList.Contains(ipAddress))
                    {
                        frmMessageBox.ShowDialog("Slot " + i + " contains a duplicate IP Address.  Please correct this or disable this slot.", "Validation Failed", MessageBoxButtons.OK);
                        return false;
                    }

                    IpList.Add(ipAddress);
                }
            }

            return true;
        }

        #region Windows Form Designer Code.

        //======================================================================================
        // Clean up any resources being used.
        //======================================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //======================================================================================
        // Initializes the GUI components.
        //======================================================================================
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupXNLSlots));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gridSlots = new GenSuite.Grid.Grid();
            this.lblHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(241, 453);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(163, 453);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 24);
            this.btnOk.TabIndex = 76;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gridSlots
            // 
            this.gridSlots.AutoSizeMinHeight = 10;
            this.gridSlots.AutoSizeMinWidth = 10;
            this.gridSlots.AutoStretchColumnsToFitWidth = false;
            this.gridSlots.BackColor = System.Drawing.Color.White;
            this.gridSlots.CellsContainerCursor = System.Windows.Forms.Cursors.Default;
            this.gridSlots.CellsContainerToolTipText = "";
            this.gridSlots.Cols = 3;
            this.gridSlots.ContainerBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.gridSlots.CustomScrollArea = new System.Drawing.Size(150, 0);
            this.gridSlots.CustomScrollPosition = new System.Drawing.Point(0, 0);
            this.gridSlots.EnableMultiSelection = true;
            this.gridSlots.EnableRowColSpan = true;
            this.gridSlots.FixedCols = 1;
            this.gridSlots.FixedRows = 0;
            this.gridSlots.GridContextMenu = GenSuite.Grid.GridContextMenu.Copy;
            this.gridSlots.GridScrollPosition = new System.Drawing.Point(0, 0);
            this.gridSlots.Location = new System.Drawing.Point(15, 67);
            this.gridSlots.Name = "gridSlots";
            this.gridSlots.Redraw = true;
            this.gridSlots.Rows = 0;
            this.gridSlots.Size = new System.Drawing.Size(300, 371);
            this.gridSlots.TabIndex = 78;
            this.gridSlots.ToolTipActive = true;
            // 
            // lblHelp
            // 
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.Location = new System.Drawing.Point(15, 15);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(296, 47);
            this.lblHelp.TabIndex = 79;
            this.lblHelp.Text = "Use the grid below to define the slots (RF control stations) for this TRBO connec" +
                "tion.  Enter the IP Address of an RF control station in the text box for each en" +
                "abled slot.";
            // 
            // frmSetupXNLSlots
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 489);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.gridSlots);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSetupXNLSlots";
            this.Text = "RF Control Station Setup";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
