/*
 * Drives the main monitor window. At construction it copies layout, filter and license state from
 * the model into the view. Window edits flow back into the model through the Update and Toggle
 * methods, and model and license change events refresh the view. Incoming packets pass through
 * UpdateChannelDisplay, which finds or creates the channel by key and tracks the connection's
 * current control channel. SelectLicense copies a chosen license file into the user's documents
 * folder, deletes it if validation fails, and then has the model re-check its license.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Linq;
using SylaRen.Models;
using SylaRen.Views;
using GenWatchHelper;
using System.Diagnostics.CodeAnalysis;
using SylaRen.Forms;
using System.Windows.Forms;

namespace SylaRen.Presenters
{
	internal class SylaRenPresenter
	{
		private readonly ISylaRenModel _model;
		private readonly ISylaRenView _view;

		public SylaRenPresenter(ISylaRenView view, ISylaRenModel model)
		{
			_model = model;
			_view = view;
			// Subscriptions are made before the view is filled, so no model change raised
			// meanwhile is lost.
			InitializeModel();
			InitializeView();
		}

		private void InitializeView()
		{
			_view.Presenter = this;
			_view.ActivitiesVisible = _model.ActivitiesVisible;
			_view.ActivitiesColumnWidths = _model.ActivitiesColumnWidths;
			_view.ChannelsVisible = _model.ChannelsVisible;
			_view.BusiesColumnWidths = _model.BusiesColumnWidths;
			_view.SuppressDuplicates = _model.SuppressDuplicates;
			_view.Throttle = _model.Throttle;
			_view.Top = _model.Top;
			_view.Left = _model.Left;
			_view.Width = _model.Width;
			_view.Height = _model.Height;
			_view.BusiesWidth = _model.BusiesWidth;
			_view.ChannelsHeight = _model.ChannelsHeight;
			_view.MessagesHeight = _model.MessagesHeight;
			_view.PacketTypes = _model.PacketTypes;
			_view.PreviouslyLicensed = _model.PreviouslyLicensed;
			_view.IsLicensed = _model.IsLicensed;
			// The license object raises its own change events, which are handled separately by
			// LicensePropertyChanged.
			_view.LicensePercentRemaining = _model.License.PercentRemaining;
		}

		private void InitializeModel()
		{
			_model.PropertyChanged += ModelPropertyChanged;
			_model.License.PropertyChanged += LicensePropertyChanged;
		}

		public void Start()
		{
			_view.ShowView();
		}

		public void Stop()
		{
			_view.CloseView();
		}

		public void ClearChannels()
		{
			// Empties only the model's channel collection; the view is not told here.
			_model.Channels.Clear();
		}

		public XElement FetchConnectionsFromModel()
		{
			return _model.License.Connections;
		}

		/// <summary>
		/// The first call for a key creates the model channel, a ChannelView and a
		/// ChannelPresenter, and adds the view to the window. The presenter is not stored, but the
		/// model's events keep references to its handlers. Later calls return the existing channel
		/// and ignore the other two arguments.
		/// </summary>
		public IChannelModel FindOrCreateChannel(string frequency, bool providesCallUpdatePackets, int PTTTimeout)
		{
			if (!_model.Channels.Keys.Contains(frequency)){
				var channel = _model.FindOrCreateChannel(frequency, providesCallUpdatePackets, PTTTimeout);

				var channelView = new ChannelView(frequency);
				new ChannelPresenter(channelView, channel);
				_view.AddChannel(channelView);
				return channel;
			}

			return _model.Channels[frequency];
		}
		
		[ExcludeFromCodeCoverage]
		/// <summary>
		/// UserSelect license file into project
		/// </summary>
		public void SelectLicense()
		{
			string fileName = string.Empty;
			// If the dialog is cancelled, nothing is copied, but ValidateLicense below still runs.
			if (UserSelectLicense(out fileName)) {
				if (string.IsNullOrEmpty(fileName)) {
					return;
				}
				//Ensure directory exists
				if (!Directory.Exists(GWCommon.GetUserDocumentsDirectory())) Directory.CreateDirectory(GWCommon.GetUserDocumentsDirectory());
				//Copy File to path
				string licensePath = GWCommon.GetUserDocumentsDirectory() + "\\SylaRen.FitLicense.lic";
				// Overwrites any license already saved under the fixed file name.
				File.WriteAllText(licensePath, File.ReadAllText(fileName));
				//Test license file
				string validationResult =string.Empty;
				validationResult = _model.License.Validate();
				// A non-empty result means the license failed. The message is shown and the copied
				// file is removed.
				if (!string.IsNullOrEmpty(validationResult)) {
					_model.License.DisplayMessage(validationResult, true);
					File.Delete(licensePath);
				}
				
			}
			// Runs on every path, including a cancelled selection, so the model's license state is
			// always refreshed.
			_model.ValidateLicense();
		}

		[ExcludeFromCodeCoverage]
		private bool UserSelectLicense(out string filePath)
		{
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Multiselect = false;
				openFileDialog.SupportMultiDottedExtensions = true;
				// Only files ending in ".FitLicense.lic" are offered. SupportMultiDottedExtensions
				// is needed for that double extension.
				openFileDialog.Filter = "SylaRen License |*.FitLicense.lic";
				var result = openFileDialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					filePath = openFileDialog.FileName;
					return true;
				}
				// On cancel the out value is an empty string and the method returns false.
				filePath = string.Empty;
				return false;
			}
		}

		public void InvalidateLicense(string reason)
		{
			_model.License.Invalidate(reason);
		}

		/// <summary>
		/// Flips the model value; the model's change event then updates the view. Unknown names are
		/// ignored.
		/// </summary>
		public void ToggleBooleanProperty(string propertyName)
		{
			switch (propertyName) {
				case "ActivitiesVisible":
					_model.ActivitiesVisible = !_model.ActivitiesVisible;
					break;
				case "ChannelsVisible":
					_model.ChannelsVisible = !_model.ChannelsVisible;
					break;
				case "SuppressDuplicates":
					_model.SuppressDuplicates = !_model.SuppressDuplicates;
					break;
				case "Throttle":
					_model.Throttle = !_model.Throttle;
					break;
				case "PreviouslyLicensed":
					_model.PreviouslyLicensed = !_model.PreviouslyLicensed;
					break;
			}
		}

		public void UpdateSizeAndPosition()
		{
			// Copies all four values; each model setter may raise its own change event.
			_model.Top = _view.Top;
			_model.Left = _view.Left;
			_model.Height = _view.Height;
			_model.Width = _view.Width;
		}

		public void UpdateBusiesWidth()
		{
			_model.BusiesWidth = _view.BusiesWidth;
		}

		public void UpdateChannelsHeight()
		{
			_model.ChannelsHeight = _view.ChannelsHeight;
		}

		public void UpdateMessagesHeight()
		{
			_model.MessagesHeight = _view.MessagesHeight;
		}
		
		public void UpdatePacketTypes()
		{
			_model.PacketTypes = _view.PacketTypes;
		}
		
		/// <summary>
		/// Only the two named grids are recognised; other names are ignored.
		/// </summary>
		public void UpdateColumnWidths(string controlName)
		{
			switch (controlName) {
				case "ActivitiesColumnWidths":
					_model.ActivitiesColumnWidths = _view.ActivitiesColumnWidths;
					break;
				case "BusiesColumnWidths":
					_model.BusiesColumnWidths = _view.BusiesColumnWidths;
					break;

			}
		}

#region Events Handlers
		/// <summary>
		/// Only "TimeRemaining" is handled, and it shows the recomputed PercentRemaining.
		/// </summary>
		private void LicensePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
				case "TimeRemaining":
					_view.LicensePercentRemaining = _model.License.PercentRemaining;
					break;
			}
		}
		private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
				case "ActivitiesVisible":
					_view.ActivitiesVisible = _model.ActivitiesVisible;
					break;
				case "ActivitiesColumnWidths":
					_view.ActivitiesColumnWidths = _model.ActivitiesColumnWidths;
					break;
				case "ChannelsVisible":
					_view.ChannelsVisible = _model.ChannelsVisible;
					break;
				case "BusiesColumnWidths":
					_view.BusiesColumnWidths = _model.BusiesColumnWidths;
					break;
				case "SuppressDuplicates":
					_view.SuppressDuplicates = _model.SuppressDuplicates;
					break;
				case "Throttle":
					_view.Throttle = _model.Throttle;
					break;
				case "PreviouslyLicensed":
					_view.PreviouslyLicensed = _model.PreviouslyLicensed;
					break;
				case "IsLicensed":
					_view.IsLicensed = _model.IsLicensed;
					break;
				case "Top":
					_view.Top = _model.Top;
					break;
				case "Left":
					_view.Left = _model.Left;
					break;
				case "Width":
					_view.Width = _model.Width;
					break;
				case "Height":
					_view.Height = _model.Height;
					break;
				case "BusiesWidth":
					_view.BusiesWidth = _model.BusiesWidth;
					break;
				case "ChannelsHeight":
					_view.ChannelsHeight = _model.ChannelsHeight;
					break;
				case "MessagesHeight":
					_view.MessagesHeight = _model.MessagesHeight;
					break;
				case "PacketTypes":
					_view.PacketTypes = _model.PacketTypes;
					break;
			}
		}
#endregion

        internal void SetChannelPTTTimeouts(int pttTimeout)
        {
            // Applies only to channels that already exist; channels created later take the timeout
            // from the connection.
            foreach (IChannelModel channelModel in _model.Channels.Values) {
                channelModel.PTTTimeoutMilliseconds = pttTimeout;
            }
        }

        internal void UpdateChannelDisplay(MessagePacket mp, IFitConnection connection)
        {
            // The packet's "Channel Key" field selects the channel. The connection's
            // ProvidesBusyCounts is passed in the providesCallUpdatePackets position.
            var channel = FindOrCreateChannel(mp.apacket.Helper().GetFieldString("Channel Key"), connection.ProvidesBusyCounts, connection.PTTTimeout);
            if (FitHelper.StringCompare("Current Control Channel", mp.PacketType))
            {
                // The previous control channel is cleared before it is replaced, even when it is
                // the same channel as this packet's. In that case the channel is cleared and then
                // receives this packet.
                if (connection.CurrentControlChannelBlock != null)
                {
                    connection.CurrentControlChannelBlock.Clear();
                }
                connection.CurrentControlChannelBlock = channel;
            }
            // Activity is added after the control channel is reassigned, so a new control channel
            // keeps this packet.
            channel.AddActivity(mp);
        }

        [ExcludeFromCodeCoverage]
        internal string CalculateElapsedTime(MessagePacket mp, IFitConnection connection)
        {
            return _model.CalculateElapsedTime(mp, connection);
        }
    }

}
