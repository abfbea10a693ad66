using System;

namespace SylaRen.Views
{
    /// <summary>
    /// Represents the basic configuration for a channel and the view interface for all implementations
    /// </summary>
    internal interface IBaseChannelView : IDisposable
    {
        #region Properties

        /// <summary>
        /// Frequency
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
        /// CallEnded
        /// </summary>
        bool CallEnded { get; set; }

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

        #endregion

        #region Methods

        /// <summary>
        /// Repaints the display
        /// </summary>
        void Repaint();

        #endregion
    }
}
