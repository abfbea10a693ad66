/*
 * Stand-in for the module server, which is not part of the project. It does the host's part only:
 * it creates the modules named on its command line or in its settings file, gives each its
 * Settings and the one PolyLibrary, opens them and logs their events and the trace messages.
 * Clients named the same way (CMAFClient classes such as the UDP reader's client) subscribe to
 * the published titles, and their events are logged too. Enter or Ctrl-C closes the clients and
 * the modules in reverse order.
 *
 * Lines of the settings file (the first argument), one a line, # starts a comment; on the command
 * line the same lines each start with a dash (-module ... -server ...):
 *   data <folder>                  where persistent titles keep their data (default ModuleHostData)
 *   module <dll> [<class>]         a module; without a class, BaseNETModule.Create (GETModule.NETModule)
 *   settings <base64>              the module's Settings, as Settings.ToBase64String gave them
 *   setting <key> <text...>        one Settings value of the module (the rest of the line)
 *   reader <pipe>                  a reader client of the module (ToSQL modules), under "ReaderSettings"
 *   server <ip:port> <pipe>[@<source ip>] ...
 *                                  a reader server of the module (NETModule) and its client pipes
 *   client <dll> <class> [<pipe>]  a client, subscribed to <its root name>\<pipe>
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Module.Reader;
using DrasaRex.Net.Poly;

namespace ModuleHost
{
    public static class Program
    {
        private static readonly object LogLock = new object();

        public static int Main(string[] args)
        {
            Trace.Listeners.Add(new ConsoleTraceListener());
            List<string[]> lines;
            try
            {
                lines = ReadLines(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }

            // A module loaded from its bytes finds its own references beside the module files named here.
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
            {
                string file = new AssemblyName(e.Name).Name + ".dll";
                foreach (string[] line in lines)
                {
                    if (line[0] != "module" && line[0] != "client") continue;
                    string path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(line[1])), file);
                    if (File.Exists(path)) return Assembly.LoadFrom(path);
                }
                return null;
            };
            PolyLibrary library = new PolyLibrary();
            library.DataStoragePath = Path.GetFullPath("ModuleHostData");
            List<BaseNETModule> modules = new List<BaseNETModule>();
            List<CMAFClient> clients = new List<CMAFClient>();
            List<ServerSettings> servers = null;
            BaseNETModule module = null;

            foreach (string[] line in lines)
            {
                switch (line[0])
                {
                    case "data":
                        library.DataStoragePath = Path.GetFullPath(line[1]);
                        break;
                    case "module":
                        SetServers(module, servers);
                        servers = null;
                        module = line.Length > 2 ? (BaseNETModule)DrasaRex.Module.Module.Create(line[1], line[2]) : BaseNETModule.Create(line[1]);
                        if (module == null) throw new ArgumentException("No class " + line[2] + " in " + line[1]);
                        modules.Add(module);
                        break;
                    case "settings":
                        module.Settings = Settings.FromBase64String(line[1]);
                        break;
                    case "setting":
                        module.Settings[line[1]] = string.Join(" ", line, 2, line.Length - 2);
                        break;
                    case "reader":
                        if (!(module.Settings.ContainsKey("ReaderSettings") && module.Settings["ReaderSettings"] is Settings))
                            module.Settings["ReaderSettings"] = new Settings("ReaderSettings");
                        CMAFReaderSetting reader = new CMAFReaderSetting();
                        reader[CMAFReaderSetting.PipeSettingName] = line[1];
                        ((Settings)module.Settings["ReaderSettings"])[line[1]] = reader;
                        break;
                    case "server":
                        if (servers == null) servers = new List<ServerSettings>();
                        servers.Add(Server(line));
                        break;
                    case "client":
                        CMAFClient client = (CMAFClient)Assembly.LoadFrom(line[1]).CreateInstance(line[2]);
                        if (client == null) throw new ArgumentException("No class " + line[2] + " in " + line[1]);
                        if (line.Length > 3) client.PipeName = line[3];
                        clients.Add(client);
                        break;
                    default:
                        throw new ArgumentException("Unknown line: " + string.Join(" ", line));
                }
            }
            SetServers(module, servers);
            Log("host", "data storage path " + library.DataStoragePath);

            foreach (BaseNETModule m in modules)
            {
                string name = m.GetType().FullName;
                HookEvents(m, name);
                m.Library = library;
                try
                {
                    m.Open();
                    Log(name, "opened");
                }
                catch (Exception ex)
                {
                    Log(name, "open failed: " + ex);
                }
            }
            foreach (CMAFClient c in clients)
            {
                HookEvents(c, c.GetType().FullName);
                c.Open(library);
                Log(c.GetType().FullName, "subscribing to " + c.RootName + "\\" + c.PipeName);
            }

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
            Thread input = new Thread(delegate() { if (Console.In.ReadLine() != null) stop.Set(); });
            input.IsBackground = true;
            input.Start();
            Log("host", "running; Enter or Ctrl-C stops");
            stop.WaitOne();

            for (int i = clients.Count - 1; i >= 0; i--)
            {
                clients[i].Close();
                Log(clients[i].GetType().FullName, "closed");
            }
            for (int i = modules.Count - 1; i >= 0; i--)
            {
                string name = modules[i].GetType().FullName;
                try
                {
                    modules[i].Close();
                    Log(name, "closed");
                }
                catch (Exception ex)
                {
                    Log(name, "close failed: " + ex);
                }
            }
            return 0;
        }

        /// <summary>
        /// The lines of the settings file (first argument without a dash) and of the command line.
        /// </summary>
        private static List<string[]> ReadLines(string[] args)
        {
            List<string[]> lines = new List<string[]>();
            int i = 0;
            if (args.Length > 0 && !args[0].StartsWith("-"))
            {
                foreach (string text in File.ReadAllLines(args[0]))
                {
                    string t = text.Split('#')[0].Trim();
                    if (t.Length > 0) lines.Add(t.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
                }
                i = 1;
            }
            List<string> current = null;
            for (; i < args.Length; i++)
            {
                if (args[i].StartsWith("-"))
                {
                    current = new List<string>();
                    current.Add(args[i].Substring(1));
                    lines.Add(null);
                }
                else if (current == null)
                {
                    throw new ArgumentException("Usage: ModuleHost [settings file] [-module <dll> [<class>]] [-server <ip:port> <pipe>...] [-client <dll> <class> [<pipe>]] [-data <folder>] [-settings <base64>]");
                }
                else
                {
                    current.Add(args[i]);
                }
                lines[lines.Count - 1] = current.ToArray();
            }
            return lines;
        }

        private static ServerSettings Server(string[] line)
        {
            ServerSettings server = new ServerSettings();
            int colon = line[1].LastIndexOf(':');
            server.LocalEndPoint = new IPEndPoint(IPAddress.Parse(line[1].Substring(0, colon)), int.Parse(line[1].Substring(colon + 1)));
            for (int i = 2; i < line.Length; i++)
            {
                string[] pipe = line[i].Split('@');
                ClientSettings client = new ClientSettings();
                client.Pipe = pipe[0];
                client.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
                if (pipe.Length > 1) client.Address = IPAddress.Parse(pipe[1]);
                server.Clients.Add(client);
            }
            return server;
        }

        private static void SetServers(BaseNETModule module, List<ServerSettings> servers)
        {
            if (module == null || servers == null) return;
            Settings s = ServerSettings.Translate(servers.ToArray());
            module.Settings[ServerSettings.ServersSettingName] = s[ServerSettings.ServersSettingName];
        }

        /// <summary>
        /// Logs every (sender, args) event of the object with the args' fields and properties.
        /// </summary>
        private static void HookEvents(object target, string name)
        {
            foreach (EventInfo ev in target.GetType().GetEvents())
            {
                MethodInfo invoke = ev.EventHandlerType.GetMethod("Invoke");
                ParameterInfo[] ps = invoke.GetParameters();
                if (invoke.ReturnType != typeof(void) || ps.Length != 2) continue;
                ParameterExpression s = Expression.Parameter(ps[0].ParameterType, "sender");
                ParameterExpression e = Expression.Parameter(ps[1].ParameterType, "e");
                Expression call = Expression.Call(typeof(Program).GetMethod("LogEvent"),
                    Expression.Constant(name), Expression.Constant(ev.Name), Expression.Convert(e, typeof(object)));
                ev.AddEventHandler(target, Expression.Lambda(ev.EventHandlerType, call, s, e).Compile());
            }
        }

        public static void LogEvent(string name, string eventName, object e)
        {
            StringBuilder sb = new StringBuilder(eventName);
            if (e is byte[])
            {
                sb.Append(" ").Append(Show(e));
            }
            else if (e != null)
            {
                foreach (FieldInfo f in e.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    sb.Append(" ").Append(f.Name).Append("=").Append(Show(f.GetValue(e)));
                foreach (PropertyInfo p in e.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.GetIndexParameters().Length == 0)
                        sb.Append(" ").Append(p.Name).Append("=").Append(Show(p.GetValue(e, null)));
            }
            Log(name, sb.ToString());
        }

        private static string Show(object value)
        {
            byte[] bytes = value as byte[];
            if (bytes != null) return BitConverter.ToString(bytes);
            return value == null ? "null" : value.ToString();
        }

        private static void Log(string name, string text)
        {
            lock (LogLock)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + name + ": " + text);
            }
        }
    }
}
