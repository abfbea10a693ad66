/*
 * Presents one channel row. It copies the model's fields into the view and forwards each model
 * change by property name. It repaints when activity is added. As the model's slot count grows, it
 * creates one ChannelSlotPresenter for each slot, keyed by slot number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SylaRen.Models;
using SylaRen.Views;
using GenWatchHelper;
using System.Diagnostics.CodeAnalysis;

namespace SylaRen.Presenters
{
	internal class ChannelPresenter
	{
		private readonly IChannelModel _model;
		private readonly IChannelView _view;
		/// <summary>
		/// Keyed by slot number, starting at 1.
		/// </summary>
		public readonly SortedList<int, ChannelSlotPresenter> Slots;

		public ChannelPresenter(IChannelView view, IChannelModel model)
		{
			_model = model;
			_view = view;
			Slots = new SortedList<int, ChannelSlotPresenter>();

			// The model is subscribed before the view is filled, so changes raised while the view
			// is set up still reach the view.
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

		/// <summary>
		/// Only grows. A smaller or equal count leaves the view and the existing slot presenters
		/// untouched. Example: with 1 slot held and slots = 3, the view is set to 3 and GetSlot(2)
		/// and GetSlot(3) are called.
		/// </summary>
		private void SetSlots(int slots)
		{
			if (slots > Slots.Count)
			{
				_view.Slots = slots;
				for (var i = Slots.Count + 1; i <= slots; i++)
				{
					GetSlot(i);
				}
			}
		}

		/// <summary>
		/// Does nothing for a slot number already held. Otherwise it pairs the model's slot with
		/// the view's slot control and keeps the new presenter in Slots.
		/// </summary>
		public void GetSlot(int slot)
		{
			if (!Slots.Keys.Contains(slot))
			{
				var slotModel = _model.GetSlot(slot);
				var slotView = _view.FindOrCreateSlot(slot);
				var slotPresenter = new ChannelSlotPresenter(slotView, slotModel);

				Slots.Add(slot, slotPresenter);
			}
		}


		[ExcludeFromCodeCoverage]
		public void ShowPacketDetails()
		{
			if (_model.RPacket != null)
			{
				FitHelper.ShowPacketDetails(_model.RPacket);
			}
		}

#region Events Handlers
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
				case "CurrentScope":
					_view.CurrentScope = _model.CurrentScope;
					break;
				case "TextStyle":
					_view.TextStyle = _model.TextStyle;
					break;
				case "CallEnded":
					_view.CallEnded = _model.CallEnded;
					break;
				case "Slots":
					// Slot changes go through SetSlots so that slot presenters are created, not
					// just the view's count.
					SetSlots(_model.Slots);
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
		/// <summary>
		/// Fires when the model reports new activity; the view is only repainted, and no field is
		/// copied.
		/// </summary>
		private void ModelActivityAdded()
		{
			_view.Repaint();
        }
#endregion

	}

}
