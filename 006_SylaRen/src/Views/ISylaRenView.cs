using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SylaRen.Presenters;

namespace SylaRen.Views
{
    internal interface ISylaRenView : IDisposable
    {
        #region Properties

        /// <summary>
        /// Presenter
        /// </summary>
        SylaRenPresenter Presenter { get; set; }

        /// <summary>
        /// Left
        /// </summary>
        int Left { get; set; }

        /// <summary>
        /// Top
        /// </summary>
        int Top { get; set; }

        /// <summary>
        /// Width
        /// </summary>
        int Width { get; set; }

        /// <summary>
        /// Height
        /// </summary>
        int Height { get; set; }

        /// <summary>
        /// Activities Visible
        /// </summary>
        bool ActivitiesVisible { get; set; }

        /// <summary>
        /// Activities Column Widths
        /// </summary>
        int[] ActivitiesColumnWidths { get; set; }

        /// <summary>
        /// Channels Visible
        /// </summary>
        bool ChannelsVisible { get; set; }

        /// <summary>
        /// Channel Height
        /// </summary>
        int ChannelsHeight { get; set; }

        /// <summary>
        /// Busies_Column_Widths
        /// </summary> 
        int[] BusiesColumnWidths { get; set; }

        /// <summary>
        /// Busies_Width
        /// </summary>
        int BusiesWidth { get; set; }

        /// <summary>
        /// MessagesHeight
        /// </summary>
        int MessagesHeight { get; set; }

        /// <summary>
        /// SuppressDuplicates
        /// </summary>
        bool SuppressDuplicates { get; set; }

        /// <summary>
        /// Throttle
        /// </summary>
        bool Throttle { get; set; }

        /// <summary>
        /// IsLicensed
        /// </summary> 
        bool IsLicensed { get; set; }

        /// <summary>
        /// PreviouslyLicensed
        /// </summary>
        bool PreviouslyLicensed { get; set; }

        /// <summary>
        /// License_PercentRemaining
        /// </summary>
        int LicensePercentRemaining { get; set; }

        /// <summary>
        /// PacketTypes
        /// </summary>
        SortedList<string, bool> PacketTypes { get; set; }

        /// <summary>
        /// Connections
        /// </summary>
        XElement Connections { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Close the view
        /// </summary>
        void CloseView();

        /// <summary>
        /// Shows the view
        /// </summary>
        void ShowView();

        /// <summary>
        /// Adds a channel
        /// </summary>
        void AddChannel(IChannelView view);

        #endregion
    }
}
