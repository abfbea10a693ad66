/*
 * The small dialogs of the main window, each a plain form behind its view interface: the
 * connection chooser, the RS-P25 settings, the packet-type filter, the packet details and the
 * About box. A dialog reports each edit to its presenter by property name and leaves closing to
 * the presenter (OK saves, Cancel or the close box cancels where the presenter can cancel).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GenWatchHelper;

namespace SylaRen.Forms
{
    /// <summary>
    /// A fixed dialog with an OK and a Cancel button along the bottom.
    /// </summary>
    public class DialogViewBase : Form
    {
        /// <summary>
        /// DialogResult stays None, so neither a click nor Enter (this is the AcceptButton) closes
        /// the form by itself; the form stays open until the presenter calls CloseView.
        /// </summary>
        protected readonly Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.None };
        protected readonly Button btnCancel = new Button { Text = "Cancel" };
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };

        public DialogViewBase()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 220);
            // With right-to-left flow, the first control added sits at the right edge, so Cancel
            // ends up rightmost and OK sits to its left.
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void CloseView()
        {
            Close();
        }
    }

    public class ChooseConnectionView : DialogViewBase, IChooseConnectionView
    {
        private readonly ListBox lbConnections = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private bool _closingFromPresenter;

        public ChooseConnectionView()
        {
            Text = "Choose Connection";
            Controls.Add(lbConnections);
            // Docking is laid out from the back of the z-order, so bringing the Fill list to the
            // front makes it take only the space left above the bottom-docked button panel.
            lbConnections.BringToFront();
            lbConnections.DisplayMember = "Value";
            // The Presenter check is needed because setting Connections can raise this event
            // before a presenter has been assigned.
            lbConnections.SelectedIndexChanged += (s, e) => { if (Presenter != null) Presenter.ViewPropertyChanged("Connection"); };
            lbConnections.DoubleClick += (s, e) => Accept();
            btnOK.Click += (s, e) => Accept();
            // Unlike the OK path, this calls the presenter directly and does not set
            // _closingFromPresenter.
            btnCancel.Click += (s, e) => Presenter.Cancel();
            // Closing with the close box counts as Cancel.
            FormClosing += (s, e) => { if (!_closingFromPresenter && Presenter != null && e.CloseReason == CloseReason.UserClosing) { _closingFromPresenter = true; Presenter.Cancel(); } };
        }

        public ICancelableDialogPresenter Presenter { get; set; }

        public IDictionary<int, string> Connections
        {
            // The list is ordered by connection ID and shows each pair's Value. Each item is a
            // KeyValuePair<int, string>, which the Connection getter and setter cast back.
            set { lbConnections.DataSource = value.OrderBy(c => c.Key).ToList(); }
        }

        /// <summary>
        /// The chosen connection's ID as text; an ID not in the list selects nothing.
        /// </summary>
        public string Connection
        {
            // An empty string means nothing is selected; Accept relies on this.
            get { return lbConnections.SelectedItem == null ? string.Empty : ((KeyValuePair<int, string>)lbConnections.SelectedItem).Key.ToString(); }
            set
            {
                for (int i = 0; i < lbConnections.Items.Count; i++)
                {
                    // The IDs are compared as text, so "7" selects the entry with ID 7 but "07"
                    // matches nothing and leaves the current selection unchanged.
                    if (((KeyValuePair<int, string>)lbConnections.Items[i]).Key.ToString() == value)
                    {
                        lbConnections.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        private void Accept()
        {
            // OK or a double-click with nothing selected does nothing, and the dialog stays open.
            if (string.IsNullOrEmpty(Connection)) return;
            // This is set before Save, so when the presenter closes the form, the FormClosing
            // handler does not also call Cancel.
            _closingFromPresenter = true;
            Presenter.Save();
        }
    }

    internal class PacketTypeFilterSettingsView : DialogViewBase, IPacketTypeFilterSettingsView
    {
        private readonly CheckedListBox clbPacketTypes = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        public PacketTypeFilterSettingsView()
        {
            Text = "Filter By Packet Type";
            ClientSize = new Size(320, 360);
            Controls.Add(clbPacketTypes);
            clbPacketTypes.BringToFront();
            // Only OK is offered, and no FormClosing handler is attached, so closing with the
            // close box never reaches the presenter.
            btnCancel.Visible = false;
            btnOK.Click += (s, e) =>
            {
                // The presenter is told the check states changed before Save, so it can read
                // PacketTypes first and then save them.
                Presenter.ViewPropertyChanged("PacketTypes");
                Presenter.Save();
            };
        }

        public ISimpleDialogPresenter Presenter { get; set; }

        /// <summary>
        /// Each packet type seen, checked while it is shown.
        /// </summary>
        public SortedList<string, bool> PacketTypes
        {
            get
            {
                // A new list is built from the check boxes on each read. For example, items "A"
                // (checked) and "B" (unchecked) give {A: true, B: false}. Keys come from a
                // SortedList, so they cannot repeat.
                var packetTypes = new SortedList<string, bool>();
                for (int i = 0; i < clbPacketTypes.Items.Count; i++)
                {
                    packetTypes.Add((string)clbPacketTypes.Items[i], clbPacketTypes.GetItemChecked(i));
                }
                return packetTypes;
            }
        }

        public void InitializePacketTypes(SortedList<string, bool> packetTypes)
        {
            // The old items are cleared first, so each call replaces the list rather than adding
            // to it.
            clbPacketTypes.Items.Clear();
            foreach (KeyValuePair<string, bool> packetType in packetTypes)
            {
                clbPacketTypes.Items.Add(packetType.Key, packetType.Value);
            }
        }
    }

    /// <summary>
    /// The decoded fields of one packet, one row a field.
    /// </summary>
    public class PacketInfoView : Form
    {
        public PacketInfoView(IPacketInfoModel model)
        {
            Text = "Packet Details";
            ClientSize = new Size(420, 480);
            StartPosition = FormStartPosition.CenterParent;
            // The rows are filled once from model.Fields here; a later change to the model is not
            // shown.
            var lvFields = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            lvFields.Columns.Add("Field", 170);
            lvFields.Columns.Add("Value", 220);
            foreach (KeyValuePair<string, string> field in model.Fields)
            {
                lvFields.Items.Add(new ListViewItem(new[] { field.Key, field.Value }));
            }
            Controls.Add(lvFields);
        }
    }
}

namespace SylaRen.Views
{
    public class AboutBox : SylaRen.Forms.DialogViewBase
    {
        public AboutBox()
        {
            Text = "About";
            ClientSize = new Size(320, 120);
            btnCancel.Visible = false;
            // With DialogResult OK, the About box closes itself on OK or Enter, because it has no
            // presenter to close it.
            btnOK.DialogResult = DialogResult.OK;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Genesis Field Investigation Tool\nVersion " + Assembly.GetExecutingAssembly().GetName().Version
            });
        }
    }
}
