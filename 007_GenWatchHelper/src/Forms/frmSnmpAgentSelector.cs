/*
 * Shows a checked list of SNMP agents, filtered by address and name text. The rows come from one
 * of two places: a DataTable passed to the constructor, filtered in memory with DataTable.Select,
 * or, when no table is given, a query against the GenGET server and instance stored in
 * GenWatchSettings. LoadResourceList saves the two filter boxes to settings, fills a DataTable
 * through FillDataTable and turns each row into a list item whose Tag is an SnmpAgentObject;
 * GetSelectedItems returns those tags. The Load handler restores the filter text from the same
 * setting, and the Data Source button validates a newly picked server and instance before storing
 * them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using GenWatch;
using GenWatchHelper.GwDatabase;
using System.Data.SqlClient;

namespace GenWatchHelper.Forms
{
	public class frmSnmpAgentSelector : GenWatchHelper.Forms.frmResourceSelectorBase
	{

		#region  ---  field section  ---

		/// <summary>
		/// Starts on column 1 until a header click makes SortListView set CurrentColumn to the
		/// clicked column.
		/// </summary>
		private ListViewItemComparer ColumnComparer = new ListViewItemComparer(1);
		/// <summary>
		/// Stays null unless the DataTable overload is used; when it is set, FillDataTable filters
		/// this table and never contacts the database.
		/// </summary>
		private System.Data.DataTable tblResSnmpAgencts;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.ColumnHeader colAddress;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ListView lvList;
		private System.Windows.Forms.Button btnChooseGenGETDatabase;
		private System.Windows.Forms.Label lblGenGETDataSourceValue;
	    private System.Windows.Forms.Label lblGenGETDataSource;

	    #endregion


		#region  ---  constructors  ---

		/// <summary>
		/// The other constructors chain here, so InitializeComponent and branding always run before
		/// they set their own fields.
		/// </summary>
		public frmSnmpAgentSelector( int maxSelection, GlobalSettings globals ) : base( maxSelection, -1, globals )
		{

			this.InitializeComponent();
			this.SetGuiBranding();

			this.lblSelected.Text = "Selected: 0 / " + System.Convert.ToString( this.MaxSelection );

		}

		public frmSnmpAgentSelector( int maxSelection, DataTable RES_SnmpAgents, GlobalSettings globals ) : this( maxSelection, globals )
		{

			this.tblResSnmpAgencts = RES_SnmpAgents;

		}

		public frmSnmpAgentSelector( int maxSelection, int minSelection, GlobalSettings globals ) : this( maxSelection, globals )
		{

			this.MinSelection = minSelection;

		}

		#endregion


		#region  ---  protected  ---

		/// <summary>
		/// The null check covers calls made before InitializeComponent has created the list view.
		/// </summary>
		protected override int GetSelectedCount()
		{

			if( this.lvList == null )
			{
				return 0;
			}
			else
			{
				return this.lvList.CheckedIndices.Count;
			}

		}


		public override string GetResourceName( bool plural )
		{

			if( plural == true )
			{
				return "SNMP Agents";
			}
			else
			{
				return "SNMP Agent";
			}

		}


		/// <summary>
		/// SetParameters runs first, so the filter text is saved even when loading fails. If
		/// FillDataTable fails, the method returns before the list is cleared and the previous
		/// results stay visible. BeginUpdate here is closed by EndUpdate either in the empty-result
		/// branch or at the end of FillResourceListView.
		/// </summary>
		protected override void LoadResourceList()
		{

			this.Cursor = Cursors.WaitCursor;
			this.SetParameters();

			
			DataTable dt = new DataTable();
			if(this.FillDataTable(ref dt) == false )
			{
				this.Cursor = Cursors.Default;
				return ;
			}

			this.lvList.BeginUpdate();
            this.lvList.Items.Clear();
            this.lblEntries.Text = "Entries: 0 ";
			this.lblSelected.Text = "Selected: 0 / " + System.Convert.ToString( this.MaxSelection );
			this.lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;

			if( dt.Rows.Count == 0 )
			{
				this.lvList.EndUpdate();
				this.Cursor = Cursors.Default;
				return ;
			}

			this.FillResourceListView( dt );
			this.lblEntries.Text = "Entries: " + this.lvList.Items.Count.ToString() + " ";
			this.Cursor = Cursors.Default;

		}

		#endregion


		#region  ---  private  ---	

		/// <summary>
		/// Expects the caller to have called BeginUpdate, and calls the matching EndUpdate itself.
		/// Address goes in the first column and Name in the sub-item, matching the colAddress and
		/// colName order.
		/// </summary>
		private void FillResourceListView( DataTable dt )
		{

			for( int i = 0; i < dt.Rows.Count; i++ )
			{

				SnmpAgentObject agentObj = new SnmpAgentObject();

				agentObj.Address = System.Convert.ToString( dt.Rows[ i ][ "Address" ] );
				agentObj.Name = System.Convert.ToString( dt.Rows[ i ][ "Name" ] );

				ListViewItem lvi = new ListViewItem( agentObj.Address );
				lvi.Tag = agentObj;

				lvi.SubItems.Add( agentObj.Name );

				this.lvList.Items.Add( lvi );

			}

			this.lvList.EndUpdate();

		}

		/// <summary>
		/// Fill a DataTable with the list of SNMP agents that match the current filter settings.
		/// </summary>
		/// <param name="dt">DataTable to fill.</param>
		/// <returns>True on success, false if an error occurred.</returns>
		private bool FillDataTable(ref DataTable dt)
		{
		    // In-memory path. For example, address "10.0" and name "core" give the filter
		    // "Convert(Address, 'System.String') LIKE '%10.0%' AND Convert(Name, 'System.String')
		    // LIKE '%core%'". With both boxes empty the filter is "", which selects every row.
		    // Clone copies only the schema, so ImportRow brings in just the matching rows.
		    if( this.tblResSnmpAgencts != null )
		    {
		        string filter = "";
		        if (this.txtAddress.Text.Length > 0)
		        {
		            filter = "Convert(Address, 'System.String') LIKE '%" + EscapeLikeValue(this.txtAddress.Text) + "%'";
		        }
		        if (this.txtName.Text.Length > 0)
		        {
		            filter += (filter.Length > 0 ? " AND " : "") + "Convert(Name, 'System.String') LIKE '%" + EscapeLikeValue(this.txtName.Text) + "%'";
		        }
		        DataRow[] dr = this.tblResSnmpAgencts.Select(filter);
		        dt = this.tblResSnmpAgencts.Clone();
		        for (int i = 0; i < dr.Length; i++)
		        {
		            dt.ImportRow(dr[i]);
		        }
		    }
		    else
		    {
		        // Database path. If no data source is stored, the user is prompted and false is
		        // returned, so LoadResourceList leaves the list unchanged.
		        string database = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName);
		        string instance = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance);

		        if (string.IsNullOrEmpty(database) || string.IsNullOrEmpty(instance))
		        {
		            this.lblGenGETDataSourceValue.Text = "(Not Selected)";
		            frmMessageBox.ShowDialog("Please select a GenGET data source.");
		            return false;
		        }

		        this.lblGenGETDataSourceValue.Text = database + "->" + instance;

		        DataSet ds = null;
		        string sql = GwDatabase.Views.GenGet.Agents.ByAddressAndName(this.txtAddress.Text, this.txtName.Text);

		        try
		        {
		            // Only SqlException is caught here; any other exception reaches the caller.
		            // The result table is named "T1" but is read below as Tables[0].
		            Database.ExecuteDataSet(database, instance, sql, ref ds, "T1");
		        }
		        catch (SqlException ex)
		        {
		            this.Cursor = Cursors.Default;
		            frmMessageBox.ShowDialog(database + "->" + instance + " is not a valid GenGET database or is inaccessible:\n\n" + ex.Message, "Data Source Not Selected");
		            return false;
		        }

		        // Copies the rows into a new table, as the in-memory path does, so the caller
		        // always gets a table it owns.
		        DataRow[] dr = ds.Tables[0].Select();
		        dt = ds.Tables[0].Clone();

		        for (int i = 0; i < dr.Length; i++)
		        {
		            dt.ImportRow(dr[i]);
		        }
		    }

		    return true;
		}

		/// <summary>
		/// Makes user text literal inside a DataColumn LIKE expression. The wildcards * and %, and
		/// the brackets themselves, are wrapped in brackets, and a single quote is doubled so the
		/// string literal is not closed early. For example, "50%'s" becomes "50[%]''s".
		/// </summary>
		private static string EscapeLikeValue( string value )
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach( char c in value )
			{
				if( c == '*' || c == '%' || c == '[' || c == ']' )
				{
					sb.Append( '[' ).Append( c ).Append( ']' );
				}
				else if( c == '\'' )
				{
					sb.Append( "''" );
				}
				else
				{
					sb.Append( c );
				}
			}
			return sb.ToString();
		}

		private void SortListView( int columnIndex )
		{

			// The comparer is reassigned before Sort, so each click sorts by the clicked column.
			this.ColumnComparer.CurrentColumn = columnIndex;

			this.lvList.ListViewItemSorter = this.ColumnComparer;
			this.lvList.Sort();

		}


		/// <summary>
		/// Reads the format that SetParameters writes: address and name joined by the marker. The
		/// marker is turned into a newline before splitting. A stored value without the marker puts
		/// the whole string into the address box and leaves the name box as it was.
		/// </summary>
		private void GetParameters()
		{

			string parameters = GenWatchSettings.GetSetting( GenWatchSettings.GenWatchSetting.SnmpAgentSelector );
			parameters = parameters.Replace( "[VALUE SEPERATOR]", "\n" );
			string[] values = parameters.Split( '\n' );
		
			if( values.Length >= 1 )
			{
				this.txtAddress.Text = values[ 0 ];
			}

			if( values.Length >= 2 )
			{
				this.txtName.Text = values[ 1 ];
			}

		}


		/// <summary>
		/// Writes the address, then the marker, then the name; GetParameters depends on this exact
		/// order.
		/// </summary>
		private void SetParameters()
		{

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( this.txtAddress.Text );
			sb.Append("[VALUE SEPERATOR]");
			sb.Append( this.txtName.Text );

			GenWatchSettings.SetSetting( GenWatchSettings.GenWatchSetting.SnmpAgentSelector, sb.ToString() );

		}

		#endregion


		#region  ---  protected  ---

		/// <summary>
		/// Checking stops once the checked count goes over MaxSelection. Setting i to Count ends
		/// the loop, and the item that crossed the limit keeps its new state. Unchecking never goes
		/// over the limit, so every item gets unchecked.
		/// </summary>
		protected override void ToggleAllListItemsCheckedState( bool checkedState )
		{

			for( int i = 0; i < this.lvList.Items.Count; i++ )
			{

				this.lvList.Items[ i ].Checked = checkedState;

				if( this.GetSelectedCount() > this.MaxSelection )
				{

					i = this.lvList.Items.Count;

				}

			}

		}


		/// <summary>
		/// Walks CheckedIndices and collects each item's Tag, the SnmpAgentObject created in
		/// FillResourceListView.
		/// </summary>
		protected override ArrayList GetSelectedItems()
		{

			ArrayList al = new ArrayList();

			for( int i = 0; i < this.GetSelectedCount(); i++ )
			{

				int index = lvList.CheckedIndices[ i ];

				al.Add( this.lvList.Items[ index ].Tag );

			}

			return al;

		}

		#endregion

		/// <summary>
		/// Restores the saved filter text and shows the stored data source, but does not load the
		/// list itself.
		/// </summary>
		private void frmSnpAgentSelector_Load( object sender, System.EventArgs e )
		{

			this.GetParameters();
			this.txtAddress.Focus();

			string database = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName);
			string instance = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance);

			if (string.IsNullOrEmpty(database) || string.IsNullOrEmpty(instance))
			{
				this.lblGenGETDataSourceValue.Text = "(Not Selected)";
				return;
			}

			this.lblGenGETDataSourceValue.Text = database + "->" + instance;
		
		}


		private void lvList_ColumnClick( object sender, System.Windows.Forms.ColumnClickEventArgs e )
		{

			SortListView( e.Column );

		}


		protected override void TextBox_Enter(object sender, System.EventArgs e)
		{
			base.TextBox_Enter(sender, e);
		}


		protected override void ListView_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			base.ListView_ItemCheck(sender, e);
		}


		protected override void ListView_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			base.ListView_ItemChecked(sender, e);
		}


		/// <summary>
		/// Pressing Enter in either filter box reruns the load, which also saves the filter text.
		/// </summary>
		private void TextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if( e.KeyCode == Keys.Return ) 
			{
				this.LoadResourceList(); 
			}

		}

		/// <summary>
		/// Opens the data source picker with the current settings filled in; the choice is handled
		/// in frmDS_OnDialogClosed.
		/// </summary>
		private void btnChooseGenGETDatabase_Click(object sender, EventArgs e)
		{
			var databaseName = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName);
			var instanceName = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance);

			var dataSourceForm = new frmDataSourceSelector(databaseName, instanceName, false);
			dataSourceForm.OnDialogClosed += frmDS_OnDialogClosed;
			dataSourceForm.ShowDialog(this, false);
		}

		/// <summary>
		/// The server, instance and DialogResult are read before Dispose so they are still
		/// available afterwards. Any result other than OK leaves the settings unchanged.
		/// </summary>
		private void frmDS_OnDialogClosed(object sender, EventArgs e)
		{
			var source = sender as frmDataSourceSelector;
			if (source == null)
				return;

			var databaseName = source.DatabaseServerName;
			var instanceName = source.DatabaseInstanceName;
			var dialogResult = source.DialogResult;

			source.Dispose();

			if (dialogResult != DialogResult.OK)
				return;

		    // A SqlException, or a database without the UEMEvents table, shows a message and
		    // returns before anything is saved. Settings change only once this check passes.
		    bool isGenGet = false;

            try
            {
                isGenGet = Database.IsGenGETDatabase(databaseName, instanceName, "UEMEvents");
            }
            catch (SqlException ex)
            {
                frmMessageBox.ShowDialog(databaseName + "->" + instanceName + " is not a valid GenGET database or is inaccessible:\n\n" + ex.Message, "Data Source Not Selected");
                return;
            }

		    if (!isGenGet)
		    {
		        frmMessageBox.ShowDialog(databaseName + "->" + instanceName+ " is not a valid GenGET database:\n\nSelected database does not contain the UEMEvents table.", "Data Source Not Selected");
		        return;
		    }

			GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName, databaseName);
			GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance, instanceName);

			// The label is updated, but the list is not reloaded; the next load uses the new
			// source.
			if (string.IsNullOrEmpty(databaseName) || string.IsNullOrEmpty(instanceName))
			{
				this.lblGenGETDataSourceValue.Text = "(Not Selected)";
				return;
			}

			this.lblGenGETDataSourceValue.Text = databaseName + "->" + instanceName;
		}


		protected override void Control_TextChanged(object sender, System.EventArgs e)
		{
			base.Control_TextChanged(sender, e);
		}


		/// <summary>
		/// Disposes the designer components container, then lets the base form dispose the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSnmpAgentSelector));
			this.lblName = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lvList = new System.Windows.Forms.ListView();
			this.colAddress = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.btnChooseGenGETDatabase = new System.Windows.Forms.Button();
			this.lblGenGETDataSource = new System.Windows.Forms.Label();
			this.lblGenGETDataSourceValue = new System.Windows.Forms.Label();
			this.pnlBottom.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.pnlGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(0, 350);
			this.pnlBottom.Size = new System.Drawing.Size(456, 62);
			// 
			// lblSelected
			// 
			this.lblSelected.Location = new System.Drawing.Point(13, 33);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(179, 20);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(250, 20);
			// 
			// lblEntries
			// 
			this.lblEntries.Location = new System.Drawing.Point(14, 16);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.btnChooseGenGETDatabase);
			this.pnlTop.Controls.Add(this.lblGenGETDataSourceValue);
			this.pnlTop.Controls.Add(this.lblGenGETDataSource);
			this.pnlTop.Controls.Add(this.txtName);
			this.pnlTop.Controls.Add(this.lblName);
			this.pnlTop.Controls.Add(this.txtAddress);
			this.pnlTop.Controls.Add(this.lblAddress);
			this.pnlTop.Size = new System.Drawing.Size(456, 105);
			this.pnlTop.Controls.SetChildIndex(this.lblAddress, 0);
			this.pnlTop.Controls.SetChildIndex(this.txtAddress, 0);
			this.pnlTop.Controls.SetChildIndex(this.lblName, 0);
			this.pnlTop.Controls.SetChildIndex(this.txtName, 0);
			this.pnlTop.Controls.SetChildIndex(this.lblGenGETDataSource, 0);
			this.pnlTop.Controls.SetChildIndex(this.lblGenGETDataSourceValue, 0);
			this.pnlTop.Controls.SetChildIndex(this.btnChooseGenGETDatabase, 0);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(8, 72);
			// 
			// pnlGrid
			// 
			this.pnlGrid.Controls.Add(this.lvList);
			this.pnlGrid.Location = new System.Drawing.Point(0, 105);
			this.pnlGrid.Size = new System.Drawing.Size(456, 245);
			// 
			// lblName
			// 
			this.lblName.BackColor = System.Drawing.SystemColors.Control;
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblName.Location = new System.Drawing.Point(15, 75);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(146, 16);
			this.lblName.TabIndex = 168;
			this.lblName.Text = "Name (Contains):";
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(167, 42);
			this.txtAddress.MaxLength = 250;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(144, 20);
			this.txtAddress.TabIndex = 1;
			this.txtAddress.TextChanged += new System.EventHandler(this.Control_TextChanged);
			this.txtAddress.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
			// 
			// lblAddress
			// 
			this.lblAddress.BackColor = System.Drawing.SystemColors.Control;
			this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddress.Location = new System.Drawing.Point(15, 45);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(157, 16);
			this.lblAddress.TabIndex = 3;
			this.lblAddress.Text = "Address (Contains):";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(167, 72);
			this.txtName.MaxLength = 200;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(144, 20);
			this.txtName.TabIndex = 2;
			this.txtName.TextChanged += new System.EventHandler(this.Control_TextChanged);
			this.txtName.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
			// 
			// lvList
			// 
			this.lvList.AllowColumnReorder = true;
			this.lvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvList.CheckBoxes = true;
			this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAddress,
            this.colName});
			this.lvList.FullRowSelect = true;
			this.lvList.Location = new System.Drawing.Point(15, 15);
			this.lvList.MultiSelect = false;
			this.lvList.Name = "lvList";
			this.lvList.Size = new System.Drawing.Size(429, 212);
			this.lvList.TabIndex = 10;
			this.lvList.TabStop = false;
			this.lvList.UseCompatibleStateImageBehavior = false;
			this.lvList.View = System.Windows.Forms.View.Details;
			this.lvList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ListView_ItemCheck);
			this.lvList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
			this.lvList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
			// 
			// colAddress
			// 
			this.colAddress.Text = "Address";
			this.colAddress.Width = 184;
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 218;
			// 
			// btnChooseGenGETDatabase
			// 
			this.btnChooseGenGETDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChooseGenGETDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChooseGenGETDatabase.Location = new System.Drawing.Point(354, 41);
			this.btnChooseGenGETDatabase.Name = "btnChooseGenGETDatabase";
			this.btnChooseGenGETDatabase.Size = new System.Drawing.Size(90, 24);
			this.btnChooseGenGETDatabase.TabIndex = 6;
			this.btnChooseGenGETDatabase.Text = "Data Source...";
			this.btnChooseGenGETDatabase.UseVisualStyleBackColor = true;
			this.btnChooseGenGETDatabase.Click += new System.EventHandler(this.btnChooseGenGETDatabase_Click);
			// 
			// lblGenGETDataSource
			// 
			this.lblGenGETDataSource.BackColor = System.Drawing.SystemColors.Control;
			this.lblGenGETDataSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGenGETDataSource.Location = new System.Drawing.Point(15, 15);
			this.lblGenGETDataSource.Name = "lblGenGETDataSource";
			this.lblGenGETDataSource.Size = new System.Drawing.Size(157, 16);
			this.lblGenGETDataSource.TabIndex = 213;
			this.lblGenGETDataSource.Text = "GenGET Data Source:";
			// 
			// lblGenGETDataSourceValue
			// 
			this.lblGenGETDataSourceValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGenGETDataSourceValue.BackColor = System.Drawing.SystemColors.Control;
			this.lblGenGETDataSourceValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGenGETDataSourceValue.Location = new System.Drawing.Point(164, 15);
			this.lblGenGETDataSourceValue.Name = "lblGenGETDataSourceValue";
			this.lblGenGETDataSourceValue.Size = new System.Drawing.Size(280, 14);
			this.lblGenGETDataSourceValue.TabIndex = 214;
			this.lblGenGETDataSourceValue.Text = "(Not Selected)";
			// 
			// frmSnmpAgentSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(456, 412);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(443, 220);
			this.Name = "frmSnmpAgentSelector";
			this.Text = "Select SNMP Agents";
			this.Load += new System.EventHandler(this.frmSnpAgentSelector_Load);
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
