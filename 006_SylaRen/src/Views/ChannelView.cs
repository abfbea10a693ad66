/*
 * The channel tiles of the main window's channel pane. A ChannelView shows one frequency: the
 * radio, group and target of its current call, the elapsed time, and a row of ChannelSlotViews
 * for a multi-slot channel. The presenters set the values from the channel model's events, which
 * the model's timer raises on pool threads, so every setter hands its work to the tile's own
 * thread (BeginInvoke) once the tile has a window handle. Double-clicking a tile shows the
 * details of its last packet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SylaRen.Presenters;

namespace SylaRen.Views
{
    /// <summary>
    /// What a channel tile and a slot tile share: the text lines and the call-state colouring.
    /// </summary>
    internal abstract class ChannelTileView : Panel
    {
        private readonly Label _lblFrequency = new Label();
        private readonly Label _lblIds = new Label();
        private readonly Label _lblElapsed = new Label();

        private string _frequency = string.Empty;
        private string _radioId = string.Empty;
        private string _groupId = string.Empty;
        private string _targetId = string.Empty;
        private string _elapsedTime = string.Empty;
        private bool _callEnded = true;
        private ChannelTextStyle _textStyle;
        private bool _emergency;

        protected ChannelTileView(string frequency, int width)
        {
            _frequency = frequency;
            DoubleBuffered = true;
            BorderStyle = BorderStyle.FixedSingle;
            Width = width;
            Height = 58;
            Margin = new Padding(2);
            foreach (Label label in new[] { _lblElapsed, _lblIds, _lblFrequency })
            {
                label.Dock = DockStyle.Top;
                label.Height = 18;
                label.AutoEllipsis = true;
                label.DoubleClick += delegate { ShowPacketDetails(); };
                Controls.Add(label);
            }
            _lblFrequency.Font = new Font(Font, FontStyle.Bold);
            DoubleClick += delegate { ShowPacketDetails(); };
            UpdateTexts();
        }

        protected abstract void ShowPacketDetails();

        public string Frequency { get { return _frequency; } set { _frequency = value; OnUiThread(UpdateTexts); } }
        public string RadioId { get { return _radioId; } set { _radioId = value; OnUiThread(UpdateTexts); } }
        public string GroupId { get { return _groupId; } set { _groupId = value; OnUiThread(UpdateTexts); } }
        public string TargetId { get { return _targetId; } set { _targetId = value; OnUiThread(UpdateTexts); } }
        public string ElapsedTime { get { return _elapsedTime; } set { _elapsedTime = value; OnUiThread(UpdateTexts); } }
        public bool CallEnded { get { return _callEnded; } set { _callEnded = value; OnUiThread(UpdateColours); } }
        public ChannelTextStyle TextStyle { get { return _textStyle; } set { _textStyle = value; OnUiThread(UpdateColours); } }
        public bool Emergency { get { return _emergency; } set { _emergency = value; OnUiThread(UpdateColours); } }
        public bool Group { get; set; }
        public bool Private { get; set; }
        public bool Interconnect { get; set; }

        public void Repaint()
        {
            OnUiThread(Invalidate);
        }

        /// <summary>
        /// Runs the change on the tile's thread: at once when called there or before the tile has
        /// a window, otherwise queued to it.
        /// </summary>
        protected void OnUiThread(Action change)
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                try { BeginInvoke(change); }
                catch (InvalidOperationException) { } // the window went away meanwhile
            }
            else
            {
                change();
            }
        }

        private void UpdateTexts()
        {
            _lblFrequency.Text = _frequency;
            _lblIds.Text = string.Join(" ", new[] { _radioId, _groupId, _targetId }).Trim();
            _lblElapsed.Text = _elapsedTime;
        }

        /// <summary>
        /// An emergency is red, an active call green and an ended call plain; a system notice
        /// shows in grey text.
        /// </summary>
        private void UpdateColours()
        {
            BackColor = _emergency && !_callEnded ? Color.Red : (!_callEnded ? Color.LightGreen : SystemColors.Control);
            ForeColor = _textStyle == ChannelTextStyle.SystemNotice ? SystemColors.GrayText : SystemColors.ControlText;
        }
    }

    internal class ChannelView : ChannelTileView, IChannelView
    {
        private const int TILE_WIDTH = 160;
        private readonly FlowLayoutPanel _pnlSlots = new FlowLayoutPanel();
        private readonly SortedList<int, ChannelSlotView> _slots = new SortedList<int, ChannelSlotView>();
        private ChannelActivityScope _currentScope;

        public ChannelView(string frequency)
            : base(frequency, TILE_WIDTH)
        {
            _pnlSlots.Dock = DockStyle.Bottom;
            _pnlSlots.Height = 0;
            _pnlSlots.WrapContents = false;
            Controls.Add(_pnlSlots);
        }

        public ChannelPresenter Presenter { get; set; }

        /// <summary>
        /// Makes room for the slot tiles under the channel's own lines; the tiles themselves come
        /// from FindOrCreateSlot.
        /// </summary>
        public int Slots
        {
            set
            {
                OnUiThread(() =>
                {
                    int slotHeight = value > 1 ? 62 : 0;
                    Height += slotHeight - _pnlSlots.Height;
                    _pnlSlots.Height = slotHeight;
                    Width = Math.Max(TILE_WIDTH, value * (ChannelSlotView.TILE_WIDTH + 4) + 4);
                });
            }
        }

        public ChannelActivityScope CurrentScope
        {
            get { return _currentScope; }
            set { _currentScope = value; }
        }

        public IChannelSlotView FindOrCreateSlot(int slot)
        {
            ChannelSlotView slotView;
            if (!_slots.TryGetValue(slot, out slotView))
            {
                slotView = new ChannelSlotView(Frequency + "-" + slot);
                _slots.Add(slot, slotView);
                OnUiThread(() => _pnlSlots.Controls.Add(slotView));
            }
            return slotView;
        }

        void IChannelView.Refresh()
        {
            OnUiThread(Refresh);
        }

        protected override void ShowPacketDetails()
        {
            if (Presenter != null) Presenter.ShowPacketDetails();
        }
    }

    internal class ChannelSlotView : ChannelTileView, IChannelSlotView
    {
        internal const int TILE_WIDTH = 120;

        public ChannelSlotView(string title)
            : base(title, TILE_WIDTH)
        {
        }

        public ChannelSlotPresenter Presenter { get; set; }

        protected override void ShowPacketDetails()
        {
            if (Presenter != null) Presenter.ShowPacketDetails();
        }
    }
}
