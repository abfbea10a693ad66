using SylaRen.Presenters;

namespace SylaRen.Views
{
    /// <summary>
    /// Represents a channel configuration
    /// </summary>
    internal interface IChannelView : IBaseChannelView
    {
        #region Properties

        /// <summary>
        /// Presenter
        /// </summary>
        ChannelPresenter Presenter { get; set; }

        /// <summary>
        /// Slots
        /// </summary>
        int Slots { set; }

        /// <summary>
        /// Activity Scope
        /// </summary>
        ChannelActivityScope CurrentScope { get; set; }

        #endregion

        #region Methods

        IChannelSlotView FindOrCreateSlot(int slot);

        /// <summary>
        /// Refresh the control
        /// </summary>
        void Refresh();

        #endregion
    }
}
