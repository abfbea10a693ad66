using System.ComponentModel;

namespace SylaRen.Models
{
    /// <summary>
    /// Represents a channel configuration
    /// </summary>
    internal interface IChannelModel : IBaseChannelModel, INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Slots
        /// </summary>
        int Slots { get; }

        /// <summary>
        /// CurrentScope
        /// </summary>
        ChannelActivityScope CurrentScope { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the activity records for a slot number
        /// </summary>
        /// <param name="slotNumber">Slot number</param>
        IChannelSlotModel GetSlot(int slotNumber);

        #endregion
    }
}
