/*
 * Presents one time slot within a channel, using the same pattern as the channel presenter. It
 * copies the model's fields into the view, forwards model changes by name, repaints on added
 * activity, and shows details of the model's RPacket on request. Unlike the channel presenter, it
 * handles no CurrentScope or Slots changes.
 */
using System.ComponentModel;
using SylaRen.Models;
using SylaRen.Views;
using GenWatchHelper;
using System.Diagnostics.CodeAnalysis;

namespace SylaRen.Presenters
{
	internal class ChannelSlotPresenter
	{
		private readonly IChannelSlotModel _model;
		private readonly IChannelSlotView _view;

		public ChannelSlotPresenter(IChannelSlotView view, IChannelSlotModel model)
		{
			_model = model;
			_view = view;

			// Subscribing before filling the view means changes raised during setup are not
			// missed.
			InitializeModel();
			InitializeView();
		}


		private void InitializeView()
		{
			_view.Presenter = this;
			_view.Frequency = _model.Frequency;
			_view.RadioId = _model.RadioId;
			_view.GroupId = _model.GroupId;
			_view.TargetId = _model.TargetId;
			_view.ElapsedTime = _model.ElapsedTime;
		}

		private void InitializeModel()
		{
			_model.PropertyChanged += ModelPropertyChanged;
			_model.ActivityAdded += ModelActivityAdded;
		}

		[ExcludeFromCodeCoverage]
		public void ShowPacketDetails()
		{
			// Nothing is shown when the slot has no packet yet.
			if (_model.RPacket != null)
			{
				FitHelper.ShowPacketDetails(_model.RPacket);
			}
		}

#region Events Handlers
		/// <summary>
		/// Property names not listed here are ignored.
		/// </summary>
		private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
				case "Frequency":
					_view.Frequency = _model.Frequency;
					break;
				case "RadioId":
					_view.RadioId = _model.RadioId;
					break;
				case "GroupId":
					_view.GroupId = _model.GroupId;
					break;
				case "TargetId":
					_view.TargetId = _model.TargetId;
					break;
				case "ElapsedTime":
					_view.ElapsedTime = _model.ElapsedTime;
					break;
				case "TextStyle":
					_view.TextStyle = _model.TextStyle;
					break;
				case "CallEnded":
					_view.CallEnded = _model.CallEnded;
					break;
				case "Emergency":
					_view.Emergency = _model.Emergency;
					break;
				case "Group":
					_view.Group = _model.Group;
					break;
				case "Private":
					_view.Private = _model.Private;
					break;
				case "Interconnect":
					_view.Interconnect = _model.Interconnect;
					break;
			}
		}
		private void ModelActivityAdded()
		{
			_view.Repaint();
		}
#endregion


	}

}
