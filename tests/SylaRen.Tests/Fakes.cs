/*
 * Test doubles for the SylaRen model, presenter and views. MemoryProperties keeps settings in a
 * dictionary. RefusedLicense refuses validation and records the reason for the last invalidation.
 * FakeConnection returns fixed connection values, FakeMainView records the channel views added to
 * it, and Packets builds data message packets from name/value pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using GenWatchPacketClasses;
using SylaRen;
using SylaRen.Models;
using SylaRen.Presenters;
using SylaRen.Views;

namespace SylaRen.Tests
{
    /// <summary>Settings kept in memory, by key, as the provider's callers see them.</summary>
    internal class MemoryProperties : ISylaRenPropertiesProvider
    {
        /// <summary>
        /// Public so tests can seed or inspect the stored settings directly.
        /// </summary>
        public readonly Dictionary<SylaRenSetting, string> Values = new Dictionary<SylaRenSetting, string>();
        public void SetSetting(SylaRenSetting name, string value) { Values[name] = value; }
        /// <summary>
        /// A missing key reads as an empty string, never null.
        /// </summary>
        public string GetSetting(SylaRenSetting name) { string v; return Values.TryGetValue(name, out v) ? v : string.Empty; }
        /// <summary>
        /// A value that is missing or stored as "" both give the default. For example, with
        /// Values[x] = "", GetSetting(x, "5") returns "5".
        /// </summary>
        public string GetSetting(SylaRenSetting name, string defaultValue) { var v = GetSetting(name); return string.IsNullOrEmpty(v) ? defaultValue : v; }
    }

    /// <summary>No licence: every validation refuses.</summary>
    internal class RefusedLicense : IFitLicense
    {
        /// <summary>
        /// Both events have empty accessors, so subscribing does nothing and no handler is ever
        /// called.
        /// </summary>
        public event Action OnLicenseInvalidated { add { } remove { } }
        public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
        public int TimeRemaining { get { return 0; } }
        public int PercentRemaining { get { return 0; } }
        /// <summary>
        /// Each read builds a new, empty Connections element.
        /// </summary>
        public XElement Connections { get { return new XElement("Connections"); } }
        public string Validate() { return "Invalid License Key."; }
        public void Initialize() { }
        /// <summary>
        /// Null until Invalidate is called, then holds the latest reason. MainViewTests reads it to
        /// see whether the licence was revoked.
        /// </summary>
        public string InvalidatedFor;
        public void Invalidate(string reason) { InvalidatedFor = reason; }
        public void DisplayMessage(string reason, bool newLicense) { }
        public void Dispose() { }
    }

    internal class FakeConnection : IFitConnection
    {
        public bool ProvidesBusyCounts { get { return false; } }
        public bool ProvidesCallUpdatePackets { get { return false; } }
        public int PTTTimeout { get { return 120000; } }
        public IChannelModel CurrentControlChannelBlock { get; set; }
        /// <summary>
        /// Each read returns a new empty list, so anything added to it is lost.
        /// </summary>
        public SortedList<string, ICallObject> CurrentBusiesQueue { get { return new SortedList<string, ICallObject>(); } }
    }

    internal class FakeMainView : ISylaRenView
    {
        /// <summary>
        /// Holds every view passed to AddChannel, in call order.
        /// </summary>
        public readonly List<IChannelView> ChannelsAdded = new List<IChannelView>();
        public SylaRenPresenter Presenter { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool ActivitiesVisible { get; set; }
        public int[] ActivitiesColumnWidths { get; set; }
        public bool ChannelsVisible { get; set; }
        public int ChannelsHeight { get; set; }
        public int[] BusiesColumnWidths { get; set; }
        public int BusiesWidth { get; set; }
        public int MessagesHeight { get; set; }
        public bool SuppressDuplicates { get; set; }
        public bool Throttle { get; set; }
        public bool IsLicensed { get; set; }
        public bool PreviouslyLicensed { get; set; }
        public int LicensePercentRemaining { get; set; }
        public SortedList<string, bool> PacketTypes { get; set; }
        public XElement Connections { get { return null; } }
        public void CloseView() { }
        public void ShowView() { }
        public void AddChannel(IChannelView view) { ChannelsAdded.Add(view); }
        public void Dispose() { }
    }

    internal static class Packets
    {
        /// <summary>A data packet as a connection queues it, with the given decoded fields.</summary>
        public static MessagePacket Data(params string[] nameValues)
        {
            var packet = new GenWatch3DataPacket();
            // Arguments come in name, value pairs. An odd count throws when the missing value at i
            // + 1 is read.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                packet.Decoder.Fields.Add(nameValues[i], nameValues[i + 1]);
            }
            // The decoded packet is wrapped as a Data message, the form a connection puts on its
            // queue.
            return new MessagePacket { MessagePacketType = MessagePacketType.Data, apacket = packet };
        }
    }
}
