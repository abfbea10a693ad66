/*
 * Builds the payload for an SNMP trap as a GCPacket whose public fields describe either a trigger
 * event or a service, link, database or TAP3 condition. A new packet starts from the parameterless
 * constructor, which blanks every string and stamps the base identity fields. The trigger
 * constructor chains to it and then fills the trigger fields. The Create methods set Type plus
 * only the fields their trap kind uses, leaving the other groups as they were.
 */
using System;
using GenWatchBase;

namespace GenWatchPacketClasses
{
    public class SNMPTrapPacket : GCPacket
    {
        /// <summary>
        /// Reassigns the empty strings the field initializers already gave, so every string field
        /// is non-null before any Create method runs. Type is not set here and stays at Unknown
        /// (0), while triggerStatus starts as the text "Set".
        /// </summary>
        public SNMPTrapPacket()
        {
            this.Module = string.Empty;
            this.ConnectionAlias = string.Empty;
            this.Information = string.Empty;
            this.EndPoint = string.Empty;
            this.DatabaseName = string.Empty;
            this.DatabaseServer = string.Empty;
            this.FilePath = string.Empty;
            this.triggerName = string.Empty;
            this.triggerMessage = string.Empty;
            this.triggerPresence = string.Empty;
            this.triggerEvent = string.Empty;
            this.triggerAction = string.Empty;
            this.Timestamp = string.Empty;
            this.triggerStatus = TriggerStatuses.Set.ToString();
            this.triggerWacn = string.Empty;
            this.triggerSystem = string.Empty;
            this.triggerPosition = string.Empty;
            this.triggerDevice = string.Empty;
            this.triggerSatelliteReceiverId = string.Empty;
            this.Core = false;

            this.Namespace = "GW_Trigger";
            this.PacketType = "SNMPTrap";
            this.Source = "GW_Trigger";
            
            // The base TimeStamp is an OLE Automation date, a double counting days in local time
            // with the fraction holding the time of day. It is separate from the string Timestamp
            // field below.
            this.TimeStamp = DateTime.Now.ToOADate();
            this.Target = string.Empty;
        }

        /// <summary>
        /// Runs this() first, so any string left unset stays empty, then overwrites the trigger
        /// fields and forces Type to TriggerAction. tStatus is stored through ToString, giving the
        /// member name such as "Clear", not its Description text.
        /// </summary>
        public SNMPTrapPacket(string tName, int tEventID, string tMessage, string tPresence, string tEvent, string tAction, string timestamp, TriggerStatuses tStatus, string tWacn, string tSystem, int tZone, int tSite, string tPosition, string tDevice, string tSatelliteReceiverId)
            : this()
        {
            this.Type = TrapTypes.TriggerAction;
            this.triggerName = tName;
            this.triggerEventId = tEventID;
            this.triggerMessage = tMessage;
            this.triggerPresence = tPresence;
            this.triggerEvent = tEvent;
            this.triggerAction = tAction;
            this.triggerStatus = tStatus.ToString();
            this.triggerWacn = tWacn;
            this.triggerSystem = tSystem;
            this.triggerZone = tZone;
            this.triggerSite = tSite;
            this.triggerPosition = tPosition;
            this.triggerDevice = tDevice;
            this.triggerSatelliteReceiverId = tSatelliteReceiverId;
            this.Timestamp = timestamp;
        }

