using SylaRen.Presenters;

namespace SylaRen.Views
{
    /// <summary>
    /// Represents an individual slot in a channel configuration
    /// </summary>
    internal interface IChannelSlotView : IBaseChannelView
    {
        #region Properties

        /// <summary>
        /// Presenter
        /// </summary>
        ChannelSlotPresenter Presenter { get; set; }

        #endregion
    }
}
