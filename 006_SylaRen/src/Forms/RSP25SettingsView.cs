/*
 * The RS-P25 settings dialog: the COM port and whether the receiver is a serial one or a
 * Millennium radio. Edits go to the presenter by name; OK saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GenWatchHelper;

namespace SylaRen.Forms
{
    internal class RSP25SettingsView : DialogViewBase, IRSP25SettingsView
    {
        /// <summary>
        /// DropDown rather than DropDownList, so a port name can be typed as well as picked; Port
        /// reads and writes that typed Text.
        /// </summary>
        private readonly ComboBox cbPort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Left = 120, Top = 20, Width = 170 };
        private readonly ComboBox cbConnectionType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 60, Width = 170 };

        public RSP25SettingsView()
        {
            Text = "RSP25 Settings";
            ClientSize = new Size(320, 140);
            Controls.Add(new Label { Text = "COM Port", Left = 12, Top = 23, Width = 100 });
            Controls.Add(new Label { Text = "Connection Type", Left = 12, Top = 63, Width = 100 });
            Controls.Add(cbPort);
            Controls.Add(cbConnectionType);
            // The list's values must be the enum's numbers, because ConnectionType writes the
            // number as text and reads SelectedValue back through Convert.ToInt32.
            cbConnectionType.SetEnumDataSource(typeof(FitRSP25.ConnectionTypes));
            btnCancel.Visible = false;
            // The presenter gets only the name of the changed field and must read the value back
            // through Port or ConnectionType; changes made while Presenter is still null are
            // dropped.
            cbPort.TextChanged += (s, e) => { if (Presenter != null) Presenter.ViewPropertyChanged("Port"); };
            cbConnectionType.SelectedIndexChanged += (s, e) => { if (Presenter != null) Presenter.ViewPropertyChanged("ConnectionType"); };
            // OK needs Presenter to be set before the dialog is shown.
            btnOK.Click += (s, e) => Presenter.Save();
        }

        public ISimpleDialogPresenter Presenter { get; set; }

        public string[] Ports
        {
            set { cbPort.Items.Clear(); cbPort.Items.AddRange(value); }
        }

        public string Port
        {
            get { return cbPort.Text; }
            set { cbPort.Text = value; }
        }

        public FitRSP25.ConnectionTypes ConnectionType
        {
            // With nothing selected, SelectedValue is null and Convert.ToInt32 gives 0, so the
            // enum value numbered 0 comes back.
            get { return (FitRSP25.ConnectionTypes)Convert.ToInt32(cbConnectionType.SelectedValue); }
            set { cbConnectionType.SelectedValue = ((int)value).ToString(); }
        }
    }
}
