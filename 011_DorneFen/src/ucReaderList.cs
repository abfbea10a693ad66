/*
 * Shows a scrolling list of reader entries and converts it to and from one Settings object through
 * RenviRexReaderSettings.Translate. The setter rebuilds the entries, the add button appends an empty
 * one, and each entry's Remove event takes that entry out of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRex.Module;
using System.Xml.Serialization;

namespace DorneFen
{
	public partial class ucReaderList : UserControl
	{
		private DrasaRex.Module.Settings fSettings;
		public DrasaRex.Module.Settings Settings
		{
			get
			{
				List<RenviRexReaderSettings> readers = new List<RenviRexReaderSettings>();

				// Every child of flpList is cast to ucReaderEntry, so AddControl must only receive
				// reader entries; the order of the entries is the order of the saved readers.
				foreach (ucReaderEntry control in this.flpList.Controls)
					readers.Add(control.Settings);

				return RenviRexReaderSettings.Translate(readers.ToArray());
			}
			set
			{
				this.fSettings = value;
				// The list is cleared first so that assigning Settings replaces the existing
				// entries rather than adding to them.
				Control[] oldEntries = this.flpList.Controls.Cast<Control>().ToArray();
				this.flpList.Controls.Clear();
				foreach (Control oldEntry in oldEntries)
					oldEntry.Dispose();

				RenviRexReaderSettings[] readers = RenviRexReaderSettings.Translate(value);

				if (readers == null) return;

				foreach (RenviRexReaderSettings reader in readers)
					if (reader != null)
						this.AddReader(reader);
			}
		}

		public string InvalidSettingsMessage
		{
			get
			{
				// Returns only the message of the first invalid entry, so later entries are
				// checked only after earlier ones pass.
				foreach (ucReaderEntry reader in this.flpList.Controls)
				{
					string message = reader.InvalidSettingsMessage;

					if (!string.IsNullOrEmpty(message))
						return message;
				}

				return string.Empty;
			}
		}

		public ucReaderList()
		{
			InitializeComponent();
		}

		private void AddReader()
		{
			this.AddReader(null);
		}

		private void AddReader(RenviRexReaderSettings settings)
		{
			ucReaderEntry control = new ucReaderEntry();
			if (settings != null)
				control.Settings = settings;

			control.Remove += new EventHandler(reader_Remove);

			this.AddControl(control);
		}

		public void AddControl(Control control)
		{
			this.flpList.Controls.Add(control);
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			this.AddReader();
		}

		/// <summary>
		/// The sender is the entry that raised Remove.
		/// </summary>
		private void reader_Remove(object sender, EventArgs e)
		{
			ucReaderEntry entry = sender as ucReaderEntry;
			this.flpList.Controls.Remove(entry);
			if (entry != null)
			{
				entry.Remove -= new EventHandler(reader_Remove);
				entry.Dispose();
			}
		}
	}
}
