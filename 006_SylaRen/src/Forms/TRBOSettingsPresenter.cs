/*
 * Ties a TRBO settings view to its model. The constructor copies every model value into the view
 * and then subscribes to the model's changes. The view reports edits by property name through
 * ViewPropertyChanged, which copies the view's value into the model. The model's change event then
 * copies the value back to the view. Save persists the settings and raises ConnectionStarted
 * before closing; Cancel raises ConnectionCanceled before closing. Slot addresses are edited in a
 * separate dialog on a copy of the slot list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GenWatchHelper;
using GW_TrboApp;
using GenWatchHelper.Forms;

namespace SylaRen.Forms
{
	public class TRBOSettingsPresenter : ITRBOSettingsPresenter
	{
		private readonly ITRBOSettingsModel _model;
		private readonly ITRBOSettingsView _view;


		public event Action ConnectionStarted;
		public event Action ConnectionCanceled;

		public TRBOSettingsPresenter(ITRBOSettingsModel model, ITRBOSettingsView view)
		{
			_model = model;
			_view = view;
			// The view is filled before the subscription, so setting it up raises no model-driven
			// updates.
			InitializeView();
			InitializeModel();
		}

		private void InitializeView()
		{
			_view.Presenter = this;
			_view.Sources = _model.GetSourceList();
			_view.Source = _model.Source;
			_view.Authentication = _model.Authentication;
			_view.IPAddress = _model.IPAddress;
			_view.OTALogging = _model.OTALogging;
			_view.PeerId = _model.PeerId;
			_view.Port = _model.Port;

			_view.RfSlots = _model.RfSlots;

			_view.ReportLEPackets = _model.ReportLEPackets;
		}

		private void InitializeModel()
		{
			_model.PropertyChanged += ModelPropertyChanged;
		}

		public void Save()
		{
			// Settings are written before ConnectionStarted is raised and before the view closes.
			_model.SaveSettings();
			if (ConnectionStarted != null) { ConnectionStarted();}
			_view.CloseView();
		}

		public void Cancel()
		{
			if (ConnectionCanceled != null) { ConnectionCanceled(); }
			_view.CloseView();
		}

		public void Load()
		{
			_view.ShowView();
		}

		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		public void EditIpAddresses()
		{
			// The dialog gets a new list holding the model's slots, so additions or removals in
			// the dialog do not touch the model's list unless the dialog ends with OK.
			var frm = new frmSetupXNLSlots(new System.Collections.Generic.List<RfSlot>(_model.RfSlots));
			frm.OnDialogClosed += setupSlots_OnDialogClosed;
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(_view, false);
		}
		
		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		private void setupSlots_OnDialogClosed(object sender, EventArgs e)
		{
			var dialog = sender as frmSetupXNLSlots;
			if (dialog == null) { return; }
			// Only OK replaces the model's slots, and the RfSlots setter then refreshes the view.
			// The dialog is disposed whatever its result.
			if (dialog.DialogResult == DialogResult.OK) {
				_model.RfSlots = dialog.RfSlots;
			}
			dialog.Dispose();
		}

		private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
				case "Source":
					_view.Source = _model.Source;
					break;
				case "Authentication":
					_view.Authentication = _model.Authentication;
					break;
				case "IPAddress":
					_view.IPAddress = _model.IPAddress;
					break;
				case "OTALogging":
					_view.OTALogging = _model.OTALogging;
					break;
				case "PeerId":
					_view.PeerId = _model.PeerId;
					break;
				case "Port":
					_view.Port = _model.Port;
					break;
				case "RfSlots":
					_view.RfSlots = _model.RfSlots;
					break;
				case "ReportLEPackets":
					_view.ReportLEPackets = _model.ReportLEPackets;
					break;

			}
		}

		/// <summary>
		/// Unrecognised field names are ignored.
		/// </summary>
		public void ViewPropertyChanged(string field)
		{
			switch (field) {
				case "Source":
					_model.Source = _view.Source;
					break;
				case "Authentication":
					_model.Authentication = _view.Authentication;
					break;
				case "IPAddress":
					_model.IPAddress = _view.IPAddress;
					break;
				case "OTALogging":
					_model.OTALogging = _view.OTALogging;
					break;
				case "PeerId":
					_model.PeerId = _view.PeerId;
					break;
				case "Port":
					_model.Port = _view.Port;
					break;
				case "RfSlots":
					// The model's RfSlots setter always notifies, so this also assigns the list
					// back to the view.
					_model.RfSlots = _view.RfSlots;
					break;
				case "ReportLEPackets":
					_model.ReportLEPackets = _view.ReportLEPackets;
					break;
			}
		}

	}

}
