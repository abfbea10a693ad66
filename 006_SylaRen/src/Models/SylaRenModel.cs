/*
 * Holds the application's persisted state: window size and position, pane visibility and sizes,
 * column widths, duplicate and throttle options, packet-type filters and licence status, plus the
 * table of channel models. The constructor loads every value from the properties provider. Each
 * setter ignores an unchanged value, writes a new one back through the provider, and raises
 * PropertyChanged for the view. Channels are created on demand by FindOrCreateChannel, which
 * CalculateElapsedTime also uses to read a call's or busy's elapsed time, and the licence's
 * invalidation event clears IsLicensed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using SylaRen.Forms;
using GenWatchHelper;
using GenWatchPacketClasses;

namespace SylaRen.Models
{
    #region SylaRenModel
    
    internal class SylaRenModel : ISylaRenModel
    {
        #region Constants

        /// <summary>
        /// Fallback width for any column whose saved width is missing or not a number.
        /// </summary>
        internal const short DEFAULT_COLUMN_WIDTH = 60;
        internal const short DEFAULT_TOP = 25;
        internal const short DEFAULT_LEFT = 25;
        internal const short DEFAULT_WIDTH = 500;
        internal const short DEFAULT_HEIGHT = 400;
        internal const short DEFAULT_BUSIES_WIDTH = 100;
        internal const short DEFAULT_CHANNELS_HEIGHT = 100;
        internal const short DEFAULT_MESSAGES_HEIGHT = 100;

        #endregion

        #region Properties

        public ISylaRenPropertiesProvider PropertiesProvider { get { return _propertiesProvider; } }
        public IFitLicense License { get { return _license; } }

        /// <summary>
        /// Keyed by channel frequency text; the list itself is returned, so callers share the same
        /// instance that FindOrCreateChannel fills.
        /// </summary>
        public SortedList<string, IChannelModel> Channels
        {
            get
            {
                return _channels; 
            }
        }

        /// <summary>
        /// Each of the four size and position setters saves all four values together as one
        /// "left,top,width,height" setting.
        /// </summary>
        public int Left
        {
            get { return _left; }
            set
            {
                if (_left == value) return;
                _left = value;
                PersistSizeAndPosition();
                PropertyHasChanged("Left"); 
            }
        }

        public int Top
        {
            get { return _top; }
            set
            {
                if (_top == value) return;
                _top = value;
                PersistSizeAndPosition();
                PropertyHasChanged("Top");
            }
        }

        public int Width
        {
            get { return _width; }
            set
            {
                if (_width == value) return;
                _width = value;
                PersistSizeAndPosition();
                PropertyHasChanged("Width");
            }
        }

        public int Height
        {
            get { return _height; }
            set
            {
                if (_height == value) return;
                _height = value;
                PersistSizeAndPosition();
                PropertyHasChanged("Height");
            }
        }

        public bool ActivitiesVisible
        {
            get { return _activitiesVisible; }
            set
            {
                if (_activitiesVisible == value) return;
                _activitiesVisible = value;
                _propertiesProvider.SetSetting(SylaRenSetting.ActivityVisible, _activitiesVisible.ToString());
                // Hiding the activities pane forces the channels pane visible, and ChannelsVisible
                // does the reverse, so through these setters both panes are never hidden at once.
                // The mutual call ends because each setter only ever sets the other flag to true.
                if (!value) { ChannelsVisible = true; }
                PropertyHasChanged("ActivitiesVisible");
            }
        }

        public int[] ActivitiesColumnWidths
        {
            get { return _activitiesColumnWidths; }
            set
            {
                // Arrays are compared by their comma-joined text, so an equal list of widths in a
                // new array is not saved again or announced.
                if (String.Join(",", _activitiesColumnWidths) ==  String.Join(",", value)) return;
                _activitiesColumnWidths = value;
                PropertiesProvider.SetSetting(SylaRenSetting.ActivityColumnWidths, String.Join(",", _activitiesColumnWidths));
                PropertyHasChanged("ActivitiesColumnWidths");
            }
        }

        public bool ChannelsVisible
        {
            get { return _channelsVisible; }
            set
            {
                if (_channelsVisible == value) return;
                _channelsVisible = value;
                _propertiesProvider.SetSetting(SylaRenSetting.ChannelVisible, _channelsVisible.ToString());
                if (!value) { ActivitiesVisible = true; }
                PropertyHasChanged("ChannelsVisible");
            }
        }

        public int ChannelsHeight
        {
            get { return _channelsHeight; }
            set
            {
                if (_channelsHeight == value) return;
                _channelsHeight = value;
                // The height is saved only while both panes are shown; in a single-pane layout it
                // changes in memory, but the stored split height is kept.
                if (ActivitiesVisible && ChannelsVisible)
                    _propertiesProvider.SetSetting(SylaRenSetting.ChannelHeight, _channelsHeight.ToString());
                PropertyHasChanged("ChannelsHeight");
            }
        }

        public int[] BusiesColumnWidths
        {
            get { return _busiesColumnWidths; }
            set
            {
                if (String.Join(",", _busiesColumnWidths) ==  String.Join(",", value)) return;
                _busiesColumnWidths = value;
                PropertiesProvider.SetSetting(SylaRenSetting.BusyColumnWidths, String.Join(",", _busiesColumnWidths));
                PropertyHasChanged("BusiesColumnWidths");
            }
        }

        public int BusiesWidth
        {
            get { return _busiesWidth; }
            set
            {
                if (_busiesWidth == value) return;
                _busiesWidth = value;
                _propertiesProvider.SetSetting(SylaRenSetting.BusyWidth, _busiesWidth.ToString());
                PropertyHasChanged("BusiesWidth");
            }
        }

        public int MessagesHeight
        {
            get { return _messagesHeight; }
            set
            {
                if (_messagesHeight == value) return;
                _messagesHeight = value;
                _propertiesProvider.SetSetting(SylaRenSetting.MessageHeight, _messagesHeight.ToString());
                PropertyHasChanged("MessagesHeight");
            }
        }

        public bool SuppressDuplicates
        {
            get { return _suppressDuplicates; }
            set
            {
                if (_suppressDuplicates == value) return;
                _suppressDuplicates = value;
                _propertiesProvider.SetSetting(SylaRenSetting.SuppressDuplicates, _suppressDuplicates.ToString());
                PropertyHasChanged("SuppressDuplicates");
            }
        }

        public bool Throttle
        {
            get { return _throttle; }
            set
            {
                if (_throttle == value) return;
                _throttle = value;
                _propertiesProvider.SetSetting(SylaRenSetting.Throttle, _throttle.ToString());
                PropertyHasChanged("Throttle");
            }
        }

        public bool IsLicensed
        {
            get { return _isLicensed; }
            set
            {
                if (_isLicensed == value) return;
                // PreviouslyLicensed is sticky: it is set when a licence becomes valid and is
                // never cleared here when the licence is lost.
                if (value)
                    PreviouslyLicensed = value;
                _isLicensed = value;
                PropertyHasChanged("IsLicensed");
            }
        }

        public bool PreviouslyLicensed
        {
            get { return _previouslyLicensed; }
            set
            {
                if (_previouslyLicensed == value) return;
                _previouslyLicensed = value;
                _propertiesProvider.SetSetting(SylaRenSetting.PreviouslyLicensed, _previouslyLicensed.ToString());
                PropertyHasChanged("PreviouslyLicensed");
            }
        }

        public SortedList<string, bool> PacketTypes
        {
            get { return _packetTypes; }
            set
            {
                // Compared by content, so saving happens only when the new list differs from the
                // current one in keys or values. Assigning back the same list instance after
                // editing it compares equal to itself, so it is not saved.
                if (PacketTypesMatch(value)) return;
                _packetTypes = value;
                // Stored in the '|' and newline form that DeserializePacketTypes reads back.
                _propertiesProvider.SetSetting(SylaRenSetting.PacketFilters, SerializePacketTypes(PacketTypes));
                PropertyHasChanged("PacketTypes");
            }
        }

        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Members

        private ISylaRenPropertiesProvider _propertiesProvider;
        private IFitLicense _license;

        private SortedList<string, IChannelModel> _channels;
        private int _left;
        private int _top;
        private int _width;
        private int _height;
        private bool _activitiesVisible;
        private int[] _activitiesColumnWidths;
        private bool _channelsVisible;
        private int _channelsHeight;
        private int[] _busiesColumnWidths;
        private int _busiesWidth;
        private int _messagesHeight;
        private bool _suppressDuplicates;
        private bool _throttle;
        private bool _isLicensed;
        private bool _previouslyLicensed;
        private SortedList<string, bool> _packetTypes = new SortedList<string, bool>();

        #endregion

        #region Methods

        /// <summary>
        /// Fields are mostly assigned directly rather than through setters, so loading writes
        /// nothing back and raises no events; only LoadSizeAndPosition goes through setters. The
        /// licence handler is attached before ValidateLicense runs.
        /// </summary>
        public SylaRenModel(ISylaRenPropertiesProvider propertiesProvider, IFitLicense license)
        {
            _channels = new SortedList<string, IChannelModel>();
            _propertiesProvider = propertiesProvider;
            _license = license;
            _license.OnLicenseInvalidated += LicenseInvalidated;

            LoadSizeAndPosition();
            // Saved booleans use bool.ToString text; the defaults are activities shown and
            // channels hidden.
            _activitiesVisible = Convert.ToBoolean(propertiesProvider.GetSetting(SylaRenSetting.ActivityVisible, true.ToString()));
            _channelsVisible = Convert.ToBoolean(_propertiesProvider.GetSetting(SylaRenSetting.ChannelVisible, false.ToString()));
            _suppressDuplicates = Convert.ToBoolean(propertiesProvider.GetSetting(SylaRenSetting.SuppressDuplicates, false.ToString()));
            _throttle = Convert.ToBoolean(_propertiesProvider.GetSetting(SylaRenSetting.Throttle, false.ToString()));
            _previouslyLicensed = Convert.ToBoolean(_propertiesProvider.GetSetting(SylaRenSetting.PreviouslyLicensed, false.ToString()));
            // These two settings, like the packet filters, are read with no default value passed.
            _activitiesColumnWidths = CommaStrToArray(_propertiesProvider.GetSetting(SylaRenSetting.ActivityColumnWidths));
            _busiesColumnWidths = CommaStrToArray(_propertiesProvider.GetSetting(SylaRenSetting.BusyColumnWidths));
            _channelsHeight = Convert.ToInt32(_propertiesProvider.GetSetting(SylaRenSetting.ChannelHeight, DEFAULT_CHANNELS_HEIGHT.ToString()));
            _messagesHeight = Convert.ToInt32(_propertiesProvider.GetSetting(SylaRenSetting.MessageHeight, DEFAULT_MESSAGES_HEIGHT.ToString()));
            _busiesWidth = Convert.ToInt32(_propertiesProvider.GetSetting(SylaRenSetting.BusyWidth, DEFAULT_BUSIES_WIDTH.ToString()));
            DeserializePacketTypes(PacketTypes, _propertiesProvider.GetSetting(SylaRenSetting.PacketFilters));
            ValidateLicense();
        }

        /// <summary>
        /// A null or empty result from Validate counts as valid. Initialize is called only for a
        /// valid licence, and every call re-evaluates IsLicensed.
        /// </summary>
        public void ValidateLicense()
        {
            IsLicensed = String.IsNullOrEmpty(License.Validate());
           
            if(IsLicensed)
                License.Initialize();
        }

        private void PropertyHasChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Each comma-separated entry becomes one width, and unparsable entries are replaced by
        /// DEFAULT_COLUMN_WIDTH. For example, "80,,120" gives [80, 60, 120], and an empty string
        /// gives [60].
        /// </summary>
        private int[] CommaStrToArray(string serializedWidths)
        {
            string[] currentColumnWidths = serializedWidths.Split(new[] { ',' });
            int[] result = new int[serializedWidths.Split(new[] { ',' }).Length];
            for (int i = 0; i < currentColumnWidths.Length; i++)
            {
                int colWidth = 0;
                result[i] = int.TryParse(currentColumnWidths[i], out colWidth)? colWidth : DEFAULT_COLUMN_WIDTH ;
            }
            return result;
        }

        private void PersistSizeAndPosition()
        {
            _propertiesProvider.SetSetting(SylaRenSetting.FormSizeAndPosition, String.Format("{0},{1},{2},{3}", Left, Top, Width, Height));
        }

        private void LoadSizeAndPosition()
        {
            // Anything other than exactly four comma-separated parts falls back to all defaults.
            // With four parts, each bad number falls back on its own; for example, "10,x,300,200"
            // keeps 10, 300 and 200 and uses DEFAULT_TOP.
            string settingValue = _propertiesProvider.GetSetting(SylaRenSetting.FormSizeAndPosition, String.Format("{0},{1},{2},{3}", DEFAULT_LEFT, DEFAULT_TOP, DEFAULT_WIDTH, DEFAULT_HEIGHT));
            string[] sizeAndPosition = settingValue.Split(',');

            if (sizeAndPosition.Length == 4)
            {
                int temp = 0;

                // These assignments go through the setters, so each one rewrites the whole
                // setting. Values not yet assigned are written as 0 until the last assignment
                // completes.
                Left = int.TryParse(sizeAndPosition[0], out temp) ? temp : DEFAULT_LEFT;
                Top = int.TryParse(sizeAndPosition[1], out temp) ? temp : DEFAULT_TOP;
                Width = int.TryParse(sizeAndPosition[2], out temp) ? temp : DEFAULT_WIDTH;
                Height = int.TryParse(sizeAndPosition[3], out temp) ? temp : DEFAULT_HEIGHT;
            }
            else
            {
                Left = DEFAULT_LEFT;
                Top = DEFAULT_TOP;
                Width = DEFAULT_WIDTH;
                Height = DEFAULT_HEIGHT;
            }
        }

        /// <summary>
        /// Fills the given list in place after clearing it. Entries are separated by '|', and each
        /// holds a name and a bool separated by a newline. Entries without a newline are skipped. A
        /// value other than True or False makes Convert.ToBoolean throw, and a repeated name makes
        /// SortedList.Add throw.
        /// </summary>
        private void DeserializePacketTypes(SortedList<string, bool> packetTypes, string serializedFilters)
        {
            packetTypes.Clear();
            if (string.IsNullOrEmpty(serializedFilters)) return;
            string[] filters = serializedFilters.Split('|');
            foreach(string s in filters)
            {
                string[] filter = s.Split('\n');
                if(filter.Length >= 2)
                    packetTypes.Add(filter[0], Convert.ToBoolean(filter[1]));
            }
        }

        /// <summary>
        /// Inverse of DeserializePacketTypes, emitting entries in the list's key order. Two entries
        /// give name, newline, True, then '|', name, newline, False; an empty list gives an empty
        /// string.
        /// </summary>
        private string SerializePacketTypes(SortedList<string, bool> packetTypes)
        {
            string[] filterStrings = new string[packetTypes.Count];
            int index = 0;
            foreach (KeyValuePair<string, bool> filter in packetTypes)
            {
                filterStrings[index] = filter.Key + "\n" + filter.Value.ToString();
                index++;
            }
            return String.Join("|", filterStrings);
        }

        /// <summary>
        /// True only when both lists have the same count and every key of the current list is
        /// present in the other with the same value.
        /// </summary>
        private bool PacketTypesMatch(SortedList<string, bool> value)
        {
            if (_packetTypes.Count != value.Count)
                return false;

            foreach(KeyValuePair<string, bool> filter in _packetTypes)
            {
                if (!value.ContainsKey(filter.Key))
                    return false;
                if (filter.Value != value[filter.Key])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The frequency string is the key. providesCallUpdatePackets and PTTTimeout apply only
        /// when the channel is first created; an existing channel keeps the values it was created
        /// with.
        /// </summary>
        public IChannelModel FindOrCreateChannel(string frequency, bool providesCallUpdatePackets, int PTTTimeout)
        {
            IChannelModel channel;
            if (!_channels.ContainsKey(frequency))
            {
                channel = new ChannelModel(frequency, providesCallUpdatePackets, PTTTimeout);
                _channels.Add(frequency, channel);
            }
            else
            {
                channel = _channels[frequency];
            }
            return channel;
        }

        #region InfoForm

        /// <summary>
        /// Returns text only for non-corrupt Channel Assignment, End of Call, Busy and End of Busy
        /// packets; every other case yields an empty string.
        /// </summary>
        public string CalculateElapsedTime(MessagePacket mp, IFitConnection connection)
        {
            if (FitHelper.StringCompare("Channel Assignment", mp.PacketType) || FitHelper.StringCompare("End of Call", mp.PacketType) 
                || FitHelper.StringCompare("Busy", mp.PacketType) || FitHelper.StringCompare("End of Busy", mp.PacketType))
            {
                if (!mp.apacket.Helper().GetFieldBool("Corrupt"))
                {
                    // An elapsed time already present in the packet takes precedence over the one
                    // tracked by the channel model.
                    if (mp.apacket.Decoder.Fields["Display Elapsed Time"] != null)
                    {
                        return mp.apacket.Decoder.Fields["Display Elapsed Time"];
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(mp.apacket.Helper().GetFieldString("Channel Key"))) return string.Empty;
                        // Looking up the channel also creates and registers it when the frequency
                        // is new, passing the connection's ProvidesBusyCounts as the
                        // update-packets flag.
                        IChannelModel channel = FindOrCreateChannel(mp.apacket.Helper().GetFieldString("Channel Key"), connection.ProvidesBusyCounts, connection.PTTTimeout);
                        if (mp.apacket.Helper().GetFieldBool("Multislot"))
                        {
                            // GetSlot throws when the slot has not been created, and that case is
                            // reported as an empty string.
                            try
                            {
                                return channel.GetSlot(mp.apacket.Helper().GetFieldInt("Slot Number")).ElapsedTime;
                            }
                            catch
                            { return string.Empty; }
                        }
                        else
                        {
                            return channel.ElapsedTime;
                        }
                    }
                }
            }
            return string.Empty;
        }
        #endregion
        #endregion

        #region EventHandling

        /// <summary>
        /// Raised by the licence object; PreviouslyLicensed keeps its value.
        /// </summary>
        private void LicenseInvalidated()
        {
            IsLicensed = false;
        }
        #endregion
    }

    #endregion
}
