/*
 * Holds the TRBO connection settings. The constructor loads them from an XML element supplied by
 * the settings provider. SaveSettings writes them back as a new "Connection" element. Each
 * property raises PropertyChanged only when its value actually changes, except RfSlots, which
 * always raises it. Two slots are stored as "SlotInfo1" and "SlotInfo2" text values in the form
 * address, '|', then 1 or 0. SiteId is derived from Source; it is written on save but never read
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using GW_Trbo;
using GW_TrboApp;

namespace SylaRen.Forms
{
	public class TRBOSettingsModel : ITRBOSettingsModel
	{
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Site number that SiteId reports for the RFCS and CapacityPlus sources.
		/// </summary>
		const int DEFAULT_SITE = 1;

		private TrboConnection.Sources _source;
		private string _iPAddress;
		private int _port;
		private int _peerId;
		private string _authentication;
		private bool _oTALogging;
		private bool _reportLePackets;
		/// <summary>
		/// The radio ID FitTrbo hands the TRBO link; the dialog does not show it, so it is kept as
		/// loaded and written back on save.
		/// </summary>
		private string _radioId;
		/// <summary>
		/// Created here so GetSettings can add to it straight away during construction.
		/// </summary>
		private List<RfSlot> _rfSlots = new List<RfSlot>();

		private IPropertySettingsProvider SettingsProvider;


		/// <summary>
		/// Settings are read at once, so the provider must already return a complete element. Any
		/// missing child element makes the matching .Value access fail. No listener can be attached
		/// yet, so the property changes made while loading notify no one.
		/// </summary>
		public TRBOSettingsModel(IPropertySettingsProvider settingsProvider)
		{
			SettingsProvider = settingsProvider;
			GetSettings();
		}

		/// <summary>
		/// Does nothing when no handler is subscribed.
		/// </summary>
		private void PropertyHasChanged(string property)
		{
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(property));
			}
		}


		public TrboConnection.Sources Source
		{
			get { return _source; }
			set {
				// Returning early on an equal value keeps the presenter and view from reacting to
				// non-changes.
				if (_source == value) { return; }
				_source = value;
				PropertyHasChanged("Source");
			}
		}
		public string IPAddress
		{
			get { return _iPAddress; }
			set {
				if (_iPAddress == value) { return; }
				_iPAddress = value;
				PropertyHasChanged("IPAddress");
			}
		}
		public int Port
		{
			get { return _port; }
			set {
				if (_port == value) { return; }
				_port = value;
				PropertyHasChanged("Port");
			}
		}
		public int PeerId
		{
			get { return _peerId; }
			set {
				if (_peerId == value) { return; }
				_peerId = value;
				PropertyHasChanged("PeerId");
			}
		}
		public string Authentication
		{
			get { return _authentication; }
			set {
				if (_authentication == value) { return; }
				_authentication = value;
				PropertyHasChanged("Authentication");
			}
		}
		public bool OTALogging
		{
			get { return _oTALogging; }
			set {
				if (_oTALogging == value) { return; }
				_oTALogging = value;
				PropertyHasChanged("OTALogging");
			}
		}
		/// <summary>
		/// Has no backing field and no setter, so it never raises a change. Example: Source RFCS or
		/// CapacityPlus gives 1; any other source gives 0.
		/// </summary>
		public int SiteId
		{
			get
			{
				if (Source == TrboConnection.Sources.RfControlStation || Source == TrboConnection.Sources.CapacityPlus) { return DEFAULT_SITE; }
				return 0;
			}
		}
		public List<RfSlot> RfSlots
		{
			get { return _rfSlots; }
			// Has no equality check, so assigning the same list still raises "RfSlots".
			set {
				_rfSlots = value;
				PropertyHasChanged("RfSlots");
			}
		}
		public bool ReportLEPackets
		{
			get { return _reportLePackets; }
			set {
				if (_reportLePackets == value) { return; }
				_reportLePackets = value;
				PropertyHasChanged("ReportLEPackets");				
			}
		}

		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		public XElement Settings
		{
			// Re-reads the provider on every access. It reflects stored settings, not unsaved
			// edits in this model.
			get { return SettingsProvider.GetSettingsFromResource(); }
		}

		private void GetSettings()
		{
			XElement settings = SettingsProvider.GetSettingsFromResource();

			//RfSlots
			for (int i = 1; i <= 2; i++) {
				var slot = Convert.ToString(settings.Element("SlotInfo" + i).Value);
				if (slot.Length > 0) {
					var parts = slot.Split('|');
					var rfSlot = new RfSlot(i, parts[0], parts[1]);
					RfSlots.Add(rfSlot);
				}
				else {
					// default settings
					var rfSlot = new RfSlot(i, "", "");
					// An empty value still adds a slot with blank fields, so RfSlots always holds
					// exactly two entries. SaveSettings indexes those entries directly.
					RfSlots.Add(rfSlot);
				}
			}

			// Source is stored as its integer enum value and cast back here.
			Source = (TrboConnection.Sources)Convert.ToInt32(settings.Element("Source").Value);
			IPAddress = settings.Element("IPAddress").Value;
			Port = Convert.ToInt32(settings.Element("Port").Value);
			PeerId = Convert.ToInt32(settings.Element("PeerId").Value);
			Authentication = settings.Element("Authentication").Value;
			OTALogging = Convert.ToBoolean(settings.Element("OTALogging").Value);
			ReportLEPackets = Convert.ToBoolean(settings.Element("ReportLEPackets").Value);
			_radioId = settings.Element("RadioId").Value;
		}

		/// <summary>
		/// Write the entire model to the settings element
		/// </summary>
		public void SaveSettings()
		{
			// Builds a complete new element rather than editing the old one. It includes the
			// derived SiteId.
			XElement newSettings = new XElement("Connection",
				new XElement("Source", (int)Source),
				new XElement("IPAddress", IPAddress),
				new XElement("Port", Port),
				new XElement("PeerId", PeerId),
				new XElement("Authentication", Authentication),
				new XElement("OTALogging", OTALogging),
				new XElement("SiteId", SiteId),
				new XElement("ReportLEPackets", ReportLEPackets),
				new XElement("RadioId", _radioId));

			// save the slot info
			for (int i = 1; i <= 2; i++) {
				// Reads RfSlots[0] and RfSlots[1]. Enabled true is written as "1" and false as
				// "0", matching the text form that GetSettings splits.
				newSettings.Add(new XElement("SlotInfo" + i, RfSlots[i - 1].IPAddress + "|" + (RfSlots[i - 1].Enabled ? "1" : "0")));
			}

			SettingsProvider.SetSettingsToResource(newSettings);
		}

		public SortedList<int, string> GetSourceList()
		{
			// A new list is built on every call, ordered by its integer keys.
			return new SortedList<int, string>() { { 0, "RF Control Station" }, { 1, "IP Site Connect" }, { 2, "Capacity Plus" } };
		}

	}

}
