/*
 * Shows a ToSQL module's connection string and DB queue folder in two text boxes and its reader
 * clients as pipe names in a grid, and writes all of them back on OK. The grid stays empty until
 * LoadReaders is called, and LoadReaders raises CreateReaderSettingControl once per reader, so
 * handlers should be attached first. Loaded reader settings are kept in a list whose indexes match
 * the grid rows, so OK updates each loaded setting in place and adds new ones for new rows.
 */
namespace DrasaRex.Module.ToSQL
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using DrasaRex.CMAF;
	using DrasaRex.Windows.Forms;

	/// <summary>
	/// Edits the settings of a ToSQL module: the connection string, the DB queue folder and the
	/// reader clients it stores ("ReaderSettings", one row per reader, by its pipe).
	/// OK writes them back into the settings given.
	/// </summary>
	public class SettingsDialog : Form
	{
		public event CreateCustomeReaderSettingControlEventHandler CreateReaderSettingControl;

		private Settings fSettings;
		private TextBox fConnectionString = new TextBox();
		private TextBox fDBQPath = new TextBox();
		private DataGridView fReaders = new DataGridView();
		private List<CMAFReaderSetting> fReaderSettings = new List<CMAFReaderSetting>();

		public SettingsDialog(Settings settings, bool readOnly)
		{
			fSettings = settings;
			Text = "ToSQL Settings";
			Width = 600;
			Height = 350;

			TableLayoutPanel fields = new TableLayoutPanel();
			fields.Dock = DockStyle.Top;
			fields.Height = 60;
			fields.ColumnCount = 2;
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			fields.Controls.Add(new Label { Text = "Connection string", AutoSize = true }, 0, 0);
			fields.Controls.Add(fConnectionString, 1, 0);
			fields.Controls.Add(new Label { Text = "DB queue folder", AutoSize = true }, 0, 1);
			fields.Controls.Add(fDBQPath, 1, 1);
			fConnectionString.Dock = DockStyle.Fill;
			fDBQPath.Dock = DockStyle.Fill;
			// A missing key, or a value that is not a string, shows an empty box.
			fConnectionString.Text = settings.ContainsKey(ToSQLModule.ConnectionString) ? settings[ToSQLModule.ConnectionString] as string : string.Empty;
			fDBQPath.Text = settings.ContainsKey(ToSQLModule.DBQPath) ? settings[ToSQLModule.DBQPath] as string : string.Empty;

			fReaders.Dock = DockStyle.Fill;
			fReaders.Columns.Add(CMAFReaderSetting.PipeSettingName, "Reader pipe");
			fReaders.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			// The Fill grid is added first, so the fields docked at the top and the bar at the
			// bottom take their space before the grid does.
			Controls.Add(fReaders);
			Controls.Add(fields);
			Button ok = DialogButtons.AddOkCancel(this, ok_Click);

			// Read-only mode also disables OK, so nothing is written back; Cancel still closes the
			// dialog.
			fConnectionString.ReadOnly = fDBQPath.ReadOnly = fReaders.ReadOnly = readOnly;
			fReaders.AllowUserToAddRows = !readOnly;
			ok.Enabled = !readOnly;
		}

		/// <summary>
		/// Lists the reader clients of the settings, one row each.
		/// </summary>
		public void LoadReaders()
		{
			fReaders.Rows.Clear();
			fReaderSettings.Clear();
			// Both lists are cleared first to keep them index-aligned; with no Settings under
			// "ReaderSettings", the grid stays empty.
			if (!fSettings.ContainsKey("ReaderSettings") || !(fSettings["ReaderSettings"] is Settings)) return;
			foreach (CMAFReaderSetting rs in CMAFReaderSetting.Translate((Settings)fSettings["ReaderSettings"]))
			{
				fReaderSettings.Add(rs);
				fReaders.Rows.Add(rs.ContainsKey(CMAFReaderSetting.PipeSettingName) ? rs[CMAFReaderSetting.PipeSettingName] : null);
				if (CreateReaderSettingControl != null)
					CreateReaderSettingControl(this, new AddReaderSettingControlEventArgs());
			}
		}

		private void ok_Click(object sender, EventArgs e)
		{
			fSettings[ToSQLModule.ConnectionString] = fConnectionString.Text;
			fSettings[ToSQLModule.DBQPath] = fDBQPath.Text;
			Settings readers = new Settings("ReaderSettings");
			foreach (DataGridViewRow row in fReaders.Rows)
			{
				if (row.IsNewRow || row.Cells[0].Value == null) continue;
				CMAFReaderSetting rs = row.Index < fReaderSettings.Count ? fReaderSettings[row.Index] : new CMAFReaderSetting();
				rs[CMAFReaderSetting.PipeSettingName] = row.Cells[0].Value.ToString();
				// Keys are numbered by how many rows were kept: with rows 0 and 2 kept, they
				// become Reader0 and Reader1. A row past the loaded list gets a new
				// CMAFReaderSetting.
				readers["Reader" + readers.Count] = rs;
			}
			fSettings["ReaderSettings"] = readers;
		}
	}
}
