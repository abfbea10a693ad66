/*
 * The base class of a GenWatch3 module: written from its callers (016 GenWatchMod
 * derives from GenWatchHelper.ModuleCore; no file of the code base held it). A host creates the
 * module, hands it its licence (SetLicense), starts and stops it, gives it the packets of the
 * other modules (Put) and the GUI's setting notices (PutGuiPacket), and takes the packets the
 * module puts out from GenericPacketsOut (to the other modules) and socketPackets (to the GUI
 * clients). The connection timer ticks AfterConnectionTimerElapsed while the module runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using Genesis.Collections;
using GenLicense;
using GenWatchBase;
using GenWatchPacketClasses;
using GuiPacket;

namespace GenWatchHelper
{
    public abstract class ModuleCore : IDisposable
    {
        public enum ModuleStates
        {
            Stopped,
            Starting,
            Running,
            Stopping
        }

        /// <summary>Status text of the module ("Loading", "Loaded", "Error").</summary>
        public string modstatus = string.Empty;
        public string ModuleID = "0";
        /// <summary>TCP port of the module's GUI clients.</summary>
        public int Port;
        public int MDefaultPort;
        public bool NewSettingsAvailable;
        public XmlLicense license;
        public EventLog alog;
        public ModuleStates ModuleState = ModuleStates.Stopped;
        /// <summary>Packets from the module to the other modules.</summary>
        public ThreadQueue GenericPacketsOut = new ThreadQueue();
        /// <summary>Packets from the module to its GUI clients.</summary>
        public ThreadQueue socketPackets = new ThreadQueue();
        /// <summary>Interval of the connection timer, in milliseconds.</summary>
        public double ConnectionTimerInterval = 100;

        private System.Timers.Timer connectionTimer;
        private string moduleName;

        /// <summary>File name of the module's assembly, e.g. "GW_Trbo.dll" (the licence names modules so).</summary>
        public string ModuleName
        {
            get { return moduleName ?? Path.GetFileName(GetType().Assembly.Location); }
            set { moduleName = value; }
        }

        public string ModuleNameWithoutExtension
        {
            get { return Path.GetFileNameWithoutExtension(ModuleName); }
        }

        public void Start()
        {
            ModuleState = ModuleStates.Starting;
            AfterStart();
            connectionTimer = new System.Timers.Timer(ConnectionTimerInterval);
            connectionTimer.AutoReset = true;
            connectionTimer.Elapsed += (s, e) => AfterConnectionTimerElapsed();
            connectionTimer.Start();
        }

        public void Stop()
        {
            ModuleState = ModuleStates.Stopping;
            if (connectionTimer != null)
            {
                connectionTimer.Dispose();
                connectionTimer = null;
            }
            AfterStop();
            ModuleState = ModuleStates.Stopped;
        }

        public void SetLicense(object licenseClass)
        {
            license = licenseClass as XmlLicense;
            AfterSetLicense(licenseClass);
        }

        /// <summary>A setting notice from a GUI client.</summary>
        public void PutGuiPacket(GuiPacketClass gpacket)
        {
            SocketMethod(gpacket);
        }

        public virtual void AfterStart() { }
        public virtual void AfterStop() { }
        public virtual void AfterSetLicense(object licenseClass) { }
        public virtual void AfterConnectionTimerElapsed() { }

        /// <summary>A packet from another module.</summary>
        public virtual int Put(ref GCPacket packet)
        {
            PutNotificationPacket(ref packet);
            ProcessModuleStatePacket(ref packet);
            return 0;
        }

        protected virtual void SocketMethod(GuiPacketClass gpacket) { }

        /// <summary>Hands an operator notification (GWCommon.SendGUINotification) on to the module's GUI clients.</summary>
        protected void PutNotificationPacket(ref GCPacket packet)
        {
            TriggerPacket trigger = packet as TriggerPacket;
            if (trigger != null && trigger["Type"] == "GUI Notification")
            {
                trigger.Increment();
                socketPackets.Enqueue(trigger);
            }
        }

        /// <summary>
        /// Answers a packet addressed to this module that asks for its state ("Module State Request")
        /// with a "Module State" trigger to its sender: the state and the status text.
        /// </summary>
        protected void ProcessModuleStatePacket(ref GCPacket packet)
        {
            if (packet == null || packet.PacketType != "Module State Request" || !string.Equals(packet.Target, ModuleNameWithoutExtension, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            TriggerPacket answer = new TriggerPacket();
            answer.Target = packet.Source;
            answer.Source = ModuleNameWithoutExtension;
            answer.Add("Type", "Module State");
            answer.Add("Module ID", ModuleID);
            answer.Add("Module State", ModuleState.ToString());
            answer.Add("Status", modstatus);
            answer.Increment();
            GenericPacketsOut.Enqueue(answer);
        }

        public virtual void Dispose()
        {
            if (connectionTimer != null)
            {
                connectionTimer.Dispose();
                connectionTimer = null;
            }
        }
    }
}
