/*
 * Shows the connection settings as a modal dialog for a presenter and reports every edit back to
 * it by property name through ViewPropertyChanged. The presenter fills the view through the
 * interface properties: the source list first, then the chosen source and the other values.
 * Choosing a source switches the layout between a multi-address repeater view and a single-host
 * view with port, peer ID and key. OK and Cancel only hand off to the presenter, which decides
 * when CloseView ends the ShowDialog loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Genesis.Helper_Classes;
using GenWatchHelper;
using GW_Trbo;
using GW_TrboApp;

namespace SylaRen.Forms
{
    [ExcludeFromCodeCoverage]
    public partial class TRBOSettingsView : Form, ITRBOSettingsView
    {
        #region Private Members
        /// <summary>
        /// True while the source list is being bound, so selection changes caused by binding redraw
        /// the layout without notifying the presenter.
        /// </summary>
        bool _loading;
        #endregion

        #region ITRBOSettingsView Members
        public ITRBOSettingsPresenter Presenter { private get; set; }

        public TrboConnection.Sources Source
        {
            // The combo's values are the list keys stored as strings, so a key of 3 is held as "3"
            // and read back here as source 3.
            get { return (TrboConnection.Sources)(Convert.ToInt32(cbSource.SelectedValue)); }
            set { cbSource.SelectedValue = ((int)value).ToString(); }
        }

        public SortedList<int, string> Sources
        {
            set { LoadSourcesList(value); }
        }

        public String IPAddress
        {
            get { return txtIPAddress.Text; }
            set { txtIPAddress.Text = value; }
        }

        public int Port
        {
            get { return Convert.ToInt32(nudPort.Value); }
            // Port must be within 1 to 65535, or NumericUpDown throws. Setting the value also
            // raises ValueChanged, so the presenter is told "Port" even when it made the change
            // itself.
            set { nudPort.Value = value; GenWatchHelper.GWCommon.formatNumericUpDownValue(nudPort); }
        }

        public int PeerId
        {
            get { return Convert.ToInt32(nudPeerID.Value); }
            // Peer ID has the same 1 to 65535 limit and also notifies the presenter with "PeerId"
            // when set.
            set { nudPeerID.Value = value; GenWatchHelper.GWCommon.formatNumericUpDownValue(nudPeerID); }
        }

        public String Authentication
        {
            get { return txtAuthentication.Text; }
            set { txtAuthentication.Text = value; }
        }

        public Boolean OTALogging
        {
            get { return chkOTALogging.Checked; }
            set { chkOTALogging.Checked = value; }
        }

        private List<RfSlot> _rfSlots;
        public List<RfSlot> RfSlots
        {
            get { return _rfSlots; }
            // Replacing the list rewrites the read-out box at once; adding to the returned list
            // later does not.
            set 
            { 
                _rfSlots = value;
                ShowRFControlStationIPAddresses();
            }
        }

        public Boolean ReportLEPackets
        {
            get { return chkShowLePackets.Checked; }
            set { chkShowLePackets.Checked = value; }
        }
        #endregion

        #region Constructor
        public TRBOSettingsView()
        {
            // Marks the view as loading until the designer controls and the empty slot list exist.
            _loading = true;
            InitializeComponent();
            _rfSlots = new List<RfSlot>();
            _loading = false;
        }
        #endregion

        #region UI Event Function Members
        private void cbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The repeater source shows the multi-line address box, the Edit button and OTA
            // logging. Every other source shows one IP address, port, peer ID, key and the LE
            // packet option. Both check boxes sit at the same spot, so exactly one is visible.
            if (Source == TrboConnection.Sources.RfControlStation)
            {
                lblHostName.Text = "IP Address(es)";
                txtAuthentication.Enabled = false;
                btnEditIpAddresses.Visible = true;
                txtRFControlStationIPAddresses.Visible = true;
                txtIPAddress.Visible = false;
                lblPortLabel.Visible = false;
                nudPort.Visible = false;
                lblPeerIdLabel.Visible = false;
                nudPeerID.Visible = false;
                lblAuthenticationLabel.Visible = false;
                txtAuthentication.Visible = false;
                chkShowLePackets.Visible = false;
                chkOTALogging.Visible = true;
            }
            else
            {
                lblHostName.Text = "IP Address";
                txtAuthentication.Enabled = true;
                btnEditIpAddresses.Visible = false;
                txtRFControlStationIPAddresses.Visible = false;
                txtIPAddress.Visible = true;
                lblPortLabel.Visible = true;
                nudPort.Visible = true;
                lblPeerIdLabel.Visible = true;
                nudPeerID.Visible = true;
                lblAuthenticationLabel.Visible = true;
                txtAuthentication.Visible = true;
                chkShowLePackets.Visible = true;
                chkOTALogging.Visible = false;
            }
            if (!_loading)
            {
                Presenter.ViewPropertyChanged("Source");
            }
        }

        private void btnEditIpAddresses_Click(object sender, EventArgs e)
        {
            Presenter.EditIpAddresses();
        }
        #endregion

        #region ITRBOSettingsView Function Members
        public void CloseView()
        {
            this.Close();
        }

        public void ShowView()
        {
            this.ShowDialog();
        }
        #endregion

        #region Private Function Members
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Failing validation keeps the dialog open and skips Save.
            if (Source != TrboConnection.Sources.RfControlStation && !ValidationHelper.IsValidIPAddress(txtIPAddress.Text))
            {
                MessageBox.Show("Invaid IP Address.", "Validation Failed");
                return;
            }
            Presenter.Save();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Presenter.Cancel();
        }

        private void txtAuthentication_TextChanged(object sender, EventArgs e)
        {
            Presenter.ViewPropertyChanged("Authentication");
        }

        private void txtIPAddress_TextChanged(object sender, EventArgs e)
        {
            Presenter.ViewPropertyChanged("IPAddress");
        }

        private void chkOTALogging_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.ViewPropertyChanged("OTALogging");
        }

        private void nudPort_ValueChanged(object sender, EventArgs e)
        {
            // This handler also runs when the Port setter assigns a value, so the presenter hears
            // of both user and programmatic changes.
            GenWatchHelper.GWCommon.formatNumericUpDownValue(nudPort);
            Presenter.ViewPropertyChanged("Port");
        }

        private void nudPeerID_ValueChanged(object sender, EventArgs e)
        {
            GenWatchHelper.GWCommon.formatNumericUpDownValue(nudPeerID);
            Presenter.ViewPropertyChanged("PeerId");
        }

        private void chkShowLePackets_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.ViewPropertyChanged("ReportLEPackets");
        }

        private void txtAuthentication_Leave(object sender, EventArgs e)
        {
            string old = txtAuthentication.Text;
            // Strips every non-hex character, so "AB-12" becomes "AB12". The control already
            // upper-cases typed letters. Setting Text raises TextChanged, so the presenter is told
            // "Authentication" again with the cleaned key.
            txtAuthentication.Text = Regex.Replace(txtAuthentication.Text, @"[^0-9a-fA-F]", "");
            if (old != txtAuthentication.Text)
            {
                MessageBox.Show(@"Authentication Key contained invalid characters, which were removed. This field must be blank or contain a hexadecimal number.", @"Invalid Chracters Removed", MessageBoxButtons.OK);
            }
        }

        private void ShowRFControlStationIPAddresses()
        {
            string ipAddresses = "";
            foreach (var rfSlot in RfSlots)
            {
                // Each address ends with CRLF, so two slots give two lines plus a trailing line
                // break. An empty list gives an empty box.
                ipAddresses = ipAddresses + rfSlot.IPAddress + "\r\n";
            }
            txtRFControlStationIPAddresses.Text = ipAddresses;
        }

        private void LoadSourcesList(SortedList<int, string> list)
        {
            ArrayList rows = new ArrayList();
            foreach (KeyValuePair<int, string> item in list)
            {
                // Keys become string values and dictionary values become display text. The
                // SortedList keeps the rows in ascending key order.
                rows.Add(new GenWatchHelper.ComboBoxItemObject(item.Key.ToString(), item.Value));
            }

            // Binding can change the selected index. The flag lets the layout update while keeping
            // the presenter from hearing of a source change during the load.
            _loading = true;
            cbSource.SetArrayListDataSource(rows);
            _loading = false;
        }
        #endregion
    }
}
