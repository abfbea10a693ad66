/*
 * The contracts of the RS-P25 settings dialog (its connection type is FitRSP25's).
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SylaRen.Forms
{
    /// <summary>
    /// The dialog's data: Ports is the list of port names offered, Port the one chosen, and changes
    /// are announced through INotifyPropertyChanged.
    /// </summary>
    internal interface IRSP25SettingsModel : INotifyPropertyChanged
    {
        string Port { get; set; }
        FitRSP25.ConnectionTypes ConnectionType { get; set; }
        IList<string> Ports { get; set; }
    }

    internal interface IRSP25SettingsView
    {
        ISimpleDialogPresenter Presenter { get; set; }
        /// <summary>
        /// Write-only: the view takes the list but never gives it back.
        /// </summary>
        string[] Ports { set; }
        string Port { get; set; }
        FitRSP25.ConnectionTypes ConnectionType { get; set; }
        void ShowView();
        void CloseView();
    }
}
