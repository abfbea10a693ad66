/*
 * Hosts RenviRex readers as a TCP client module: stored module settings are translated into
 * per-reader settings, and each RenviRexReaderSettings entry produces a DipReader. Opening the
 * module first runs the base open, then builds ASCII byte strings for a login, a network query, a
 * monitor registration and a keep-alive, and writes each one to the trace. The Settings command
 * opens an edit form seeded with the module's default port; other commands pass through unchanged.
 */
using System.Text;
using System.Windows.Forms;
using GET_TCP_Reader_Client;
using DrasaRex;
using TCPReaderLibrary;
using Genesis.Helper_Classes;
using System.Diagnostics;
using System.Reflection;


namespace DorneFen
{
    public class DipReaderModule : TCPClientModule
    {
        #region Constructors
        /// <summary>
        /// The constructor a host calls when it names the class; new readers are offered port
        /// 8999, the port the reader entry falls back to.
        /// </summary>
        public DipReaderModule()
            : this(8999)
        {
        }

        public DipReaderModule(int defaultport)
            : base(defaultport) 
        {

           
        }
        #endregion

        #region Public Members
        #region Open
        public override void Open()
        {
            base.Open();
            LoadSettings();
            // Each command is encoded as ASCII and formatted with a space separator; only the
            // formatted text is traced.
            string response = StringHelper.GetByteString(Encoding.ASCII.GetBytes("li:3:0:LOGIN_KEY_PLACEHOLDER"), " ", false);
            Trace.Write("Login Response: " + response);
            string networkInfo = StringHelper.GetByteString(Encoding.ASCII.GetBytes("nw"), " ", false);
            Trace.Write("Network Info: " + networkInfo);
            string registerActiveMonitor = StringHelper.GetByteString(Encoding.ASCII.GetBytes("mon:a"), " ", false);
            Trace.Write("Monitor Active: " + registerActiveMonitor);
            string keepAlive = StringHelper.GetByteString(Encoding.ASCII.GetBytes("ka"), " ", false);
            Trace.Write("Keep Alive: " + keepAlive);
        }
        #endregion

        #region Translate
        /// <summary>
        /// Conversion is shared with RenviRexReaderSettings, so the module and its saved settings
        /// use the same Reader1 to ReaderN layout.
        /// </summary>
        public override TCPReaderClientSettings[] Translate(DrasaRex.Module.Settings settings)
        {
            return DorneFen.RenviRexReaderSettings.Translate(settings);
        }
        #endregion

        #region EditCommand
        public override DrasaRex.Module.Settings EditCommand(DrasaRex.Module.Settings command)
        {
            // A null Command falls to the default branch and is returned as given.
            string commandType = (string)command["Command"];
            switch (commandType)
            {
                case ("Settings"):
                    return this.EditCommandSettings(command);
                default:
                    return command;
            }
        }
        private DrasaRex.Module.Settings EditCommandSettings(DrasaRex.Module.Settings settings)
        {
            // The form sees the module's port so new readers can be offered it; if the dialog is
            // not confirmed with OK, the input settings, now carrying DefaultPort, are returned.
            settings["DefaultPort"] = defaultPort;
            frmRenviRexReaderSettings settingsForm = new frmRenviRexReaderSettings(settings);
            if (settingsForm.ShowDialog() == DialogResult.OK) return settingsForm.Settings;
            else return settings;
        }
        #endregion

        #region ExecuteCommand
        /// <summary>
        /// Reopens the module so the new settings take effect; Close must come before the swap and
        /// Open after it.
        /// </summary>
        private DrasaRex.Module.Settings ExecuteCommandSettings(DrasaRex.Module.Settings settings)
        {
            Close();
            this.Settings = settings;
            Open();
            return this.Settings;
        }
        public override DrasaRex.Module.Settings ExecuteCommand(DrasaRex.Module.Settings command)
        {
            return base.ExecuteCommand(command);
        }
        #endregion

        #region LoadSettings
        private void LoadSettings()
        {
        }
        #endregion

        #region CreateSettings
        public override DrasaRex.Module.Settings CreateSettings()
        {
            DrasaRex.Module.Settings settings = base.CreateSettings();
            return settings;
        }
        #endregion

        #region Close
        public override void Close()
        {           
            base.Close();
        }

        #endregion
        public override ITcpReader getReader(TCPReaderClientSettings s)
        {
            // Settings of any other type yield null rather than a reader, so callers must handle a
            // missing reader.
            if (!(s is RenviRexReaderSettings))
                return null;
            var dipSettings = s as RenviRexReaderSettings;
            DipReader dipReader = new DipReader(dipSettings);
            return dipReader;
        }
        #endregion
    }
  
}
