/*
 * Connects SylaRen to a TRBO feed through the GW_Trbo library and passes status and data messages
 * into the shared MessageQ. The constructor reads the Source setting and creates an IP_Conn for
 * IPSC or Capacity Plus, or an XNL_Conn for any other source. It then configures the connection
 * and calls Start. Start first stops, then turns the module's XML settings into a
 * ModuleSettingsHelper.Setting, applies them and starts the connection. If that fails, Start
 * queues an error message and skips the base start. Stop and Dispose shut down the connection
 * together with the base FitConnection.
 */
using Genesis;
using Genesis.Components;
using GenWatchPacketClasses;
using System;
using System.Xml.Linq;
using GenWatchHelper;
using System.Diagnostics.CodeAnalysis;
using GenWatchPacketClasses.Millennium;
using GenWatchTools;
using GW_Trbo;
using ModuleSettingsHelper = global::GenWatchHelper.ModuleSettingsHelper;
using static GenWatchHelper.AliasHelper.SystemResource;

namespace SylaRen
{
    internal class FitTrbo :FitConnection
    {
        /// <summary>
        /// WACN, system and zone are fixed values written into every settings object in place of
        /// settings elements.
        /// </summary>
        private const string DEFAULT_WACN = "00000";
        private const string DEFAULT_SYSTEM = "00001";
        private const int DEFAULT_ZONE = 1;

        private TrboConnection Connection;
        /// <summary>
        /// Set only for IPSC and Capacity Plus sources. For any other source it keeps its default
        /// value.
        /// </summary>
        public IP.LinkProtocolSystemID CurrentConnectionType;

        public TrboConnection.Sources Source = TrboConnection.Sources.IPSC;

        /// <summary>
        /// Both capability flags report false, so this connection type supplies no busy counts and
        /// no call update packets.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public override Boolean ProvidesBusyCounts
        {
            get { return false; }
        }
        [ExcludeFromCodeCoverage]
        public override Boolean ProvidesCallUpdatePackets
        {
            get { return false; }
        }

        internal FitTrbo( XElement settings, ISylaRenPropertiesProvider propertiesProvider)
            : base(settings, propertiesProvider)
        {
            TACDETT = 120000;
            // Source is stored as an integer and cast to the enum. A missing Source element throws
            // NullReferenceException, and a non-numeric one throws FormatException.
            TrboConnection.Sources source = (TrboConnection.Sources)(Convert.ToInt32(settings.Element("Source").Value));

            if (source == TrboConnection.Sources.IPSC || source == TrboConnection.Sources.CapacityPlus)
            {
                Connection = new IP_Conn(ref MessageQ, source);
                CurrentConnectionType = source == TrboConnection.Sources.IPSC ? IP.LinkProtocolSystemID.IPSiteConnect : IP.LinkProtocolSystemID.CapacityPlus;
            }
            else
            {
                Connection = new XNL_Conn(ref MessageQ);
            }

            Connection.ModuleID = "998";
            Connection.OnLinkDown += new TrboConnection.OnLinkDownEventHandler(Connection_OnLinkDown);
            Connection.OnLinkUp += new TrboConnection.OnLinkUpEventHandler(Connection_OnLinkUp);
            Connection.Index = 1;
            Connection.Alias = "SylaRen.GW_Trbo.IP_Conn";
            // This must be set before this.Start below, because Start reads SettingsXML to build
            // the connection settings.
            SettingsXML = settings;

            Connection.IdFormatOption = (int)IdFormatOptions.f_Numeric;

            Connection.CurrentCallIndex = 1;
            Connection.SendConnectionStateNotification(GenWatchHelper.GWEnumerations.ConnectionStates.Established);
            Connection.LicenseInf = new GenWatchHelper.AliasHelper.LicenseInfrastructure();

            this.Start();
        }

        [ExcludeFromCodeCoverage]
        void Connection_OnLinkUp(object sender, TrboConnection.OnLinkUpEventArgs e)
        {
        }

        [ExcludeFromCodeCoverage]
        void Connection_OnLinkDown(object sender, TrboConnection.OnLinkDownEventArgs e)
        {
        }

        [ExcludeFromCodeCoverage]
        internal override void Dispose()
        {
            base.Dispose();
            Connection.Dispose();
        }

