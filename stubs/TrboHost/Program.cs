/*
 * Stand-in for the program that loads GenWatch3 modules (the service host is not part of the
 * project). It does the host's part only, for the TRBO module (016 GW_Trbo.GenWatchMod):
 *   - points the GenWatch database at the server of its settings file (the SQL Server stand-in),
 *     where the module reads its connections (Core.ModuleSettings), as the module itself reads them;
 *   - asks the licence engine for this machine's licence through 001 (SSCPLicense, whose engine
 *     stand-in always refuses), prints what it answers and hands the module the licence as 001 gives
 *     it (SetLicense): the module then applies its own limits, and refuses what they refuse;
 *   - starts the module, prints every packet the module puts out (to the other modules and to the
 *     GUI clients), hands it the radio commands typed on the console, and stops it.
 * What the licence refuses stays refused: the host starts nothing behind the module's licence check.
 *
 *   TrboHost.exe [settings file, default trbohost.txt]
 * Console: check <radio id> | inhibit <radio id> | uninhibit <radio id> | alert <radio id> | quit
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Genesis.Collections;
using GenLicense;
using GenWatchBase;
using GenWatchHelper;
using GenWatchHelper.AliasHelper;
using GenWatchPacketClasses;
using GW_Trbo;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;

namespace TrboHost
{
    public static class Program
    {
        private static readonly object ConsoleLock = new object();
        private static volatile bool running = true;

        public static int Main(string[] args)
        {
            string settingsFile = args.Length > 0 ? args[0] : "trbohost.txt";
            NameValueCollection settings = ReadSettings(settingsFile);
            Database.ServerName = settings["database"] ?? "127.0.0.1";
            Database.UserName = settings["user"] ?? string.Empty;
            Database.Password = settings["password"] ?? string.Empty;
            string moduleId = settings["moduleid"] ?? "16";

            XmlLicense license = Licence();

            GenWatchMod module = new GenWatchMod();
            module.ModuleID = moduleId;
            module.ModuleName = settings["modulename"] ?? "GW_Trbo.dll";
            Say("host", "module " + module.ModuleName + " (id " + moduleId + "), settings from the GW database on " + Database.ServerName);
            Print("module", module.GenericPacketsOut);
            Print("module to GUI", module.socketPackets);
            module.SetLicense(license);
            module.Start();
            Say("host", "module started");

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
            Thread input = new Thread(delegate()
            {
                string line;
                while ((line = Console.In.ReadLine()) != null && line.Trim() != "quit")
                {
                    Command(line, module);
                }
                stop.Set();
            });
            input.IsBackground = true;
            input.Start();
            Say("host", "running; commands: check|inhibit|uninhibit|alert <radio id>, quit");
            stop.WaitOne();

            module.Stop();
            Say("host", "module stopped");
            Thread.Sleep(500);
            running = false;
            // threads left running after Stop (the connections' own) must not keep the host process alive
            Environment.Exit(0);
            return 0;
        }

        private static NameValueCollection ReadSettings(string file)
        {
            NameValueCollection settings = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            }
            foreach (string text in File.ReadAllLines(file))
            {
                string line = text.Split('#')[0].Trim();
                int space = line.IndexOfAny(new char[] { ' ', '\t' });
                if (space > 0)
                {
                    settings[line.Substring(0, space)] = line.Substring(space + 1).Trim();
                }
            }
            return settings;
        }

        /// <summary>This machine's licence as the licence engine answers through 001 (refused where it refuses).</summary>
        private static XmlLicense Licence()
        {
            SSCPLicense engine = null;
            try
            {
                engine = SSCPLicense.CreateLicenseClass(string.Empty);
            }
            catch (Exception ex)
            {
                Say("licence", "the licence engine failed: " + ex.Message);
            }
            if (engine == null)
            {
                Say("licence", "REFUSED: no licence (no licence path on this machine); the module gets an empty licence");
                return new XmlLicense();
            }
            LicenseStatuses status = engine.LicenseStatus;
            bool licensed = status == LicenseStatuses.Activated || status == LicenseStatuses.Evaluation;
            Say("licence", (licensed ? "granted: " : "REFUSED: ") + status + " (" + engine.GetStatusText() + ")");
            XmlLicense license = engine.GetXMLLicense() ?? new XmlLicense();
            return license;
        }

        /// <summary>A radio command from the console, as a dispatcher's ISW packet for the TRBO module.</summary>
        private static void Command(string line, GenWatchMod module)
        {
            string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return;
            }
            uint id;
            if (words.Length < 2 || !uint.TryParse(words[1], out id))
            {
                Say("host", "usage: check|inhibit|uninhibit|alert <radio id>");
                return;
            }
            string packetType = "Extended Function";
            string function = null;
            switch (words[0])
            {
                case "check": function = "Request Radio Affiliation"; break;
                case "inhibit": function = "Selective Inhibit"; break;
                case "uninhibit": function = "Cancel Selective Inhibit"; break;
                case "alert": packetType = "Call Alert"; break;
                default:
                    Say("host", "unknown command " + words[0]);
                    return;
            }
            ModuleSettingsHelper.Setting target = FirstConnection(module.ModuleID);
            GCPacket packet = IswPacket(packetType, function, id, target);
            Say("host", "command " + line.Trim() + " -> module");
            module.Put(ref packet);
        }

        private static ModuleSettingsHelper.Setting FirstConnection(string moduleId)
        {
            ModuleSettingsHelper.Setting setting = null;
            ModuleSettingsHelper.Setting.ReadSetting(0, moduleId, 0, "Connection", null, true, ref setting);
            return setting;
        }

        private static GenWatch3DataPacket IswPacket(string packetType, string function, uint id, ModuleSettingsHelper.Setting target)
        {
            GenWatch3DataPacket packet = new GenWatch3DataPacket();
            packet.Namespace = "HalcyonISW";
            packet.PacketType = "ISW";
            packet.Source = "TrboHost";
            packet.Target = "TRBO";
            packet.TimeStamp = DateTime.Now.ToOADate();
            if (target != null)
            {
                string system = target.GetChildSettingValue("SystemID");
                packet.WacnID = target.GetChildSettingValue("WacnID");
                packet.SystemID = string.IsNullOrEmpty(system) ? (ushort)0 : Convert.ToUInt16(system, 16);
                packet.ZoneID = (ushort)Convert.ToInt32("0" + target.GetChildSettingValue("ZoneID"));
                packet.SiteID = Convert.ToInt32("0" + target.GetChildSettingValue("SiteID"));
                packet.Decoder.SetSettingByName("System ID", system);
                packet.Decoder.SetSettingByName("Site ID", packet.SiteID.ToString(CultureInfo.InvariantCulture));
            }
            GenWatchTools.RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", packetType, true);
            if (function != null)
            {
                GenWatchTools.RawDataDecoder.SetField(packet.Decoder.Fields, "Extended Function", function, true);
                GenWatchTools.RawDataDecoder.SetField(packet.Decoder.Fields, "ID", id.ToString(CultureInfo.InvariantCulture), true);
            }
            else
            {
                // a call alert comes from the connection's own radio id
                GenWatchTools.RawDataDecoder.SetField(packet.Decoder.Fields, "ID", target == null ? "0" : target.GetChildSettingValue("RadioID"), true);
                GenWatchTools.RawDataDecoder.SetField(packet.Decoder.Fields, "Target ID", id.ToString(CultureInfo.InvariantCulture), true);
            }
            packet.Increment();
            return packet;
        }

        /// <summary>Prints every packet put on the queue.</summary>
        private static void Print(string label, ThreadQueue queue)
        {
            Thread printer = new Thread(delegate()
            {
                while (running)
                {
                    if (queue.WaitforCount(100) > 0)
                    {
                        Say(label, Describe(queue.Dequeue()));
                    }
                }
            });
            printer.IsBackground = true;
            printer.Start();
        }

        private static string Describe(object item)
        {
            GenWatch3DataPacket data = item as GenWatch3DataPacket;
            if (data != null)
            {
                return data.PacketType + " [" + Fields(data.Decoder.Fields) + "] (" + Fields(data.Decoder.Settings) + ")";
            }
            TriggerPacket trigger = item as TriggerPacket;
            if (trigger != null)
            {
                return "Trigger to " + trigger.Target + " [" + Fields(trigger.Fields) + "]";
            }
            SysLogPacket syslog = item as SysLogPacket;
            if (syslog != null)
            {
                return "SysLog " + syslog.Level + " " + syslog.MessageTitle + ": " + syslog.MessageDescription;
            }
            SocketPacket socket = item as SocketPacket;
            if (socket != null)
            {
                return "GUI " + socket.PacketType + " [" + Fields(socket.Fields) + "] " + socket.Data;
            }
            GCPacket packet = item as GCPacket;
            return (item == null ? "null" : item.GetType().Name) + (packet == null ? string.Empty : " " + packet.PacketType + " " + packet.Message);
        }

        private static string Fields(NameValueCollection fields)
        {
            if (fields == null)
            {
                return string.Empty;
            }
            string[] parts = new string[fields.Count];
            for (int i = 0; i < fields.Count; i++)
            {
                parts[i] = fields.GetKey(i) + "=" + fields[i];
            }
            return string.Join("; ", parts);
        }

        private static void Say(string label, string text)
        {
            lock (ConsoleLock)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " [" + label + "] " + text);
            }
        }
    }
}
