/*
 * Presents the connection chooser dialog. The model's connection list and current selection are
 * copied into the view. "Connection" changes are mirrored both ways, and Cancelled records whether
 * the dialog was left through Cancel. Save only closes the view, because the chosen connection
 * already reached the model through ViewPropertyChanged.
 */
using System.ComponentModel;

namespace SylaRen.Forms
{
	public class ChooseConnectionPresenter : ICancelableDialogPresenter {
		private readonly IChooseConnectionModel _model;
		private readonly IChooseConnectionView _view;


		/// <summary>
		/// Whether or not the dialog was canceled.
		/// </summary>
		public bool Cancelled { get; private set; }



		internal ChooseConnectionPresenter(IChooseConnectionModel model, IChooseConnectionView view)
		{
			_model = model;
			_view = view;

			// Only Cancel sets this to true.
			Cancelled = false;
			InitializeView();
			InitializeModel();
		}

		private void InitializeView()
		{
			_view.Presenter = this;
			// When the model has no list, the view keeps whatever list it already has.
			if (_model.Connections != null) {
				_view.Connections = _model.Connections;
			}
			_view.Connection = _model.Connection;
		}

		private void InitializeModel()
		{
			_model.PropertyChanged += ModelPropertyChanged;
		}

		public void Cancel()
		{
			Cancelled = true;
			_view.CloseView();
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
				case "Connection":
					_view.Connection = _model.Connection;
					break;
			}
		}

		public void ViewPropertyChanged(string field)
		{
			switch (field) {
				case "Connection":
					_model.Connection = _view.Connection;
					break;
			}
		}

	}

}
