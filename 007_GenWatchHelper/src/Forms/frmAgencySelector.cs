/*
 * Shows a dialog where the user filters agencies by location and agency text, lists the matches in
 * a checkbox ListView and hands back the checked AgencyObject instances. The rows come from one of
 * two sources. If the first constructor was given a DataTable, that table is copied. Otherwise the
 * database is queried with the filter text, an exclusion list and the user's privileges. Each load
 * first saves the filter text to a stored setting, and the Load event reads that setting back. The
 * next time the form opens, the last filters are therefore already filled in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace GenWatchHelper.Forms
{
	/// <summary>
	/// Agency Selector
	/// </summary>
	public class frmAgencySelector : frmResourceSelectorBase
	{
		#region Private Declarations

		/// <summary>
		/// The comparer starts on column 1, the Agency column, until a header click selects another
		/// column.
		/// </summary>
		private ListViewItemComparer ColumnComparer = new ListViewItemComparer(1);
		/// <summary>
		/// Holds AgencyObject instances whose Location/Agency pairs are kept out of the database
		/// query.
		/// </summary>
		private System.Collections.ArrayList ExcludedAgencies = new System.Collections.ArrayList();
		private GwSecurity User;
		/// <summary>
		/// When this is non-null, LoadResourceList copies its rows and skips the database. The
		/// filter boxes are not applied on that path.
		/// </summary>
		private System.Data.DataTable tblResAgencies;

		#region Form Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblAgency;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.TextBox txtAgency;
		private System.Windows.Forms.ListView lvList;
		private System.Windows.Forms.ColumnHeader colLocation;
		private System.Windows.Forms.ColumnHeader colAgency;

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Custom Constructor
		/// </summary>
		/// <param name="user"></param>
		/// <param name="maxSelection"></param>
		/// <param name="excludedAgencies"></param>
		/// <param name="RES_Agencies"></param>
		public frmAgencySelector(GwSecurity user, int maxSelection, System.Collections.ArrayList excludedAgencies, System.Data.DataTable RES_Agencies, GlobalSettings globals)
			: base(maxSelection, -1, globals)
		{
			InitializeComponent();
			
			this.User = user;
			this.tblResAgencies = RES_Agencies;
			this.ExcludedAgencies = excludedAgencies;
			// With maxSelection 5 this reads "Selected: 0 / 5".
			this.lblSelected.Text = "Selected: 0 / " + this.MaxSelection;
            this.SetGuiBranding();
		}

        /// <summary>
        /// Custom Constructor
        /// </summary>
        /// <param name="user"></param>
        /// <param name="maxSelection"></param>
        public frmAgencySelector(GwSecurity user, int maxSelection, int minSelection, System.Collections.ArrayList excludedAgencies, GlobalSettings globals)
			: base(maxSelection, minSelection, globals)
		{
			InitializeComponent();
			
			this.User = user;
			this.ExcludedAgencies = excludedAgencies;
			this.lblSelected.Text = "Selected: 0 / " + this.MaxSelection;
            this.SetGuiBranding();
		}


		#endregion

		#region Resource Selector Members

		/// <summary>
		/// Gets the name of the resource.
		/// </summary>
		/// <param name="plural">if set to <c>true</c> [plural].</param>
		/// <returns></returns>
		public override string GetResourceName(bool plural)
		{
			if (plural == true)
			{
				return "agencies";
			}
			else
			{
				return "agency";
			}
		}

		/// <summary>
		/// Loads the resource list.
		/// </summary>
		protected override void LoadResourceList()
		{
			this.Cursor = Cursors.WaitCursor;

			// Saves the filter text before loading, so whatever was searched last is what the Load
			// event restores.
			this.SetParameters();

			using (DataTable tblList = new System.Data.DataTable())
			{
				if (this.tblResAgencies != null)
				{
					foreach (DataColumn col in this.tblResAgencies.Columns)
						tblList.Columns.Add(col.ColumnName, col.DataType);
					// Select() with no filter returns every row of the supplied table.
					DataRow[] tblRow = this.tblResAgencies.Select();
					for (int i = 0; i < tblRow.Length; i++)
					{
						tblList.ImportRow(tblRow[i]);
					}
				}
				else
				{
					string[] excludedAgencies = new string[this.ExcludedAgencies.Count];
					for (int i = 0; i < this.ExcludedAgencies.Count; i++)
					{
						AgencyObject tmpAgency = (AgencyObject)this.ExcludedAgencies[i];
						// The query builders receive each excluded pair as one string. For
						// example, Location "North" and Agency "Fire" become "North-|-Fire".
						excludedAgencies[i] = tmpAgency.Location + "-|-" + tmpAgency.Agency;
					}
					string sqlcmd = string.Empty;


					//added option to view all agencies (search for the privilege "ViewAllAgencies", of surveyed user, and not allow
					//any restricted user to see all agencies.  Also, GW is treated as a special case and will automatically be allowed to 
					//see all agencies
					if ((!(this.User.HasPrivilege("ViewAllAgencies"))) && (!(GWCommon.StringCompare("GW_Security", this.User.ModuleName))))
                        sqlcmd = GenWatchHelper.GwDatabase.Views.Resources.Agencies.BySelectorCriteria(this.txtLocation.Text, this.txtAgency.Text, excludedAgencies, this.User.UserName);
					else
                        sqlcmd = GenWatchHelper.GwDatabase.Views.Resources.Agencies.BySelectorCriteriaWithViewAllAgenciesPrivilege(this.txtLocation.Text, this.txtAgency.Text, excludedAgencies);

					SqlDataReader sqlReader = GenWatchHelper.Database.ExecuteReader(sqlcmd);
					// If no reader comes back, only the cursor is reset. The list keeps its
					// previous items and labels.
					if (sqlReader == null)
					{
						this.Cursor = Cursors.Default;
						return;
					}
					tblList.Load(sqlReader);
					sqlReader.Dispose();

				}


				
				// BeginUpdate stops the ListView from repainting while it is cleared and refilled.
				// EndUpdate is called on both the empty-result exit and the normal exit.
				this.lvList.BeginUpdate();
				this.lvList.Items.Clear();
				this.lblEntries.Text = "Entries: 0 ";
				this.lblSelected.Text = "Selected: 0 / " + this.MaxSelection;
				this.lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;

				// An empty result still leaves the list cleared and the counters at zero.
				if (tblList.Rows.Count == 0)
				{
					this.lvList.EndUpdate();
					this.Cursor = Cursors.Default;
					return;
				}

                for (int r = 0; r < tblList.Rows.Count; r++)
				{
					AgencyObject tmp = new AgencyObject();

					// Each row must carry columns named Uniq, Location and Agency, whichever
					// source it came from.
					tmp.Uniq	= Convert.ToInt32(tblList.Rows[r]["Uniq"]);
					tmp.Location = Convert.ToString(tblList.Rows[r]["Location"]);				
					tmp.Agency	= Convert.ToString(tblList.Rows[r]["Agency"]);              

					System.Windows.Forms.ListViewItem lvi = new ListViewItem(tmp.Location);
					// The AgencyObject stored in Tag is exactly what GetSelectedItems returns for
					// a checked row.
					lvi.Tag = tmp;
					lvi.SubItems.Add(tmp.Agency);
					this.lvList.Items.Add(lvi);
				}
			}

			this.lvList.EndUpdate();
			// The entry count is taken from the ListView after filling, so it matches the rows
			// actually shown.
			this.lblEntries.Text = "Entries: " + this.lvList.Items.Count + " ";
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Sorts the resource list.
		/// </summary>
		private void SortListView(int columnIndex)
		{
			// The shared comparer is pointed at the clicked column before being assigned as the
			// sorter, and then Sort reorders the items.
			this.ColumnComparer.CurrentColumn = columnIndex;
			this.lvList.ListViewItemSorter = this.ColumnComparer;

			this.lvList.Sort();
		}

		/// <summary>
		/// Toggles all resources from the resource list.
		/// </summary>
		/// <param name="checkedState">if set to <c>true</c> [checked state].</param>
		protected override void ToggleAllListItemsCheckedState(bool checkedState)
		{
			for (int l = 0; l < this.lvList.Items.Count; l++)
			{
				this.lvList.Items[l].Checked = checkedState;
				// When the count of selected indices exceeds MaxSelection, l is set to the item
				// count, which ends the loop early.
				if (this.lvList.SelectedIndices.Count > this.MaxSelection)
				{
					l = this.lvList.Items.Count;
				}
			}
		}

		#endregion

		#region Local Methods

		private void GetParameters()
		{
			// The setting holds the location and agency filters joined by the literal marker
			// "[VALUE SEPERATOR]", as written by SetParameters.
			string agencySelector = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.AgencySelector);

			agencySelector = agencySelector.Replace("[VALUE SEPERATOR]", "\n");
			// For "North[VALUE SEPERATOR]Fire" this yields ["North", "Fire"]. A value without the
			// marker yields one element, which fills only the location box.
			string[] tmpFilters = agencySelector.Split(new char[] { '\n' });

			if (tmpFilters.Length >= 1)
			{
				this.txtLocation.Text = tmpFilters[0];
			}
			if (tmpFilters.Length >= 2)
			{
				this.txtAgency.Text = tmpFilters[1];
			}
		}

		private void SetParameters()
		{
			System.Text.StringBuilder agencySelector = new System.Text.StringBuilder();
			agencySelector.Append(this.txtLocation.Text);
			agencySelector.Append("[VALUE SEPERATOR]");
			agencySelector.Append(this.txtAgency.Text);

			// This is the exact inverse of GetParameters, so any change to the marker must be made
			// in both methods.
			GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.AgencySelector, agencySelector.ToString());
		}

		/// <summary>
		/// Returns the count of selected resources in list view.
		/// </summary>
		/// <returns></returns>
		protected override int GetSelectedCount()
		{
			if (this.lvList == null)
			{
				// Returns 0 when the list control does not exist, instead of dereferencing it.
				return 0;
			}

			return this.lvList.CheckedIndices.Count;
		}

		/// <summary>
		/// Gets the selected items.
		/// </summary>
		/// <returns></returns>
		protected override ArrayList GetSelectedItems()
		{
			ArrayList selectedItems = new ArrayList();
			for (int i = 0; i < this.GetSelectedCount(); i++)
			{
				// Each checked index is mapped back to its item, and the item's Tag, an
				// AgencyObject, is collected.
				selectedItems.Add(this.lvList.Items[this.lvList.CheckedIndices[i]].Tag);
			}

			return selectedItems;
		}

		#endregion

		#region Control Events

		private void frmAgencySelector_Load(object sender, System.EventArgs e)
		{
			this.GetParameters();
			this.txtLocation.Focus();

			// Select All and Unselect All are shown only when more than one agency may be chosen.
			this.btnSelectAll.Visible = (MaxSelection > 1);
			this.btnUnselectAll.Visible = (MaxSelection > 1);
		}

		private void lvList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			this.SortListView(e.Column);
		}

		protected override void TextBox_Enter(object sender, System.EventArgs e)
		{
			base.TextBox_Enter(sender, e);
		}

		protected override void ListView_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			base.ListView_ItemCheck(sender, e);
		}

		protected override void ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			base.ListView_ItemChecked(sender, e);
		}

		private void TextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Pressing Return in either filter box reloads the list, which also saves the filters.
			if (e.KeyCode == Keys.Return)
			{
				LoadResourceList();
			}
		}

		protected override void Control_TextChanged(object sender, System.EventArgs e)
		{
			base.Control_TextChanged(sender, e);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only on an explicit Dispose, and the base class
			// then releases its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgencySelector));
            this.lblAgency = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtAgency = new System.Windows.Forms.TextBox();
            this.lvList = new System.Windows.Forms.ListView();
            this.colLocation = new System.Windows.Forms.ColumnHeader();
            this.colAgency = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 297);
            this.pnlBottom.Size = new System.Drawing.Size(510, 60);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(174, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(245, 20);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtAgency);
            this.pnlTop.Controls.Add(this.lblAgency);
            this.pnlTop.Controls.Add(this.txtLocation);
            this.pnlTop.Controls.Add(this.lblLocation);
            this.pnlTop.Size = new System.Drawing.Size(510, 77);
            this.pnlTop.TabIndex = 3;
            this.pnlTop.Controls.SetChildIndex(this.lblLocation, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtLocation, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblAgency, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtAgency, 0);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 46);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.lvList);
            this.pnlGrid.Location = new System.Drawing.Point(0, 77);
            this.pnlGrid.Size = new System.Drawing.Size(510, 220);
            // 
            // lblAgency
            // 
            this.lblAgency.BackColor = System.Drawing.SystemColors.Control;
            this.lblAgency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgency.Location = new System.Drawing.Point(15, 45);
            this.lblAgency.Name = "lblAgency";
            this.lblAgency.Size = new System.Drawing.Size(157, 16);
            this.lblAgency.TabIndex = 168;
            this.lblAgency.Text = "Agency (Contains):";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(174, 12);
            this.txtLocation.MaxLength = 200;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(144, 20);
            this.txtLocation.TabIndex = 1;
            this.txtLocation.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtLocation.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtLocation.KeyUp += new KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblLocation
            // 
            this.lblLocation.BackColor = System.Drawing.SystemColors.Control;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(15, 15);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(157, 16);
            this.lblLocation.TabIndex = 3;
            this.lblLocation.Text = "Location (Contains):";
            // 
            // txtAgency
            // 
            this.txtAgency.Location = new System.Drawing.Point(174, 42);
            this.txtAgency.MaxLength = 200;
            this.txtAgency.Name = "txtAgency";
            this.txtAgency.Size = new System.Drawing.Size(144, 20);
            this.txtAgency.TabIndex = 2;
            this.txtAgency.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtAgency.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtAgency.KeyUp += new KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lvList
            // 
            this.lvList.AllowColumnReorder = true;
            this.lvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvList.CheckBoxes = true;
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLocation,
            this.colAgency});
            this.lvList.FullRowSelect = true;
            this.lvList.Location = new System.Drawing.Point(15, 15);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(478, 199);
            this.lvList.TabIndex = 6;
            this.lvList.TabStop = false;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.ItemCheck += new ItemCheckEventHandler(this.ListView_ItemCheck);
            this.lvList.ItemChecked += new ItemCheckedEventHandler(this.ListView_ItemChecked);
            this.lvList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colLocation
            // 
            this.colLocation.Text = "Location";
            this.colLocation.Width = 233;
            // 
            // colAgency
            // 
            this.colAgency.Text = "Agency";
            this.colAgency.Width = 252;
            // 
            // frmAgencySelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 357);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(526, 200);
            this.Name = "frmAgencySelector";
            this.Text = "Select Agencies";
            this.Load += new System.EventHandler(this.frmAgencySelector_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
