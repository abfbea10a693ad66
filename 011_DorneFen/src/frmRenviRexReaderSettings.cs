using System;
using System.Windows.Forms;

namespace DorneFen
{
    /// <summary>
    /// The settings dialog of the DIP reader module: the list of reader connections (ucReaderList)
    /// with OK and Cancel. OK is refused with a message while an entry is not valid; after OK,
    /// Settings holds the given settings with their "Clients" taken from the list.
    /// </summary>
    public class frmRenviRexReaderSettings : Form
    {
        private DrasaRex.Module.Settings fSettings;
        private ucReaderList readerList = new ucReaderList();

        public frmRenviRexReaderSettings(DrasaRex.Module.Settings settings)
        {
            fSettings = settings;
            Text = "DIP Reader Settings";
            ClientSize = new System.Drawing.Size(430, 365);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            readerList.Location = new System.Drawing.Point(0, 0);
            readerList.Size = new System.Drawing.Size(430, 320);
            readerList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            readerList.Settings = settings;

            Button ok = new Button();
            ok.Text = "OK";
            ok.Location = new System.Drawing.Point(262, 332);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.Location = new System.Drawing.Point(345, 332);
            cancel.DialogResult = DialogResult.Cancel;

            Controls.Add(readerList);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DrasaRex.Module.Settings Settings
        {
            get { return fSettings; }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string message = readerList.InvalidSettingsMessage;
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fSettings["Clients"] = readerList.Settings["Clients"];
            DialogResult = DialogResult.OK;
        }
    }
}
