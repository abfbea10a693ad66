/*
 * Presents the RS-P25 settings dialog. It fills the view with the available ports, the selected
 * port and the connection type. It keeps "ConnectionType" and "Port" in step in both directions.
 * Save only closes the view, since edits already reached the model through ViewPropertyChanged.
 */
using System.ComponentModel;
using System.Linq;

namespace SylaRen.Forms
{
	public class RSP25SettingsPresenter : ISimpleDialogPresenter {
		private readonly IRSP25SettingsModel _model;
		private readonly IRSP25SettingsView _view;


		internal RSP25SettingsPresenter(IRSP25SettingsModel model, IRSP25SettingsView view)
		{
			_model = model;
			_view = view;
			InitializeView();
			InitializeModel();
		}

		private void InitializeView()
		{
			_view.Presenter = this;
			if (_model.Ports != null) {
				// ToArray gives the view its own array. When Ports is null, the view's port list
				// is left unchanged.
				_view.Ports = _model.Ports.ToArray();
			}
			_view.Port = _model.Port;
			_view.ConnectionType = _model.ConnectionType;
		}

		private void InitializeModel()
		{
			_model.PropertyChanged += ModelPropertyChanged;
		}


		public void Save()
		{
			_view.CloseView();
		}

		public void Load()
		{
			_view.ShowView();
		}

		private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
				case "ConnectionType":
					_view.ConnectionType = _model.ConnectionType;
					break;
				case "Port":
					_view.Port = _model.Port;
					break;
			}
		}

		/// <summary>
		/// View edits are copied into the model, whose change event writes them back to the view.
		/// Other field names are ignored.
		/// </summary>
		public void ViewPropertyChanged(string field)
		{
			switch (field) {
				case "ConnectionType":
					_model.ConnectionType = _view.ConnectionType;
					break;
				case "Port":
					_model.Port = _view.Port;
					break;
			}
		}

	}

}
