/*
 * Edits one network reader entry and converts it to and from a RenviRexReaderSettings object. The
 * Settings setter fills the four text boxes and keeps the security settings in fCMAF. The Security
 * button edits fCMAF in a dialog, and the Settings getter rebuilds a settings object from the
 * boxes plus fCMAF. The remove button only raises Remove, so the owning list must take the control
 * out. InvalidSettingsMessage and the validation handlers apply the same ValidationHelper rules to
 * each box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using DrasaRex.Windows.Forms.WindowsFormsHelper;
using DrasaRex.CMAF;
using DrasaRex.Configuration;

namespace DorneFen
{
	public partial class ucReaderEntry : DrasaRex.Windows.Forms.ControlListControlBase
	{
		/// <summary>
		/// -1 means no default port was supplied, and defaultPort then reports an empty string.
		/// </summary>
		private int fdefaultPort = -1;
		public string defaultPort
		{ get { if (this.fdefaultPort != -1) { return this.fdefaultPort.ToString(); } else { return ""; } } }

		public ucReaderEntry()
		{
			InitializeComponent();
		}

		public ucReaderEntry(RenviRexReaderSettings tss) : this()
		{
			if (tss == null) return;
			this.Settings = tss;
		}

		/// <summary>
		/// The default port is stored before Settings is assigned because the setter reads
		/// defaultPort when tss has no endpoint.
		/// </summary>
		public ucReaderEntry(int defPort, RenviRexReaderSettings tss) : this()
		{
			this.fdefaultPort = defPort;
			this.Settings = tss;
		}

		public event EventHandler Remove;

		/// <summary>
		/// Holds the security settings between the setter, the Security dialog and the getter; when
		/// it is null, the getter and the dialog fall back to the default user.
		/// </summary>
		private DrasaRex.Module.Settings fCMAF;
		public RenviRexReaderSettings Settings
		{
			get
			{
				RenviRexReaderSettings returnValue = new RenviRexReaderSettings();
				try
				{
                    IPAddress resultAddr = IPAddress.Any;
                    // On a failed parse TryParse sets resultAddr to null, so the IPEndPoint
                    // constructor throws and control also goes to the catch block.
                    IPAddress.TryParse(this.stxtIpAddress.Text, out resultAddr);
					returnValue.LocalEndPoint = new IPEndPoint(resultAddr, Convert.ToInt32(this.stxtPort.Text));
					returnValue.TCPPipe.Pipe = this.stxtPipe.Text;
                    returnValue.UnitAddress = this.stxtUnit.Text;

					if (this.fCMAF == null) returnValue.TCPPipe.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
					else returnValue.TCPPipe.CMAF = fCMAF;
				}
				catch (Exception)
				{
					// The fallback keeps the pipe text but resets security to the default user and
					// leaves UnitAddress unset.
					IPAddress defAddress = IPAddress.Any;
					IPAddress.TryParse("127.0.0.1", out defAddress);
					returnValue.LocalEndPoint = new IPEndPoint(defAddress, 8999);
					if (returnValue.TCPPipe != null)
                    {
						returnValue.TCPPipe.Pipe = this.stxtPipe.Text;
                        returnValue.TCPPipe.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
                    }
				}
				return returnValue;
			}
			set
			{
                // A settings object without an endpoint shows an empty address and the default
                // port text, which is empty unless a default port was given.
                stxtIpAddress.Text = value.LocalEndPoint != null ? value.LocalEndPoint.Address.ToString() : "";
                stxtPort.Text = value.LocalEndPoint != null ? value.LocalEndPoint.Port.ToString() : defaultPort;
				stxtUnit.Text = value.UnitAddress != null ? value.UnitAddress : "";
				if (value.TCPPipe == null) stxtPipe.Text = String.Empty;
				else stxtPipe.Text = value.TCPPipe.Pipe != null ? value.TCPPipe.Pipe.ToString() : "";

				// Without a pipe the entry starts with default security, so the getter and dialog
				// have values to work from.
				if (value.TCPPipe == null) fCMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
				else fCMAF = value.TCPPipe.CMAF;
			}
		}

		/// <summary>
		/// The dialog works on a Settings object with fCMAF under the key "CMAF", and only OK
		/// copies the edited value back; Cancel keeps the previous security.
		/// </summary>
		private void btnSecurity_Click(object sender, EventArgs e)
		{
			DrasaRex.CMAF.CMAFSettingsDialog cmafSettingsDialog = new DrasaRex.CMAF.CMAFSettingsDialog();
			DrasaRex.Module.Settings cmafSettings = new DrasaRex.Module.Settings(string.Empty);

			if (this.fCMAF == null) this.fCMAF = DrasaRex.CMAF.CMAFUser.Translate(DrasaRex.CMAF.CMAFUser.DefaultCMAFUser());
			cmafSettings["CMAF"] = this.fCMAF;
			cmafSettingsDialog.Settings = cmafSettings;

			cmafSettingsDialog.Text += " for TCP Reader";
			if (cmafSettingsDialog.ShowDialog() == DialogResult.OK)
			{
				cmafSettings = cmafSettingsDialog.Settings;
				this.fCMAF = (DrasaRex.Module.Settings)cmafSettings["CMAF"];
			}
			cmafSettingsDialog.Dispose();
		}

		/// <summary>
		/// With no subscriber the click does nothing.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.Remove != null)
				this.Remove(this, new EventArgs());
		}

		/// <summary>
		/// Produces one line per failing field, with a "Reader settings:" heading added in front;
		/// an empty string means every field passed.
		/// </summary>
		public string InvalidSettingsMessage
		{
			get
			{
				StringBuilder returnValue = new StringBuilder();
				if (!ValidationHelper.isValidIpAddress(this.stxtIpAddress.Text)) returnValue.AppendLine("IP Address is not valid.");
				if (!ValidationHelper.isValidPortValue(this.stxtPort.Text)) returnValue.AppendLine("IP Port is not valid.");
				if (!ValidationHelper.isValidCmafPipeName(this.stxtPipe.Text)) returnValue.AppendLine("Pipename is not valid.");
				if (!ValidationHelper.isPositiveInteger(this.stxtUnit.Text)) returnValue.AppendLine("Unit Address is not valid.");

				if (!string.IsNullOrEmpty(returnValue.ToString()))
					returnValue.Insert(0, "Reader settings:\n");
				return returnValue.ToString();
			}
		}

        /// <summary>
        /// These handlers only ever set Invalid, so input that passes leaves v.validity as it was
        /// received.
        /// </summary>
        private void stxtIpAddress_ExternalValidation(DrasaRex.Windows.Forms.SuperTextBox.ValidationEventArgs v)
        {
			if (!ValidationHelper.isValidIpAddress(this.stxtIpAddress.Text)) v.validity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
        }

        private void stxtPort_ExternalValidation(DrasaRex.Windows.Forms.SuperTextBox.ValidationEventArgs v)
        {
			if (!ValidationHelper.isValidPortValue(this.stxtPort.Text)) v.validity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
        }

        private void stxtPipe_ExternalValidation(DrasaRex.Windows.Forms.SuperTextBox.ValidationEventArgs v)
        {
			if (!ValidationHelper.isValidCmafPipeName(this.stxtPipe.Text)) v.validity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
        }

        private void stxtUnit_ExternalValidation(DrasaRex.Windows.Forms.SuperTextBox.ValidationEventArgs v)
        {
			if (!ValidationHelper.isPositiveInteger(this.stxtUnit.Text)) v.validity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
        }
    }
}