        /// <summary>
        /// Each numeric field is passed through Convert.ToInt32 and back to text. A non-numeric
        /// value throws FormatException, and a missing element throws NullReferenceException; Start
        /// catches both and reports the failure. Boolean fields become "1" or "0", so OTALogging
        /// "true" gives "1".
        /// </summary>
        ModuleSettingsHelper.Setting LoadSettingsHelperFromXElement(XElement settings)
        {
            ModuleSettingsHelper.Setting moduleSettings = new ModuleSettingsHelper.Setting(0, 0);

            moduleSettings.UpdateChildSetting("Enabled", "1");
            moduleSettings.UpdateChildSetting("Source", Convert.ToInt32(settings.Element("Source").Value).ToString());
            moduleSettings.UpdateChildSetting("IPAddress", Convert.ToString(settings.Element("IPAddress").Value));
            moduleSettings.UpdateChildSetting("Port", Convert.ToInt32(settings.Element("Port").Value).ToString());
            moduleSettings.UpdateChildSetting("WACNID", DEFAULT_WACN);
            moduleSettings.UpdateChildSetting("SYSTEMID", DEFAULT_SYSTEM);
            moduleSettings.UpdateChildSetting("ZoneID", DEFAULT_ZONE.ToString());
            moduleSettings.UpdateChildSetting("SiteID", Convert.ToInt32(settings.Element("SiteId").Value).ToString());
            moduleSettings.UpdateChildSetting("ISWOnly", "0");
            moduleSettings.UpdateChildSetting("OTALogging", Convert.ToBoolean(settings.Element("OTALogging").Value) ? "1" : "0");
            moduleSettings.UpdateChildSetting("FilterUser", "");
            moduleSettings.UpdateChildSetting("RawDataOption", "2");
            moduleSettings.UpdateChildSetting("AllAllowed", "1");
            moduleSettings.UpdateChildSetting("PeerID", Convert.ToInt32(settings.Element("PeerId").Value).ToString());
            moduleSettings.UpdateChildSetting("RadioID", Convert.ToInt32(settings.Element("RadioId").Value).ToString());
            moduleSettings.UpdateChildSetting("Authentication", Convert.ToString(settings.Element("Authentication").Value));
            moduleSettings.UpdateChildSetting("ReportLEPackets", Convert.ToBoolean(settings.Element("ReportLEPackets").Value) ? "1": "0");

			int slotnumber = 1;
			// Copies exactly SlotInfo1 and SlotInfo2, so both elements must exist.
			for (slotnumber = 1; slotnumber <= 2; slotnumber++ )
			{
				moduleSettings.UpdateChildSetting("SlotInfo" + slotnumber, Convert.ToString(settings.Element("SlotInfo" + slotnumber).Value));
			}


            base.GetSettings();

            return moduleSettings;
        }

        [ExcludeFromCodeCoverage]
        internal override void Start()
        {
            // Stopping first lets Start be called on a running connection to restart it with the
            // settings rebuilt from SettingsXML.
            Stop();
            try
            {
                ModuleSettingsHelper.Setting new_settings = LoadSettingsHelperFromXElement(SettingsXML);
                Connection.SetConnectionSettings(new_settings);
                Connection.Start();
            }
            catch(Exception ex)
            {
                MessageQ.Enqueue(FitHelper.CreateMessagePacket("TRBO Connection failed to start: " + ex.Message));
                // Returning here skips the raw data path setup and base.Start, so the base class
                // is not started after a failed connection.
                return;
            }

            MessageQ.Enqueue(FitHelper.CreateMessagePacket("TRBO Connection Started."));
            // Raw data goes under the data directory in TRBO, then WACNID, then SystemID in
            // lowercase hex. For example, SystemID 255 gives the folder ff.
            _rawDataFilePath = FitHelper.GetDataDirectory() + "\\TRBO\\" + WACNID + "\\" + SystemID.ToString("x");

            base.Start();
        }

        [ExcludeFromCodeCoverage]
        internal override void Stop()
        {
            // The stopped message is queued only when the connection reports it was running.
            if (Connection.Started)
                MessageQ.Enqueue(FitHelper.CreateMessagePacket("TRBO Connection Stopped."));

            Connection.Stop();

            base.Stop();
        }

        [ExcludeFromCodeCoverage]
        internal override void DataMethod()
        {
            // On each call, an empty Data-type packet is queued before the base data work runs.
            MessagePacket DataMessage = new MessagePacket();
            DataMessage.MessagePacketType = MessagePacketType.Data;
            MessageQ.Enqueue(DataMessage);
            base.DataMethod();
        }
    }
}
