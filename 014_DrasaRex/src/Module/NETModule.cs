using System;
using System.Collections.Generic;
using DrasaRex.Module.Reader;

namespace DrasaRex.Module
{
    /// <summary>
    /// A reader module. Its Settings hold the reader servers ("Servers"); Open makes one Reader per
    /// server, of the Reader class that the module's own assembly defines, and opens it on the
    /// Library (a server without a local endpoint gets the default one). Close closes the readers.
    /// </summary>
    public class NETModule : BaseNETModule
    {
        private List<Reader.Reader> fReaders = new List<Reader.Reader>();

        public override Settings CreateSettings()
        {
            Settings settings = base.CreateSettings();
            settings[ServerSettings.ServersSettingName] = new Settings(ServerSettings.ServersSettingName);
            return settings;
        }

        public override void Open()
        {
            OnOpening(EventArgs.Empty);
            Type readerType = null;
            foreach (Type t in GetType().Assembly.GetTypes())
            {
                if (t.IsSubclassOf(typeof(Reader.Reader)) && t.GetConstructor(new Type[] { typeof(ServerSettings) }) != null)
                {
                    readerType = t;
                }
            }
            foreach (ServerSettings server in ServerSettings.Translate(Settings))
            {
                if (server.LocalEndPoint == null) server.LocalEndPoint = server.DefaultLocalEndpoint;
                Reader.Reader reader = (Reader.Reader)Activator.CreateInstance(readerType, server);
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
            }
            fReaders.Clear();
        }
    }
}
