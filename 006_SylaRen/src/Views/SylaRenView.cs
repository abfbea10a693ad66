/*
 * Drains live packets from the active feed connection on a UI timer and routes each one to the
 * message list, the channel panel through the presenter, the busy list and the activity list. The
 * feed connection is held in _connection. It is created either by DetectAndStartConnection or by
 * the TRBO settings callback, and it is released only by StopConnection, which first drains
 * whatever is still queued. Each data packet passes through a fixed order of steps: fill in the
 * channel key, check the system ID against the licence, update the channel display, track busies,
 * then apply the duplicate, throttle and packet-type filters before an activity row is added.
 * Presenter must be assigned before any menu handler, closing or packet processing runs, because
 * those paths call it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using Genesis.Components;
using GenWatchHelper;
using SylaRen.Presenters;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Xml.Linq;
using SylaRen.Forms;
using SylaRen.Models;
using GenWatchBase;
using GenWatchPacketClasses;
using GenWatchTools;
using static GW_Trbo.IP;

namespace SylaRen.Views
{
    /// <summary>
    /// Main window behind ISylaRenView. The presenter reads and writes its layout and filter
    /// settings through the public properties, and the form itself handles menus, connection
    /// lifetime and per-packet display.
    /// </summary>
    internal class SylaRenView : Form, ISylaRenView
    {
        #region Constants

        /// <summary>
        /// Smallest height in pixels that RenderActivityAndChannel leaves for the activity panel
        /// when both panels are shown.
        /// </summary>
        private const int MIN_ACTIVITY_HEIGHT = 50;
        public const int ELAPSED_TIME_SUBSTRING_LENGTH = 12;
        /// <summary>
        /// An open busy row is red and an ended one is white. The colour is also the only
        /// open/closed state, and it is what End of Busy matching checks, so changing these values
        /// changes the matching.
        /// </summary>
        private static readonly Color ACTIVE_BUSY_BG_COLOR = Color.Red;
        private static readonly Color ENDED_BUSY_BG_COLOR = Color.White;

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// ActivityKey of the last packet that got past the duplicate and throttle checks. With
        /// SuppressDuplicates on, the next packet is dropped when its key equals this one.
        /// </summary>
        private string _prevPacket = string.Empty;
        /// <summary>
        /// Consulted only while Throttle is checked and the packet is not ThrottleExempt. It
        /// decides from the raw statement and timestamp whether the packet passes.
        /// </summary>
        private readonly ThrottleObject _userThrottle = new ThrottleObject();
        /// <summary>
        /// Active feed, or null when none is running. ProcessMessageQueue, UpdateBusiesLabel and
        /// StopConnection all check for null, so clearing it is what stops display updates.
        /// </summary>
        private FitConnection _connection;
        private bool _isLicensed;
        private readonly ISylaRenPropertiesProvider _propertiesProvider;
        /// <summary>
        /// ID element value of the chosen Connection node. DetectAndStartConnection does nothing
        /// while this is empty.
        /// </summary>
        private string _connectionId = string.Empty;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// PacketTypes starts empty and grows as ProcessMessageQueue meets new packet types, unless
        /// the presenter replaces it with saved values.
        /// </summary>
        public SylaRenView()
        {
            InitializeComponent();
            _propertiesProvider = new SylaRenPropertiesProvider();
            PacketTypes = new SortedList<string, bool>();
        }

        #endregion Public Constructors

        #region Public Properties

        public SylaRenPresenter Presenter { get; set; }

        /// <summary>
        /// Backed by the menu check state, so the presenter's toggle and the menu always agree.
        /// Setting it re-lays out the panels at once.
        /// </summary>
        public bool ActivitiesVisible
        {
            get { return activityToolStripMenuItem.Checked; }
            set
            {
                activityToolStripMenuItem.Checked = value;
                RenderActivityAndChannel();
            }
        }

        /// <summary>
        /// Widths are read and written in the designer's column order (Description through Elapsed
        /// Time).
        /// </summary>
        public int[] ActivitiesColumnWidths
        {
            get { return ListViewColumnWidthsAsIntArray(lvActivity); }
            set { DeserializeAndSetListViewColumnWidths(lvActivity, value); }
        }

        public bool ChannelsVisible
        {
            get { return channelToolStripMenuItem.Checked; }
            set
            {
                channelToolStripMenuItem.Checked = value;
                RenderActivityAndChannel();
            }
        }

        public int ChannelsHeight
        {
            get { return pnlTopContainer.Height; }
            set { pnlTopContainer.Height = value; }
        }

        public int[] BusiesColumnWidths
        {
            get { return ListViewColumnWidthsAsIntArray(lvBusies); }
            set { DeserializeAndSetListViewColumnWidths(lvBusies, value); }
        }

        public int BusiesWidth
        {
            get { return pnlBusies.Width; }
            set { pnlBusies.Width = value; }
        }

        /// <summary>
        /// Because lvMessages is docked to the bottom, its height decides how much room pnlFill
        /// gets above it.
        /// </summary>
        public int MessagesHeight
        {
            get { return lvMessages.Height; }
            set { lvMessages.Height = value; }
        }

        public bool SuppressDuplicates
        {
            get { return suppressDuplicatesToolStripMenuItem.Checked; }
            set { suppressDuplicatesToolStripMenuItem.Checked = value; }
        }

        public bool Throttle
        {
            get { return throttleToolStripMenuItem.Checked; }
            set { throttleToolStripMenuItem.Checked = value; }
        }

        /// <summary>
        /// The setter writes both the label and the bar. ProgressBar.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum, which the designer leaves at the
        /// default of 0 to 100.
        /// </summary>
        public int LicensePercentRemaining
        {
            get { return pbTimeRemaining.Value; }
            set { DisplayLicenseRemaining(value); }
        }

        /// <summary>
        /// Maps each packet type name to whether its rows appear in the activity list. Types seen
        /// for the first time are added as true.
        /// </summary>
        public SortedList<string, bool> PacketTypes { get; set; }

        public bool IsLicensed
        {
            get
            {
                return _isLicensed;
            }
            set
            {
                // The field is stored before StopConnection and EnableControlsByLicenseStatus run,
                // because the latter reads IsLicensed to decide which controls are enabled.
                _isLicensed = value;

                // Stop connection and cleanup resources before giving user an option of stopping.
                if (!_isLicensed)
                {
                    StopConnection();
                }

                EnableControlsByLicenseStatus();
            }
        }

        /// <summary>
        /// Read by EnableControlsByLicenseStatus to choose between the Start Connection item and
        /// the TRBO item.
        /// </summary>
        public bool PreviouslyLicensed { get; set; }

        /// <summary>
        /// Allows access to connection nodes for the purpose of checking if more than one exists
        /// Only use this method for this purpose
        /// </summary>
        public XElement Connections
        {
            // Each read asks the presenter again, and btnStartConnection_Click reads it several
            // times during one click.
            get { return Presenter.FetchConnectionsFromModel(); }
        }
        #endregion Public Properties

        #region Public Methods

        public void ShowView()
        {
            // Modal: the call returns only when the form closes.
            ShowDialog();
        }

        public void CloseView()
        {
            Close();
        }

        /// <summary>
        /// Trace: IsLicensed false and PreviouslyLicensed false leaves the Connection menu enabled,
        /// hides Start Connection and shows TRBO. IsLicensed false and PreviouslyLicensed true
        /// disables the whole Connection menu. IsLicensed true enables the menu, and
        /// PreviouslyLicensed alone picks which start item is visible.
        /// </summary>
        private void EnableControlsByLicenseStatus()
        {
            // A chained assignment: the licence indicators show, and Start Connection is enabled,
            // exactly when IsLicensed is true.
            pbTimeRemaining.Visible = lblPercentRemaining.Visible = lblTimeRemaining.Visible = btnStartConnection.Enabled = IsLicensed;
            // Leave enable, even if not licensed, for GenWatch 3 connections
            connectionToolStripMenuItem.Enabled = IsLicensed || !PreviouslyLicensed;

            // Unclear why the RSP25 should be hidden if a TRBO license exists and vice-versa. Relates to GWQ863 (Offline Version warning)
            btnStartConnection.Visible = PreviouslyLicensed;
            TrboToolStripMenuItem.Visible = !PreviouslyLicensed;
        }

        /// <summary>
        /// StopConnection drains the queue into the lists before they are cleared. Stopping first
        /// means those late rows are wiped too, and the busy label then falls back to plain
        /// "Busies" because _connection is null.
        /// </summary>
        private void ResetConnection()
        {
            StopConnection();
            ClearChannels();
            ClearBusies();
            ClearActivities();
            UpdateBusiesLabel();
        }

        /// <summary>
        /// The channel object is cast to Panel, so an IChannelView that is not a Panel throws
        /// InvalidCastException here.
        /// </summary>
        public void AddChannel(IChannelView channel)
        {
            flpChannel.Controls.Add((Panel)channel);
        }

        /// <summary>
        /// Only a Connection node whose InputType is "RSP25" produces a connection here. For any
        /// other type _connection stays as it was, which after ResetConnection is null, so the
        /// start item is unchecked at the end.
        /// </summary>
        private void DetectAndStartConnection()
        {
            // If there is the choice of settings configured, determine which connection plugin to start
            if (!string.IsNullOrEmpty(_connectionId))
            {
                // Find corresponding connection for that connection
                XElement typeConnection = Connections.Elements().Where(e => e.Element("ID").Value == _connectionId).First();

                // Determine which input was selected in Settings
                XAttribute typeAttr = typeConnection.Attribute("InputType");
                if (typeAttr != null && typeAttr.Value == "RSP25")
                {
                    RSP25SettingsModel rSP25SettingsModel = new RSP25SettingsModel(_propertiesProvider);
                    // The RSP25 settings dialog runs modally. Its port and connection type are
                    // written to _propertiesProvider before FitRSP25 is constructed with that same
                    // provider.
                    using (var viewForm = new RSP25SettingsView())
                    {
                        ISimpleDialogPresenter presenter = new RSP25SettingsPresenter(rSP25SettingsModel, viewForm);
                        presenter.Load();
                        _propertiesProvider.SetSetting(SylaRenSetting.Comport, rSP25SettingsModel.Port);
                        _propertiesProvider.SetSetting(SylaRenSetting.Connection, rSP25SettingsModel.ConnectionType.StringValueOf());
                    }

                    _connection = new FitRSP25(typeConnection, _propertiesProvider);
                }

                // If a connection was created, load its channels and start it
                if (_connection != null)
                {
                    // GetLength(0) walks the first dimension of LoadedChannels, and empty entries
                    // are skipped. Channels are registered with the connection's call-update
                    // capability and PTT timeout before Start, so the display exists before
                    // packets arrive.
                    for (int i = 0; i < _connection.LoadedChannels.GetLength(0); i++)
                    {
                        if (!string.IsNullOrEmpty(_connection.LoadedChannels[i]))
                        {
                            Presenter.FindOrCreateChannel(_connection.LoadedChannels[i], _connection.ProvidesCallUpdatePackets, _connection.PTTTimeout);
                        }
                    }
                    _connection.Start();
                }
            }

            // Keeps the start item's check mark honest when nothing was created or Start did not
            // leave IsStarted true.
            if (_connection == null || !_connection.IsStarted)
            {
                btnStartConnection.Checked = false;
            }
        }

        /// <summary>
        /// Stop comes first, then the remaining queued messages are shown, then the connection is
        /// disposed. Setting _connection to null makes later timer ticks return at once. Only the
        /// TRBO item and the Connection menu are unchecked here.
        /// </summary>
        private void StopConnection()
        {
            if (_connection != null)
            {
                _connection.Stop();

                // Process remaining messages
                while (_connection.MessageQ.Count > 0)
                {
                    // ProcessMessageQueue already loops until the queue is empty. This outer loop
                    // repeats it if more messages arrive during processing.
                    ProcessMessageQueue();
                }
                _connection.Dispose();
                _connection = null;
            }
            TrboToolStripMenuItem.Checked = connectionToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// The newest message goes on top. Once the list passes 500 rows the oldest rows are
        /// removed from the bottom, so at most 500 remain.
        /// </summary>
        private void AddMessage(MessagePacket mp )
        {
            // Add the message to our display list
            ListViewItem lvmessage = new ListViewItem(DateTime.Now.ToLongTimeString() + " - " + mp.Message);

            // If the message is an error, highlight it
            if (mp.MessagePacketType == MessagePacketType.Error)
            {
                // Error messages differ only by text colour, using the system hot-track colour.
                lvmessage.ForeColor = SystemColors.HotTrack;
            }

            lvMessages.Items.Insert(0, lvmessage);

            // Enforce display list size limits
            while (lvMessages.Items.Count > 500)
            {
                lvMessages.Items.RemoveAt(lvMessages.Items.Count - 1);
            }
        }

        /// <summary>
        /// Called only from ProcessMessageQueue while _connection is set. Raw data is written
        /// before the pause check, so recording continues while the display is paused.
        /// </summary>
        private void AddActivity(ListViewItem lvitem)
        {
            #region Write Raw Data

            // If we are writing raw data, write the lvitem's text and subitems to a raw data file
            if (_connection.rda != null)
            {
                // Create a string builder for the lvitem's text and subitems
                StringBuilder sb = new StringBuilder();

                // For each packet in the lvitem
                for (int i = 0; i < lvitem.SubItems.Count; i++)
                {
                    // Append each packet with a tab
                    sb.Append((i > 0 ? "\t" : string.Empty) + lvitem.SubItems[i].Text);
                }

                // Append a newline
                sb.Append("\n");

                // convert the string to ascii
                ASCIIEncoding ae = new ASCIIEncoding();
                // Example: sub-items "Busy", "12" and "345" become the bytes of "Busy\t12\t345\n".
                // ASCIIEncoding turns any non-ASCII character into '?'.
                byte[] ba = ae.GetBytes(sb.ToString());

                // Write them out to our raw data file
                _connection.rda.WriteRawData(ba, DateTime.Now, false);
            }

            #endregion Write Raw Data

            // If the user has paused playback, exit
            if (btnPause.Checked) return;

            // Inert the item into our displayed list
            lvActivity.Items.Insert(0, lvitem);

            // Enforce display list size limits
            while (lvActivity.Items.Count > 100)
            {
                // Keeps at most 100 activity rows, dropping the oldest from the bottom.
                lvActivity.Items.RemoveAt(lvActivity.Items.Count - 1);
            }
        }

        /// <summary>
        /// Panel visibility follows the View menu check states. Channels take the whole client area
        /// only when activity is hidden.
        /// </summary>
        private void RenderActivityAndChannel()
        {
            // If activity is visible, show it
            pnlActivity.Visible = activityToolStripMenuItem.Checked;

            // If channels are visible, show them
            pnlTopContainer.Visible = channelToolStripMenuItem.Checked;

            // Fill up client area if only showing channels
            if (!activityToolStripMenuItem.Checked && channelToolStripMenuItem.Checked)
            {
                pnlTopContainer.Dock = DockStyle.Fill;
            }
            else
            {
                pnlTopContainer.Dock = DockStyle.Top;
            }

            // if showing both channels and activity, make sure activity is visible
            if (pnlTopContainer.Visible && pnlActivity.Visible && pnlActivity.Height < MIN_ACTIVITY_HEIGHT)
            {
                // Example: with both panels shown and the activity panel at 30 px, the message
                // list shrinks by 20, and the Fill-docked activity panel grows back to 50.
                lvMessages.Height = lvMessages.Height - (MIN_ACTIVITY_HEIGHT - pnlActivity.Height);
            }
        }

        private void ClearActivities()
        {
            lvActivity.Items.Clear();
        }

        private void ClearBusies()
        {
            lvBusies.Items.Clear();
        }

        private void ClearChannels()
        {
            // The presenter's channel list is cleared before the controls, so both are emptied
            // together.
            Presenter.ClearChannels();
            flpChannel.Controls.Clear();
        }

        private void DisplayLicenseRemaining(int percent)
        {
            lblPercentRemaining.Text = String.Format("{0}%", percent);
            pbTimeRemaining.Value = percent;
        }

        /// <summary>
        /// The count comes from the connection's CurrentBusiesQueue, not from the rows in lvBusies.
        /// Example: 3 queued busies show "Busies: 3" in red, and 0 shows black.
        /// </summary>
        private void UpdateBusiesLabel()
        {
            if (_connection != null && _connection.ProvidesBusyCounts)
            {
                lblBusies.Text = "Busies: " + _connection.CurrentBusiesQueue.Count.ToString(CultureInfo.InvariantCulture);
                lblBusies.ForeColor = _connection.CurrentBusiesQueue.Count > 0 ? Color.Red : Color.Black;
            }
            else
            {
                lblBusies.Text = "Busies";
                lblBusies.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The help page is looked up in a Help folder beside the running assembly, with one page
        /// for licensed use and one for unlicensed use. Process.Start opens it with the program
        /// associated with .htm files.
        /// </summary>
        private void LaunchHelp()
        {
            string helpfile = Assembly.GetExecutingAssembly().Location;
            helpfile = Path.GetDirectoryName(helpfile);
            if (IsLicensed)
            {
                helpfile += @"\Help\SylaRen Licensed.htm";
            }
            else
            {
                helpfile += @"\Help\SylaRen Unlicensed.htm";
            }

            if (File.Exists(helpfile))
            {
                System.Diagnostics.Process.Start(helpfile);
            }
            else
            {
                MessageBox.Show("Unable to find Help document in the following path: " + helpfile + "\nPlease load help file from the start menu.");
            }
        }

        #endregion Public Methods

        #region ISylaRenView Implementation

        /// <summary>
        /// Explicit implementations forward to the Form bounds so the presenter can save and
        /// restore window position and size.
        /// </summary>
        int ISylaRenView.Left { get { return this.Left; } set { this.Left = value; } }
        int ISylaRenView.Top { get { return this.Top; } set { this.Top = value; } }
        int ISylaRenView.Width { get { return this.Width; } set { this.Width = value; } }
        int ISylaRenView.Height { get { return this.Height; } set { this.Height = value; } }

        #endregion ISylaRenView Implementation

        #region Private Methods and Event Handlers

        /// <summary>
        /// With CheckOnClick, the item has already toggled when Click fires. Checked therefore
        /// means the user just asked to start, and unchecked means stop.
        /// </summary>
        private void btnStartConnection_Click(object sender, EventArgs e)
        {
            if (btnStartConnection.Checked)
            {
                ResetConnection();

                // With exactly one configured connection, it is used without asking. With zero or
                // several, the chooser dialog opens instead.
                if (Connections.Elements().Select(node => node).Count() == 1)
                {
                    XElement thisConnection = Connections.Element("Connection");
                    if (thisConnection != null)
                    {
                        XElement id = thisConnection.Element("ID");
                        if (id != null)
                        {
                            _connectionId = id.Value;
                        }
                    }
                    DetectAndStartConnection();
                }
                else
                {
                    // A cancelled chooser unchecks the start item. Otherwise the chosen ID is
                    // saved as CurrentConnectionId before the connection starts.
                    IChooseConnectionModel chooseConnectionModel = new ChooseConnectionModel(Connections, _propertiesProvider);
                    using (var viewForm = new ChooseConnectionView())
                    {
                        ICancelableDialogPresenter presenter = new ChooseConnectionPresenter(chooseConnectionModel, viewForm);
                        presenter.Load();
                        if (!presenter.Cancelled)
                        {
                            _connectionId = chooseConnectionModel.Connection;
                            // Save the current setting so it can be default on launch
                            _propertiesProvider.SetSetting(SylaRenSetting.CurrentConnectionId, _connectionId);
                            DetectAndStartConnection();
                        }
                        else
                        {
                            btnStartConnection.Checked = false;
                        }
                    }
                }
            }
            else
            {
                StopConnection();
            }
        }

        /// <summary>
        /// The timer is stopped around the drain so no further tick is handled while
        /// ProcessMessageQueue runs. The designer leaves the interval at the default of 100 ms.
        /// </summary>
        private void MessageTimer_Tick(object sender, EventArgs e)
        {
            // Turn off the queue update timer
            MessageTimer.Stop();

            ProcessMessageQueue();

            MessageTimer.Start();
        }

        /// <summary>
        /// Empties the whole queue in one pass. Each item is either a GCPacket, which is wrapped as
        /// a Data MessagePacket, or an object used directly as a MessagePacket.
        /// </summary>
        private void ProcessMessageQueue()
        {
            if (_connection == null) return;

            // Process all the messages in the queue
            while (_connection.MessageQ.Count > 0)
            {
                // Pull the message off the end of the queue
                object queuedItem = _connection.MessageQ.Dequeue();
                MessagePacket mp;

                // Check if the message is a GenWatchPacket
                GCPacket gcpacket = queuedItem as GCPacket;
                // A GCPacket that is not a GenWatch3DataPacket is skipped without any display.
                if (gcpacket != null)
                {
                    // Since it is a GenWatchPacket, we can cast queuedItem to GenWatch3DataPacket
                    GenWatch3DataPacket gw3dp = queuedItem as GenWatch3DataPacket;
                    if (gw3dp == null)
                    {
                        continue;
                    }

                    // Create a MessagePacket to contain our data
                    mp = new MessagePacket { MessagePacketType = MessagePacketType.Data, apacket = gw3dp };

                    // If the packet protocol type is GW_TRBO, set the channel type
                    // and build a channel key based on the connection type
                    if (gcpacket.Source.StringCompare("GW_TRBO"))
                    {
                        // Packets with the GW_TRBO source always get the Phone channel type. For
                        // the four listed packet types, the channel key then depends on the TRBO
                        // link type.
                        mp.apacket.Decoder.Fields.Add("Channel Type", ((int)ChannelType.Phone).ToString(CultureInfo.InvariantCulture));
                        var trboconnection = _connection as FitTrbo;
                        if (mp.PacketType.StringCompare("Channel Assignment") || mp.PacketType.StringCompare("End of Call")
                            || mp.PacketType.StringCompare("Diagnostic") || mp.PacketType.StringCompare("Base Station Identification"))
                        {
                            // Update display based on IP connection type
                            if (trboconnection.CurrentConnectionType == LinkProtocolSystemID.IPSiteConnect) // IPSite
                            {
                                RawDataDecoder.SetField(mp.apacket.Decoder.Fields, "Channel Key", "IPSC", true);
                            }
                            else if (trboconnection.CurrentConnectionType == LinkProtocolSystemID.CapacityPlus) // Capacity+
                            {
                                RawDataDecoder.SetField(mp.apacket.Decoder.Fields, "Channel Key", mp.apacket.Helper().GetFieldString("Channel Position"), true);
                            }
                            else if (mp.apacket.equipment.StringCompare("RF Control Station"))
                            {
                                RawDataDecoder.SetField(mp.apacket.Decoder.Fields, "Channel Key", mp.apacket.Decoder.Settings["XNL Device IP Address"], true);
                            }
                        }
                    }
                }
                else
                {
                    mp = queuedItem as MessagePacket;
                }

                // Message and Error items only reach the message list. Data items go through the
                // full pipeline, and any other type is dropped.
                switch (mp.MessagePacketType)
                {
                    case MessagePacketType.Message: // Fall through
                    case MessagePacketType.Error:
                        // Add the message to our list box
                        AddMessage(mp);
                        break;
                    case MessagePacketType.Data:
                        // The corrupt flag is read once. It blocks the licence check, channel
                        // update and busy tracking, but corrupt packets can still reach the
                        // activity list, painted red.
                        var corrupt = mp.apacket.Helper().GetFieldBool("Corrupt");

                        // For non-TRBO packets with an empty Channel Key, Channel Position is used
                        // first and Frequency second. Example: key "", position "3" gives key "3".
                        // If both are empty the key stays empty.
                        if (gcpacket == null || !gcpacket.Source.StringCompare("GW_TRBO"))
                        {
                            // If the packet doesn't have a channel key, use the Channel Position
                            // or Frequency as the key

                            var key = mp.apacket.Helper().GetFieldString("Channel Key");
                            var position = mp.apacket.Helper().GetFieldString("Channel Position");
                            var freq = mp.apacket.Helper().GetFieldString("Frequency");

                            if (key.Length == 0)
                            {
                                if (position.Length > 0)
                                {
                                    RawDataDecoder.SetField(mp.apacket.Decoder.Fields, "Channel Key", position, true);
                                }
                                else if (freq.Length > 0)
                                {
                                    RawDataDecoder.SetField(mp.apacket.Decoder.Fields, "Channel Key", freq, true);
                                }
                            }
                        }
                        
                        // Prepare packet for display by creating a display specific packet casting certain somee fields as Genesis type
                        SylaRenDisplayPacket dispPacket = new SylaRenDisplayPacket(mp.apacket, _connection.IdFormatType);

                        // Skip invalid packets, used to validate connection against license
                        if (!corrupt && !string.IsNullOrEmpty(dispPacket.ReportedSystemId))
                        {
                            // ushort.Parse throws FormatException or OverflowException for
                            // non-numeric values or values above 65535. Example: reported 300 with
                            // SystemID 301 invalidates the licence, while a reported 200 is never
                            // compared.
                            ushort reportedSystemId = ushort.Parse(dispPacket.ReportedSystemId);
                            if (reportedSystemId > 256 && reportedSystemId != _connection.SystemID)
                            {
                                Presenter.InvalidateLicense("System Control Channel reported a different ID than the licensed System ID.\nRelicense with the correct System Settings and try again.\nSylaRen will now close.");
                            }
                        }

                        // Add the packet to Channel Viewer if the channel is valid, if it's not a Call Control Notification,
                        // if it's not a Secondary Control Channel, and if it's not corrupt
                        if (!corrupt && ChannelIsValidAndLocal(dispPacket.Channel, dispPacket.AdjacentSite )
                            && !mp.PacketType.StringCompare("Call Control Notification")
                            && !mp.PacketType.StringCompare("Secondary Control Channel"))
                        {
                            // Reached only for uncorrupted packets whose channel passes
                            // ChannelIsValidAndLocal and whose type is neither Call Control
                            // Notification nor Secondary Control Channel.
                            Presenter.UpdateChannelDisplay(mp, _connection);
                        }

                        if (!corrupt)
                        {
                            // A Busy adds a red row keyed by the packet GUID in Tag. The duplicate
                            // check looks only at rows that are still red, so the same GUID seen
                            // again after its End of Busy gets a new row.
                            if (FitHelper.StringCompare(mp.PacketType, "Busy"))
                            {
                                string guid = string.Empty;
                                mp.apacket.Decoder.GetFieldValue("GUID", ref guid);
                                bool busyExists = lvBusies.Items.Cast<ListViewItem>().Any(li => li.BackColor == ACTIVE_BUSY_BG_COLOR && li.Tag.ToString() == guid);

                                if (!busyExists)
                                {
                                    // Sub-items follow the lvBusies columns: Id, Group, Type,
                                    // Timestamp, Elapsed. The Timestamp cell's Tag keeps the raw
                                    // TimeStamp field, and Elapsed stays blank until End of Busy.
                                    ListViewItem busies = new ListViewItem(dispPacket.RadioId) { Tag = guid };
                                    busies.SubItems.Add(dispPacket.GroupId);

                                    busies.SubItems.Add(mp.CallType);

                                    busies.SubItems.Add(dispPacket.Timestamp);
                                    String timeString = String.Empty;
                                    mp.apacket.Decoder.GetFieldValue("TimeStamp", ref timeString);
                                    busies.SubItems[3].Tag = timeString;
                                    busies.SubItems.Add("");

                                    busies.BackColor = ACTIVE_BUSY_BG_COLOR;
                                    lvBusies.Items.Insert(0, busies);
                                }

                                UpdateBusiesLabel();
                            }
                            else if (FitHelper.StringCompare(mp.PacketType, "End of Busy"))
                            {
                                // Only the first red row with a matching GUID is closed: it gets
                                // the Display Elapsed Time text and turns white. With no match no
                                // row changes, but the label is still refreshed.
                                foreach (ListViewItem busy in lvBusies.Items)
                                {
                                    string guid = string.Empty;
                                    mp.apacket.Decoder.GetFieldValue("GUID", ref guid);

                                    //Check that it isn't a new Busy Received Notification
                                    if (busy.BackColor == ACTIVE_BUSY_BG_COLOR && busy.Tag.ToString() == guid)
                                    {
                                        busy.SubItems[4].Text = GWCommon.GetArrayValue("Display Elapsed Time", mp.apacket.Decoder.Fields, string.Empty);
                                        busy.BackColor = ENDED_BUSY_BG_COLOR;
                                        break;
                                    }
                                }
                                UpdateBusiesLabel();
                            }
                        }

                        // Example: with SuppressDuplicates on, two consecutive packets with the
                        // same ActivityKey keep only the first. Short-circuiting means
                        // _userThrottle is consulted only when Throttle is on and the packet is
                        // not exempt.
                        if (!SuppressDuplicates || !FitHelper.StringCompare(mp.ActivityKey, _prevPacket))
                        {
                            // Throttle if user has checked the throttle option, unless the packet is exempt from throttling
                            if (!Throttle || mp.apacket.ThrottleExempt || _userThrottle.ProcessPacket(mp.apacket.rawStatement, ((IGCPacket)mp.apacket).TimeStamp))
                            {
                                
                                // Decides whether the packet should be displayed, a global switch
                                // toggled on/off in the user interface   
                                if (!PacketTypes.ContainsKey(mp.PacketType))
                                {
                                    // New types are registered as shown so they appear in the By
                                    // Packet Type dialog. After this, ContainsKey below is always
                                    // true and the stored value alone decides.
                                    PacketTypes.Add(mp.PacketType, true);
                                }

                                if (PacketTypes.Keys.Contains(mp.PacketType) && PacketTypes[mp.PacketType])
                                {
                                    // Create a ListViewItem to display activity data
                                    ListViewItem lvitem = new ListViewItem(mp.PacketType);
                                    // Sub-item order follows the lvActivity columns: Description
                                    // (packet type), Group, Radio ID, Type, Target ID, Channel,
                                    // Timestamp, Elapsed Time.
                                    lvitem.SubItems.Add(dispPacket.DisplayGroupId);
                                    lvitem.SubItems.Add(dispPacket.DisplayRadioId);
                                    lvitem.SubItems.Add(mp.CallType);
                                    lvitem.SubItems.Add(dispPacket.DisplayTargetId);
                                    lvitem.SubItems.Add(dispPacket.Channel);
                                    lvitem.SubItems.Add(dispPacket.Timestamp);
                                    // Determine Elapsed Time validity
                                    lvitem.SubItems.Add(Presenter.CalculateElapsedTime(mp, _connection));
                                    // Holding the packet in Tag lets lvActivity_MouseDoubleClick
                                    // open its details later.
                                    lvitem.Tag = mp.apacket;

                                    // Overrides the alternating background with red to denote a corrupt packet
                                    lvitem.BackColor = corrupt ? Color.Red : lvitem.BackColor;

                                    // Add the ListViewItem to our Activity ListView
                                    AddActivity(lvitem);
                                }

                                // Updated for every packet that got past the throttle, including
                                // types hidden by the packet-type filter, so a hidden packet still
                                // counts as the previous one.
                                _prevPacket = mp.ActivityKey;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Examples: null, "" or "0" is invalid, and "12" with adjacentsite "1" is not local. A
        /// null adjacentsite counts as local.
        /// </summary>
        private static bool ChannelIsValidAndLocal(String channel, String adjacentsite)
        {
            return !String.IsNullOrEmpty(channel) 
                && !channel.Equals("0") 
                && adjacentsite != "1";
        }

        /// <summary>
        /// Layout and filter settings are saved through the presenter while the controls still hold
        /// their values. The connection is then drained and disposed, and the timer stopped so no
        /// tick follows, before the application exits.
        /// </summary>
        private void SylaRenView_FormClosing(object sender, FormClosingEventArgs e)
        {
            Presenter.UpdateSizeAndPosition();
            Presenter.UpdateChannelsHeight();
            Presenter.UpdateMessagesHeight();
            Presenter.UpdateBusiesWidth();
            Presenter.UpdatePacketTypes();

            StopConnection();

            MessageTimer.Stop();
        }

        /// <summary>
        /// Extra saved widths beyond the column count are ignored, and columns without a saved
        /// width keep their current width. Example: 3 widths for 5 columns set only the first
        /// three. A null array throws ArgumentNullException from Count().
        /// </summary>
        private void DeserializeAndSetListViewColumnWidths(ListView list, int[] serializedWidths)
        {
            for (int i = 0; i < serializedWidths.Count(); i++)
            {
                if (list.Columns.Count > i)
                {
                    list.Columns[i].Width = serializedWidths[i];
                }
            }
        }

        /// <summary>
        /// Returns one width per column in display-definition order, which is the same order the
        /// setter reads them back.
        /// </summary>
        private int[] ListViewColumnWidthsAsIntArray(ListView list)
        {
            var widths = new int[list.Columns.Count];
            for (int i = 0; i < list.Columns.Count; i++)
            {
                widths[i] = list.Columns[i].Width;
            }

            return widths;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox aboutbox = new AboutBox())
            {
                aboutbox.ShowDialog();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exit goes through the presenter rather than closing the form directly.
            Presenter.Stop();
        }

        private void activityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The string matches the name of the ActivitiesVisible property above, so renaming
            // that property also means changing this string.
            Presenter.ToggleBooleanProperty("ActivitiesVisible");
        }

        private void channelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Presenter.ToggleBooleanProperty("ChannelsVisible");
        }

        private void lvActivity_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvActivity.SelectedItems.Count > 0)
            {
                // Every row added by ProcessMessageQueue carries its GenWatch3DataPacket in Tag,
                // which makes this cast valid for those rows.
                GenWatch3DataPacket apacket = (GenWatch3DataPacket)lvActivity.SelectedItems[0].Tag;
                FitHelper.ShowPacketDetails(apacket);
            }
        }

        private void GarbageCollectionTimer_Tick(object sender, EventArgs e)
        {
        }

        private void btnPause_Click(object sender, EventArgs e)
        {

        }

        private void selectLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The feed is stopped and drained before the licence is chosen again.
            StopConnection();
            Presenter.SelectLicense();
        }

        private void suppressDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Presenter.ToggleBooleanProperty("SuppressDuplicates");
        }

        private void throttleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Presenter.ToggleBooleanProperty("Throttle");
        }

        private void byPacketTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current map. PacketTypes is replaced with the dialog's
            // map unconditionally once Load returns.
            var model = new PacketTypeFilterSettingsModel(this.PacketTypes);

            using (var viewForm = new PacketTypeFilterSettingsView())
            {
                var presenter = new PacketTypeFilterSettingsPresenter(model, viewForm);
                presenter.Load();
                this.PacketTypes = viewForm.PacketTypes;
            }
        }

        /// <summary>
        /// With CheckOnClick, Checked is already toggled. Checking clears the displays and opens
        /// the TRBO settings dialog, and the connection itself is created in the ConnectionStarted
        /// callback. Unchecking stops the feed.
        /// </summary>
        private void TrboToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TrboToolStripMenuItem.Checked)
            {
                ClearChannels();
                ClearBusies();
                ClearActivities();
                UpdateBusiesLabel();

                ITRBOSettingsPresenter presenter = new TRBOSettingsPresenter(new TRBOSettingsModel(new TRBOPropertySettingsProvider()), new TRBOSettingsView());
                presenter.ConnectionStarted += new Action(trboPresenter_ConnectionStarted);
                presenter.ConnectionCanceled += new Action(trboPresenter_ConnectionCanceled);
                presenter.Load();
            }
            else
            {
                StopConnection();
            }
        }

        void trboPresenter_ConnectionCanceled()
        {
            // Cancelling the settings dialog only removes the check mark. No connection is
            // created.
            TrboToolStripMenuItem.Checked = false;
        }

        void trboPresenter_ConnectionStarted()
        {
            // A fresh model with a new TRBOPropertySettingsProvider reads the saved TRBO settings
            // to build FitTrbo. The PTT timeout is then pushed to the channels already on screen.
            ITRBOSettingsModel trboModel = new TRBOSettingsModel(new TRBOPropertySettingsProvider());
            XElement settingsNode = trboModel.Settings;

            _connection = new FitTrbo(settingsNode, _propertiesProvider);
            Presenter.SetChannelPTTTimeouts(_connection.PTTTimeout);
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LaunchHelp();
        }

        private void SylaRenView_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void SylaRenView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            LaunchHelp();
        }

        private void lvBusies_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // The column name passed matches the BusiesColumnWidths property, so each drag of a
            // column edge is handed to the presenter. Mono also raises the event while
            // InitializeComponent sets the widths, before a presenter is attached.
            if (Presenter == null) return;
            Presenter.UpdateColumnWidths("BusiesColumnWidths");
        }

        private void lvActivity_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (Presenter == null) return;
            Presenter.UpdateColumnWidths("ActivitiesColumnWidths");
        }


        #endregion Private Methods and Event Handlers

        #region Designer

        /// <summary>
        /// Owns both timers, which are created with this container, so Dispose releases them with
        /// the form.
        /// </summary>
        private IContainer components;
        private Timer MessageTimer;
        private ListView lvMessages;
        private ColumnHeader chMessage;
        private Splitter sptBottom;
        private CustomMenuStrip menuStrip1;
        private ToolStripMenuItem connectionToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem btnStartConnection;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Panel pnlFill;
        private Panel pnlTopContainer;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem activityToolStripMenuItem;
        private ToolStripMenuItem channelToolStripMenuItem;
        private Timer GarbageCollectionTimer;
        private ProgressBar pbTimeRemaining;
        private Label lblTimeRemaining;
        private Label lblPercentRemaining;
        private ToolStripMenuItem btnPause;
        private ToolStripMenuItem selectLicenseToolStripMenuItem;
        private Panel pnlActivity;
        private Splitter sptTop;
        private ToolStripMenuItem filterToolStripMenuItem;
        private ToolStripMenuItem suppressDuplicatesToolStripMenuItem;
        private ToolStripMenuItem throttleToolStripMenuItem;
        private FFListView lvActivity;
        private ColumnHeader clDescription;
        private ColumnHeader clGroup;
        private ColumnHeader clRadioID;
        private ColumnHeader clType;
        private ColumnHeader clTargetID;
        private ColumnHeader clChannel;
        private ColumnHeader clTimestamp;
        private ColumnHeader clElapsedTime;
        private Panel pnlBusies;
        private ListView lvBusies;
        private ColumnHeader clBusyId;
        private ColumnHeader clBusyGroupId;
        private ColumnHeader clBusyCallType;
        private ColumnHeader clBusyElapsed;
        private Label lblBusies;
        private Panel pnlChannel;
        private FlowLayoutPanel flpChannel;
        private Splitter sptBusies;
        private ColumnHeader clBusyTimestamp;
        private ToolStripMenuItem byPacketTypeToolStripMenuItem;
        private ToolStripMenuItem TrboToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. lvMessages is docked to the bottom under a splitter. pnlFill holds
        /// the activity list below the channels-and-busies container, with the busies panel docked
        /// to the right. MessageTimer is enabled here, before Presenter is set, and
        /// ProcessMessageQueue returns at once while _connection is null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SylaRenView));
            this.MessageTimer = new Timer(this.components);
            this.lvMessages = new ListView();
            this.chMessage = new ColumnHeader();
            this.sptBottom = new Splitter();
            this.menuStrip1 = new CustomMenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.selectLicenseToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.connectionToolStripMenuItem = new ToolStripMenuItem();
            this.btnStartConnection = new ToolStripMenuItem();
            this.TrboToolStripMenuItem = new ToolStripMenuItem();
            this.btnPause = new ToolStripMenuItem();
            this.filterToolStripMenuItem = new ToolStripMenuItem();
            this.suppressDuplicatesToolStripMenuItem = new ToolStripMenuItem();
            this.throttleToolStripMenuItem = new ToolStripMenuItem();
            this.byPacketTypeToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.activityToolStripMenuItem = new ToolStripMenuItem();
            this.channelToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.pnlFill = new Panel();
            this.pnlActivity = new Panel();
            this.lvActivity = new FFListView();
            this.clDescription = new ColumnHeader();
            this.clGroup = new ColumnHeader();
            this.clRadioID = new ColumnHeader();
            this.clType = new ColumnHeader();
            this.clTargetID = new ColumnHeader();
            this.clChannel = new ColumnHeader();
            this.clTimestamp = new ColumnHeader();
            this.clElapsedTime = new ColumnHeader();
            this.sptTop = new Splitter();
            this.pnlTopContainer = new Panel();
            this.pnlChannel = new Panel();
            this.flpChannel = new FlowLayoutPanel();
            this.sptBusies = new Splitter();
            this.pnlBusies = new Panel();
            this.lvBusies = new ListView();
            this.clBusyId = new ColumnHeader();
            this.clBusyGroupId = new ColumnHeader();
            this.clBusyCallType = new ColumnHeader();
            this.clBusyTimestamp = new ColumnHeader();
            this.clBusyElapsed = new ColumnHeader();
            this.lblBusies = new Label();
            this.GarbageCollectionTimer = new Timer(this.components);
            this.pbTimeRemaining = new ProgressBar();
            this.lblTimeRemaining = new Label();
            this.lblPercentRemaining = new Label();
            this.menuStrip1.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlActivity.SuspendLayout();
            this.pnlTopContainer.SuspendLayout();
            this.pnlChannel.SuspendLayout();
            this.pnlBusies.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageTimer
            // 
            this.MessageTimer.Enabled = true;
            this.MessageTimer.Tick += new EventHandler(this.MessageTimer_Tick);
            // 
            // lvMessages
            // 
            this.lvMessages.Columns.AddRange(new ColumnHeader[] { this.chMessage });
            this.lvMessages.Dock = DockStyle.Bottom;
            this.lvMessages.Location = new Point(0, 395);
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.Size = new Size(509, 97);
            this.lvMessages.TabIndex = 3;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = View.Details;
            // 
            // chMessage
            // 
            this.chMessage.Text = "Message";
            this.chMessage.Width = 854;
            // 
            // sptBottom
            // 
            this.sptBottom.Dock = DockStyle.Bottom;
            this.sptBottom.Location = new Point(0, 392);
            this.sptBottom.Name = "sptBottom";
            this.sptBottom.Size = new Size(509, 3);
            this.sptBottom.TabIndex = 4;
            this.sptBottom.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.connectionToolStripMenuItem,
            this.filterToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(509, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.selectLicenseToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // selectLicenseToolStripMenuItem
            // 
            this.selectLicenseToolStripMenuItem.Name = "selectLicenseToolStripMenuItem";
            this.selectLicenseToolStripMenuItem.Size = new Size(147, 22);
            this.selectLicenseToolStripMenuItem.Text = "Select License";
            this.selectLicenseToolStripMenuItem.Click += new EventHandler(this.selectLicenseToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(147, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.btnStartConnection,
            this.TrboToolStripMenuItem,
            this.btnPause});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new Size(81, 20);
            this.connectionToolStripMenuItem.Text = "&Connection";
            // 
            // btnStartConnection
            // 
            this.btnStartConnection.CheckOnClick = true;
            this.btnStartConnection.Enabled = false;
            this.btnStartConnection.Name = "btnStartConnection";
            this.btnStartConnection.Size = new Size(172, 22);
            this.btnStartConnection.Text = "&Start Connection...";
            this.btnStartConnection.Click += new EventHandler(this.btnStartConnection_Click);
            // 
            // TrboToolStripMenuItem
            // 
            this.TrboToolStripMenuItem.CheckOnClick = true;
            this.TrboToolStripMenuItem.Name = "TrboToolStripMenuItem";
            this.TrboToolStripMenuItem.Size = new Size(172, 22);
            this.TrboToolStripMenuItem.Text = "TRBO";
            this.TrboToolStripMenuItem.Click += new EventHandler(this.TrboToolStripMenuItem_Click);
            // 
            // btnPause
            // 
            this.btnPause.CheckOnClick = true;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new Size(172, 22);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new EventHandler(this.btnPause_Click);
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.suppressDuplicatesToolStripMenuItem,
            this.throttleToolStripMenuItem,
            this.byPacketTypeToolStripMenuItem});
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Size = new Size(45, 20);
            this.filterToolStripMenuItem.Text = "Fi&lter";
            // 
            // suppressDuplicatesToolStripMenuItem
            // 
            this.suppressDuplicatesToolStripMenuItem.CheckOnClick = true;
            this.suppressDuplicatesToolStripMenuItem.Name = "suppressDuplicatesToolStripMenuItem";
            this.suppressDuplicatesToolStripMenuItem.Size = new Size(179, 22);
            this.suppressDuplicatesToolStripMenuItem.Text = "&Suppress Duplicates";
            this.suppressDuplicatesToolStripMenuItem.Click += new EventHandler(this.suppressDuplicatesToolStripMenuItem_Click);
            // 
            // throttleToolStripMenuItem
            // 
            this.throttleToolStripMenuItem.CheckOnClick = true;
            this.throttleToolStripMenuItem.Name = "throttleToolStripMenuItem";
            this.throttleToolStripMenuItem.Size = new Size(179, 22);
            this.throttleToolStripMenuItem.Text = "&Throttle";
            this.throttleToolStripMenuItem.Click += new EventHandler(this.throttleToolStripMenuItem_Click);
            // 
            // byPacketTypeToolStripMenuItem
            // 
            this.byPacketTypeToolStripMenuItem.Name = "byPacketTypeToolStripMenuItem";
            this.byPacketTypeToolStripMenuItem.Size = new Size(179, 22);
            this.byPacketTypeToolStripMenuItem.Text = "By &Packet Type";
            this.byPacketTypeToolStripMenuItem.Click += new EventHandler(this.byPacketTypeToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.activityToolStripMenuItem,
            this.channelToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // activityToolStripMenuItem
            // 
            this.activityToolStripMenuItem.Checked = true;
            this.activityToolStripMenuItem.CheckOnClick = true;
            this.activityToolStripMenuItem.CheckState = CheckState.Checked;
            this.activityToolStripMenuItem.Name = "activityToolStripMenuItem";
            this.activityToolStripMenuItem.Size = new Size(118, 22);
            this.activityToolStripMenuItem.Text = "&Activity";
            this.activityToolStripMenuItem.Click += new EventHandler(this.activityToolStripMenuItem_Click);
            // 
            // channelToolStripMenuItem
            // 
            this.channelToolStripMenuItem.CheckOnClick = true;
            this.channelToolStripMenuItem.Name = "channelToolStripMenuItem";
            this.channelToolStripMenuItem.Size = new Size(118, 22);
            this.channelToolStripMenuItem.Text = "&Channel";
            this.channelToolStripMenuItem.Click += new EventHandler(this.channelToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(107, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new Size(107, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(178, 6);
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.pnlActivity);
            this.pnlFill.Controls.Add(this.sptTop);
            this.pnlFill.Controls.Add(this.pnlTopContainer);
            this.pnlFill.Dock = DockStyle.Fill;
            this.pnlFill.Location = new Point(0, 24);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new Size(509, 368);
            this.pnlFill.TabIndex = 6;
            // 
            // pnlActivity
            // 
            this.pnlActivity.Controls.Add(this.lvActivity);
            this.pnlActivity.Dock = DockStyle.Fill;
            this.pnlActivity.Location = new Point(0, 215);
            this.pnlActivity.Name = "pnlActivity";
            this.pnlActivity.Size = new Size(509, 153);
            this.pnlActivity.TabIndex = 6;
            // 
            // lvActivity
            // 
            this.lvActivity.BorderStyle = BorderStyle.None;
            this.lvActivity.Columns.AddRange(new ColumnHeader[] {
            this.clDescription,
            this.clGroup,
            this.clRadioID,
            this.clType,
            this.clTargetID,
            this.clChannel,
            this.clTimestamp,
            this.clElapsedTime});
            this.lvActivity.Dock = DockStyle.Fill;
            this.lvActivity.FullRowSelect = true;
            this.lvActivity.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvActivity.Location = new Point(0, 0);
            this.lvActivity.MultiSelect = false;
            this.lvActivity.Name = "lvActivity";
            this.lvActivity.ShowGroups = false;
            this.lvActivity.Size = new Size(509, 153);
            this.lvActivity.TabIndex = 0;
            this.lvActivity.UseCompatibleStateImageBehavior = false;
            this.lvActivity.View = View.Details;
            this.lvActivity.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.lvActivity_ColumnWidthChanged);
            this.lvActivity.MouseDoubleClick += new MouseEventHandler(this.lvActivity_MouseDoubleClick);
            // 
            // clDescription
            // 
            this.clDescription.Text = "Description";
            // 
            // clGroup
            // 
            this.clGroup.Text = "Group";
            // 
            // clRadioID
            // 
            this.clRadioID.Text = "Radio ID";
            // 
            // clType
            // 
            this.clType.Text = "Type";
            // 
            // clTargetID
            // 
            this.clTargetID.Text = "Target ID";
            // 
            // clChannel
            // 
            this.clChannel.Text = "Channel";
            // 
            // clTimestamp
            // 
            this.clTimestamp.Text = "Timestamp";
            // 
            // clElapsedTime
            // 
            this.clElapsedTime.Text = "Elapsed Time";
            // 
            // sptTop
            // 
            this.sptTop.BorderStyle = BorderStyle.Fixed3D;
            this.sptTop.Dock = DockStyle.Top;
            this.sptTop.Location = new Point(0, 212);
            this.sptTop.Name = "sptTop";
            this.sptTop.Size = new Size(509, 3);
            this.sptTop.TabIndex = 5;
            this.sptTop.TabStop = false;
            // 
            // pnlTopContainer
            // 
            this.pnlTopContainer.AutoScroll = true;
            this.pnlTopContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlTopContainer.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTopContainer.Controls.Add(this.pnlChannel);
            this.pnlTopContainer.Controls.Add(this.sptBusies);
            this.pnlTopContainer.Controls.Add(this.pnlBusies);
            this.pnlTopContainer.Dock = DockStyle.Top;
            this.pnlTopContainer.Location = new Point(0, 0);
            this.pnlTopContainer.Name = "pnlTopContainer";
            this.pnlTopContainer.Size = new Size(509, 212);
            this.pnlTopContainer.TabIndex = 1;
            // 
            // pnlChannel
            // 
            this.pnlChannel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlChannel.Controls.Add(this.flpChannel);
            this.pnlChannel.Dock = DockStyle.Fill;
            this.pnlChannel.Location = new Point(0, 0);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new Size(258, 210);
            this.pnlChannel.TabIndex = 5;
            // 
            // flpChannel
            // 
            this.flpChannel.AutoScroll = true;
            this.flpChannel.AutoSize = true;
            this.flpChannel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpChannel.Dock = DockStyle.Fill;
            this.flpChannel.Location = new Point(0, 0);
            this.flpChannel.Margin = new Padding(3, 3, 124, 3);
            this.flpChannel.MinimumSize = new Size(0, 100);
            this.flpChannel.Name = "flpChannel";
            this.flpChannel.Size = new Size(258, 210);
            this.flpChannel.TabIndex = 1;
            // 
            // sptBusies
            // 
            this.sptBusies.BorderStyle = BorderStyle.Fixed3D;
            this.sptBusies.Dock = DockStyle.Right;
            this.sptBusies.Location = new Point(258, 0);
            this.sptBusies.Name = "sptBusies";
            this.sptBusies.Size = new Size(3, 210);
            this.sptBusies.TabIndex = 7;
            this.sptBusies.TabStop = false;
            // 
            // pnlBusies
            // 
            this.pnlBusies.Controls.Add(this.lvBusies);
            this.pnlBusies.Controls.Add(this.lblBusies);
            this.pnlBusies.Dock = DockStyle.Right;
            this.pnlBusies.Location = new Point(261, 0);
            this.pnlBusies.Name = "pnlBusies";
            this.pnlBusies.Size = new Size(246, 210);
            this.pnlBusies.TabIndex = 4;
            // 
            // lvBusies
            // 
            this.lvBusies.Columns.AddRange(new ColumnHeader[] {
            this.clBusyId,
            this.clBusyGroupId,
            this.clBusyCallType,
            this.clBusyTimestamp,
            this.clBusyElapsed});
            this.lvBusies.Dock = DockStyle.Fill;
            this.lvBusies.HideSelection = false;
            this.lvBusies.Location = new Point(0, 13);
            this.lvBusies.Name = "lvBusies";
            this.lvBusies.Size = new Size(246, 197);
            this.lvBusies.TabIndex = 4;
            this.lvBusies.UseCompatibleStateImageBehavior = false;
            this.lvBusies.View = View.Details;
            this.lvBusies.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.lvBusies_ColumnWidthChanged);
            // 
            // clBusyId
            // 
            this.clBusyId.Text = "Id";
            this.clBusyId.Width = 30;
            // 
            // clBusyGroupId
            // 
            this.clBusyGroupId.Text = "Group";
            this.clBusyGroupId.Width = 50;
            // 
            // clBusyCallType
            // 
            this.clBusyCallType.Text = "Type";
            this.clBusyCallType.Width = 50;
            // 
            // clBusyTimestamp
            // 
            this.clBusyTimestamp.Text = "Timestamp";
            // 
            // clBusyElapsed
            // 
            this.clBusyElapsed.Text = "Elapsed";
            this.clBusyElapsed.Width = 110;
            // 
            // lblBusies
            // 
            this.lblBusies.AutoSize = true;
            this.lblBusies.Dock = DockStyle.Top;
            this.lblBusies.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBusies.Location = new Point(0, 0);
            this.lblBusies.Name = "lblBusies";
            this.lblBusies.Size = new Size(44, 13);
            this.lblBusies.TabIndex = 3;
            this.lblBusies.Text = "Busies";
            // 
            // GarbageCollectionTimer
            // 
            this.GarbageCollectionTimer.Enabled = true;
            this.GarbageCollectionTimer.Interval = 60000;
            this.GarbageCollectionTimer.Tick += new EventHandler(this.GarbageCollectionTimer_Tick);
            // 
            // pbTimeRemaining
            // 
            this.pbTimeRemaining.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbTimeRemaining.Location = new Point(409, 0);
            this.pbTimeRemaining.Name = "pbTimeRemaining";
            this.pbTimeRemaining.Size = new Size(100, 23);
            this.pbTimeRemaining.Style = ProgressBarStyle.Continuous;
            this.pbTimeRemaining.TabIndex = 7;
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.BackColor = SystemColors.Control;
            this.lblTimeRemaining.Location = new Point(321, 8);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new Size(83, 13);
            this.lblTimeRemaining.TabIndex = 8;
            this.lblTimeRemaining.Text = "Time Remaining";
            this.lblTimeRemaining.TextAlign = ContentAlignment.TopRight;
            // 
            // lblPercentRemaining
            // 
            this.lblPercentRemaining.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblPercentRemaining.AutoSize = true;
            this.lblPercentRemaining.BackColor = Color.Transparent;
            this.lblPercentRemaining.Location = new Point(448, 5);
            this.lblPercentRemaining.Name = "lblPercentRemaining";
            this.lblPercentRemaining.Size = new Size(21, 13);
            this.lblPercentRemaining.TabIndex = 9;
            this.lblPercentRemaining.Text = "0%";
            // 
            // SylaRenView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(509, 492);
            this.Controls.Add(this.lblPercentRemaining);
            this.Controls.Add(this.lblTimeRemaining);
            this.Controls.Add(this.pbTimeRemaining);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.sptBottom);
            this.Controls.Add(this.lvMessages);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new Size(500, 500);
            this.Name = "SylaRenView";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Genesis Field Investigation Tool";
            this.FormClosing += new FormClosingEventHandler(this.SylaRenView_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.SylaRenView_FormClosed);
            this.HelpRequested += new HelpEventHandler(this.SylaRenView_HelpRequested);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlFill.ResumeLayout(false);
            this.pnlActivity.ResumeLayout(false);
            this.pnlTopContainer.ResumeLayout(false);
            this.pnlChannel.ResumeLayout(false);
            this.pnlChannel.PerformLayout();
            this.pnlBusies.ResumeLayout(false);
            this.pnlBusies.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }


}