        /// <summary>
        /// ToString does not return a member's Description string (TriggerAction.ToString() gives
        /// "TriggerAction", not "triggerTrap"), so reading it takes reflection on the attribute.
        /// Members after TriggerAction are numbered implicitly from 2, so trioTAP3ExportFailure is
        /// 15.
        /// </summary>
        public enum TrapTypes
        {
            [System.ComponentModel.Description("Unknown")]
            Unknown = 0,
            [System.ComponentModel.Description("triggerTrap")]
            TriggerAction = 1,
            [System.ComponentModel.Description("gwsStartUp")]
            ServiceStartUp,
            [System.ComponentModel.Description("gwsShutDown")]
            ServiceShutDown,
            [System.ComponentModel.Description("gwsCriticalError")]
            CriticalError,
            [System.ComponentModel.Description("gwsCriticalRecovery")]
            CriticalRecovery,
            [System.ComponentModel.Description("connectLinkDown")]
            ConnectLinkDown,
            [System.ComponentModel.Description("connectLinkUp")]
            ConnectLinkUp,
            [System.ComponentModel.Description("aliasDatabaseDown")]
            aliasDatabaseDown,
            [System.ComponentModel.Description("aliasDatabaseUp")]
            aliasDatabaseUp,
            [System.ComponentModel.Description("trioDatabaseDown")]
            trioDatabaseDown,
            [System.ComponentModel.Description("trioDatabaseUp")]
            trioDatabaseUp,
            [System.ComponentModel.Description("trioTAP3ImportSucceed")]
            trioTAP3ImportSucceed,
            [System.ComponentModel.Description("trioTAP3ImportFailure")]
            trioTAP3ImportFailure,
            [System.ComponentModel.Description("trioTAP3ExportSucceed")]
            trioTAP3ExportSucceed,
            [System.ComponentModel.Description("trioTAP3ExportFailure")]
            trioTAP3ExportFailure
        }
        public enum TriggerStatuses
        {
            [System.ComponentModel.Description("Set")]
            Set = 0,
            [System.ComponentModel.Description("Clear")]
            Clear
        }

        public TrapTypes Type;
        public string Module = string.Empty;
        public string ConnectionAlias = string.Empty;
        public string Information = string.Empty;
        public string EndPoint = string.Empty;
        public string DatabaseName = string.Empty;
        public string DatabaseServer = string.Empty;
        public string FilePath = string.Empty;
        public string triggerName = string.Empty;
        /// <summary>
        /// triggerEventId, triggerZone and triggerSite are ints with no initializer, so they stay 0
        /// unless the trigger constructor sets them.
        /// </summary>
        public int triggerEventId;
        public string triggerMessage = string.Empty;
        public string triggerPresence = string.Empty;
        public string triggerEvent = string.Empty;
        public string triggerAction = string.Empty;
        /// <summary>
        /// Caller-supplied text timestamp, kept apart from the numeric base TimeStamp. Each
        /// constructor or Create method that takes a timestamp writes it here unchanged.
        /// </summary>
        public string Timestamp = string.Empty;
        public string triggerStatus = TriggerStatuses.Set.ToString();
        public string triggerWacn = string.Empty;
        public string triggerSystem = string.Empty;
        public int triggerZone;
        public int triggerSite;
        public string triggerPosition = string.Empty;
        public string triggerDevice = string.Empty;
        public string triggerSatelliteReceiverId = string.Empty;

        /// <summary>
        /// Sets Type and only the module, information and timestamp fields, accepting any TrapTypes
        /// value. Fields written by an earlier Create call on the same packet remain.
        /// </summary>
        public void CreateCriticalTrap(TrapTypes type, string module, string information, string timestamp)
        {
            Type = type;
            Module = module;
            Information = information;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Same pattern, filling the database name and server.
        /// </summary>
        public void CreateDatabaseTrap(TrapTypes type, string databaseName, string databaseServer, string timestamp)
        {
            Type = type;
            DatabaseName = databaseName;
            DatabaseServer = databaseServer;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Same pattern, filling the connection alias and end point.
        /// </summary>
        public void CreateLinkTrap(TrapTypes type, string connectionAlias, string endPoint, string timestamp)
        {
            Type = type;
            ConnectionAlias = connectionAlias;
            EndPoint = endPoint;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Same pattern, filling the file path and information.
        /// </summary>
        public void CreateTAP3Trap(TrapTypes type, string filePath, string information, string timestamp)
        {
            Type = type;
            FilePath = filePath;
            Information = information;
            Timestamp = timestamp;
        }
    }
}
