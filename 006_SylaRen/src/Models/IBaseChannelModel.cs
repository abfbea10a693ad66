using System.ComponentModel;
using GenWatchPacketClasses;

namespace SylaRen.Models
{
    /// <summary>
    /// Represents the basic configuration for a channel and the model interface for all implementations
    /// </summary>
    internal interface IBaseChannelModel : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Frequency property
        /// </summary>
        string Frequency { get; set; }

        /// <summary>
        /// RadioId
        /// </summary>
        string RadioId { get; set; }

        /// <summary>
        /// GroupId
        /// </summary>
        string GroupId { get; set; }

        /// <summary>
        /// TargetId
        /// </summary>
        string TargetId { get; set; }

        /// <summary>
        /// ElapsedTime
        /// </summary>
        string ElapsedTime { get; set; }

        /// <summary>
        /// PTT Timeout
        /// </summary>
        int PTTTimeoutMilliseconds { get; set; }

        /// <summary>
        /// CallEnded
        /// </summary>
        bool CallEnded { get; }

        /// <summary>
        /// ChannelTextStyle
        /// </summary>
        ChannelTextStyle TextStyle { get; set; }

        /// <summary>
        /// Group
        /// </summary>
        bool Group { get; set; }

        /// <summary>
        /// Private
        /// </summary>
        bool Private { get; set; }

        /// <summary>
        /// Interconnect
        /// </summary>
        bool Interconnect { get; set; }

        /// <summary>
        /// Emergency
        /// </summary>
        bool Emergency { get; set; }

        /// <summary>
        /// Last Data Packet
        /// </summary>
        IGenWatch3DataPacket RPacket { get; }

        #endregion

        #region Events

        /// <summary>
        /// Fired by display bound channels when an activity is added
        /// </summary>
        event System.Action ActivityAdded;

        #endregion

        #region Methods

        /// <summary>
        /// Adds an activity to the channel
        /// </summary>
        void AddActivity(MessagePacket mp);

        /// <summary>
        /// Clear all data
        /// </summary>
        void Clear();

        #endregion
    }
}
