namespace SylaRen.Models
{
    /// <summary>
    /// Represents a slot in a channel
    /// </summary>
    internal interface IChannelSlotModel : IBaseChannelModel
    {
        #region Properties

        /// <summary>
        /// Slot
        /// </summary>
        int Slot { get; }

        #endregion
    }
}
