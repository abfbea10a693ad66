/*
 * Presents the packet type filter dialog. At construction it fills the view with the model's
 * packet types. A "PacketTypes" report from the view copies the view's selection into the model.
 * Save only closes the view, and the model raises nothing back to the view.
 */
using System;

namespace SylaRen.Forms
{
	public class PacketTypeFilterSettingsPresenter : ISimpleDialogPresenter {
		private readonly IPacketTypeFilterSettingsModel _model;
		private readonly IPacketTypeFilterSettingsView _view;


		internal PacketTypeFilterSettingsPresenter(IPacketTypeFilterSettingsModel model, IPacketTypeFilterSettingsView view)
		{
			_model = model;
			_view = view;
			InitializeView();
		}


		private void InitializeView()
		{
			_view.Presenter = this;
			// Any exception while reading or showing the packet types is ignored, so the dialog
			// still opens, possibly only partly filled.
			try {
				_view.InitializePacketTypes(_model.PacketTypes);
			}
			catch (Exception) {
				// ignored
			}
		}


		public void Save()
		{
			_view.CloseView();
		}

		public void Load()
		{
			_view.ShowView();
		}

		public void ViewPropertyChanged(string field)
		{
			switch (field) {
				case "PacketTypes":
					_model.PacketTypes = _view.PacketTypes;
					break;
			}
		}

	}

}
