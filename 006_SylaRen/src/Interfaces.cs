/*
 * The contracts between SylaRen's views, presenters, models, licence and connections, with only
 * the members their callers use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using SylaRen.Models;
using GenWatchPacketClasses;
using GenWatchTools.P25;

namespace SylaRen
{
    /// <summary>
    /// Settings are addressed by SylaRenSetting key and passed as strings; callers parse and format
    /// the values themselves.
    /// </summary>
    public interface ISylaRenPropertiesProvider
    {
        void SetSetting(SylaRenSetting name, string value);
        string GetSetting(SylaRenSetting name);
        string GetSetting(SylaRenSetting name, string defaultValue);
    }

    /// <summary>
    /// The licence as the model holds it: it can be watched for property changes and, being
    /// IDisposable, is to be disposed by whoever holds it last.
    /// </summary>
    public interface IFitLicense : INotifyPropertyChanged, IDisposable
    {
        event Action OnLicenseInvalidated;
        int TimeRemaining { get; }
        int PercentRemaining { get; }
        XElement Connections { get; }
        /// <summary>
        /// Validate returns a string, and Invalidate and DisplayMessage each take a reason as text.
        /// </summary>
        string Validate();
        void Initialize();
        void Invalidate(string reason);
        void DisplayMessage(string reason, bool newLicense);
    }

    /// <summary>
    /// What the model needs from a live connection: capability flags, the PTT timeout, the current
    /// control channel and the queue of busies.
    /// </summary>
    internal interface IFitConnection
    {
        bool ProvidesBusyCounts { get; }
        bool ProvidesCallUpdatePackets { get; }
        /// <summary>
        /// ProvidesCallUpdatePackets and PTTTimeout have the types of the last two parameters of
        /// ISylaRenModel.FindOrCreateChannel.
        /// </summary>
        int PTTTimeout { get; }
        IChannelModel CurrentControlChannelBlock { get; set; }
        /// <summary>
        /// Kept in the order of its string keys; each key can appear once, so adding a busy under a
        /// key already present throws an ArgumentException.
        /// </summary>
        SortedList<string, ICallObject> CurrentBusiesQueue { get; }
    }
}

namespace SylaRen.Models
{
    /// <summary>
    /// The main window's state: licence, channels, window layout, display switches and the
    /// packet-type filter.
    /// </summary>
    internal interface ISylaRenModel : INotifyPropertyChanged
    {
        IFitLicense License { get; }
        SortedList<string, IChannelModel> Channels { get; }
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        bool ActivitiesVisible { get; set; }
        int[] ActivitiesColumnWidths { get; set; }
        bool ChannelsVisible { get; set; }
        int ChannelsHeight { get; set; }
        int[] BusiesColumnWidths { get; set; }
        int BusiesWidth { get; set; }
        int MessagesHeight { get; set; }
        bool SuppressDuplicates { get; set; }
        bool Throttle { get; set; }
        bool IsLicensed { get; set; }
        bool PreviouslyLicensed { get; set; }
        /// <summary>
        /// One bool per packet type name, the same shape as the filter dialog's PacketTypes.
        /// </summary>
        SortedList<string, bool> PacketTypes { get; set; }
        IChannelModel FindOrCreateChannel(string frequency, bool providesCallUpdatePackets, int PTTTimeout);
        string CalculateElapsedTime(MessagePacket mp, IFitConnection connection);
        void ValidateLicense();
    }
}

namespace SylaRen.Forms
{
    /// <summary>
    /// The presenter side of a plain dialog: the RS-P25 view calls Save on OK and calls
    /// ViewPropertyChanged with a property name, such as "Port", on each edit.
    /// </summary>
    public interface ISimpleDialogPresenter
    {
        void Save();
        void Load();
        /// <summary>
        /// The field name is a plain string the compiler does not check, so renaming a view
        /// property means keeping that string in step.
        /// </summary>
        void ViewPropertyChanged(string field);
    }

    /// <summary>
    /// Adds Cancel and a Cancelled flag to the plain dialog contract.
    /// </summary>
    public interface ICancelableDialogPresenter : ISimpleDialogPresenter
    {
        bool Cancelled { get; }
        void Cancel();
    }

    public interface IChooseConnectionModel : INotifyPropertyChanged
    {
        string Connection { get; set; }
        /// <summary>
        /// Read-only here; the view gets a dictionary of the same int-to-name type through its
        /// write-only Connections.
        /// </summary>
        IDictionary<int, string> Connections { get; }
    }

    public interface IChooseConnectionView
    {
        ICancelableDialogPresenter Presenter { get; set; }
        IDictionary<int, string> Connections { set; }
        string Connection { get; set; }
        void ShowView();
        void CloseView();
    }

    internal interface IPacketTypeFilterSettingsModel
    {
        SortedList<string, bool> PacketTypes { get; set; }
    }

    internal interface IPacketTypeFilterSettingsView
    {
        ISimpleDialogPresenter Presenter { get; set; }
        /// <summary>
        /// Filled through InitializePacketTypes and read back through this get-only property.
        /// </summary>
        SortedList<string, bool> PacketTypes { get; }
        void InitializePacketTypes(SortedList<string, bool> packetTypes);
        void ShowView();
        void CloseView();
    }

    public interface IPacketInfoModel
    {
        SortedList<string, string> Fields { get; }
    }

    /// <summary>
    /// TRBOPropertySettingsProvider writes at once: SetSettingsToResource saves the user settings
    /// right after storing the element.
    /// </summary>
    public interface IPropertySettingsProvider
    {
        XElement GetSettingsFromResource();
        void SetSettingsToResource(XElement settings);
    }
}

namespace SylaRen
{
    /// <summary>
    /// A call or busy tracked by a P25 connection (SylaRen.CallObject).
    /// </summary>
    public interface ICallObject : IDisposable
    {
        /// <summary>
        /// The TACDETTTimeOut methods and this event are used by name as they stand; only
        /// TACDETTTimeOut_Start takes a value, a duration as an int.
        /// </summary>
        event CallObject.OnTACDETTExpireEvent OnTACDETTExpire;
        ChannelTypes ChannelType { get; set; }
        string Key { get; set; }
        string PacketType { get; set; }
        int TargetID { get; set; }
        int UnitId { get; set; }
        int GroupId { get; set; }
        int Supergroup { get; set; }
        int TargetId { get; set; }
        DateTime LastContact { get; set; }
        DateTime StartTime { get; set; }
        double Frequency { get; set; }
        string SystemId { get; set; }
        string RFSS { get; set; }
        string Site { get; set; }
        /// <summary>
        /// GUID, BusyKey and CallType are get-only, so the implementation derives them and callers
        /// cannot set them.
        /// </summary>
        string GUID { get; }
        string BusyKey { get; }
        string CallType { get; }
        bool isSecondWord { get; set; }
        bool isSecondWordUnknown { get; set; }
        ServiceOption ServiceOptions { get; set; }
        bool Multislot { get; set; }
        int SlotNumber { get; set; }
        int Group { get; set; }
        int Private { get; set; }
        int Interconnect { get; set; }
        int Priority { get; set; }
        bool Duplex { get; set; }
        bool Mode { get; set; }
        bool Multigroup { get; set; }
        bool Multiselect { get; set; }
        bool Patch { get; set; }
        bool Emergency { get; set; }
        bool Coded { get; set; }
        bool CallActivityReceived { get; set; }
        long CallIndex { get; set; }
        DateTime TimeStamp { get; set; }
        int SOCs { get; set; }
        int CAs { get; set; }
        bool IsTypeIStartOfCallOrChannelAssignment { get; }
        void TACDETTTimeOut_ContinueCall();
        void TACDETTTimeOut_Release();
        void TACDETTTimeOut_Start(int TACDETTDuration);
    }
}

namespace SylaRen.Forms
{
    /// <summary>
    /// SiteId is get-only here and the view has no SiteId, so the dialog never edits it.
    /// </summary>
    public interface ITRBOSettingsModel : INotifyPropertyChanged
    {
        GW_Trbo.TrboConnection.Sources Source { get; set; }
        string IPAddress { get; set; }
        int Port { get; set; }
        int PeerId { get; set; }
        string Authentication { get; set; }
        bool OTALogging { get; set; }
        int SiteId { get; }
        List<GW_TrboApp.RfSlot> RfSlots { get; set; }
        bool ReportLEPackets { get; set; }
        XElement Settings { get; }
        void SaveSettings();
        /// <summary>
        /// Its result has the type the view's Sources setter takes, so it can be handed over
        /// unchanged.
        /// </summary>
        SortedList<int, string> GetSourceList();
    }

    /// <summary>
    /// Being an IWin32Window, the view's handle can serve as the owner window for other dialogs and
    /// message boxes.
    /// </summary>
    public interface ITRBOSettingsView : System.Windows.Forms.IWin32Window
    {
        ITRBOSettingsPresenter Presenter { set; }
        SortedList<int, string> Sources { set; }
        GW_Trbo.TrboConnection.Sources Source { get; set; }
        string IPAddress { get; set; }
        int Port { get; set; }
        int PeerId { get; set; }
        string Authentication { get; set; }
        bool OTALogging { get; set; }
        List<GW_TrboApp.RfSlot> RfSlots { get; set; }
        bool ReportLEPackets { get; set; }
        void ShowView();
        void CloseView();
    }

    /// <summary>
    /// A separate contract from ISimpleDialogPresenter, with Cancel, EditIpAddresses and two events
    /// of its own.
    /// </summary>
    public interface ITRBOSettingsPresenter
    {
        event Action ConnectionStarted;
        event Action ConnectionCanceled;
        void Save();
        void Cancel();
        void Load();
        void EditIpAddresses();
        void ViewPropertyChanged(string field);
    }
}
