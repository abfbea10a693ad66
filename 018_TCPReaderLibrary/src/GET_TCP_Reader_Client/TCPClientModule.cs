using System;
using System.Collections.Generic;
using System.Diagnostics;
using DrasaRex.Module;
using Genesis.Utility;
using TCPReaderLibrary;

namespace GET_TCP_Reader_Client
{
    /// <summary>
    /// A module of TCP client readers. Open makes one reader per client setting (Translate, then
    /// getReader) and opens it on the Library; Close closes them. defaultPort is the port the
    /// settings dialog offers for a new reader. The "Settings" command applies new settings by
    /// closing and opening the module.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class TCPClientModule : BaseNETModule
    {
        protected int defaultPort;
        private List<ITcpReader> fReaders = new List<ITcpReader>();

        public TCPClientModule(int defaultport)
        {
            defaultPort = defaultport;
        }

        /// <summary>
        /// The reader client settings kept in the module Settings.
        /// </summary>
        public virtual TCPReaderClientSettings[] Translate(Settings settings)
        {
            return new TCPReaderClientSettings[0];
        }

        /// <summary>
        /// The reader for one client setting; null skips the setting.
        /// </summary>
        public virtual ITcpReader getReader(TCPReaderClientSettings s)
        {
            return new TCPReader(s);
        }

        public override void Open()
        {
            OnOpening(EventArgs.Empty);
            TCPReaderClientSettings[] clients = Translate(Settings);
            if (clients == null) return;
            foreach (TCPReaderClientSettings s in clients)
            {
                if (s == null || s.LocalEndPoint == null) continue;
                ITcpReader reader = getReader(s);
                if (reader == null) continue;
                string name = s.LocalEndPoint + " (pipe " + (s.TCPPipe != null ? s.TCPPipe.Pipe : "") + ")";
                reader.Connection_Connect += delegate(object sender, EventArgs e)
                {
                    CreateWindowsEventLogEntryEvent(this, new WindowsEventLogEntryEventArgs("TCP reader connected to " + name, EventLogEntryType.Information, 0));
                };
                reader.Connection_Disconnect += delegate(object sender, EventArgs e)
                {
                    CreateWindowsEventLogEntryEvent(this, new WindowsEventLogEntryEventArgs("TCP reader disconnected from " + name, EventLogEntryType.Warning, 0));
                };
                fReaders.Add(reader);
                reader.Open(Library);
            }
        }

        public override void Close()
        {
            OnClosing(EventArgs.Empty);
            for (int i = fReaders.Count - 1; i >= 0; i--)
            {
                fReaders[i].Close();
                IDisposable d = fReaders[i] as IDisposable;
                if (d != null) d.Dispose();
            }
            fReaders.Clear();
        }

        public override string[] CommandNames()
        {
            return new string[] { CommandNameEditSettings };
        }

        public override Settings GetCommand(string name)
        {
            Settings c = Settings;
            c["Command"] = name;
            return c;
        }

        public override Settings ExecuteCommand(Settings command)
        {
            if ((string)command["Command"] != CommandNameApplySettings) return null;
            Close();
            Settings = command;
            Open();
            return Settings;
        }
    }
}
