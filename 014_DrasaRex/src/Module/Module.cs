/*
 * Base component for modules loaded at run time: Create reads an assembly from a file or byte
 * array and instantiates a named class as a Module. Modules can hand each other objects through a
 * process-wide named registry. Each module lazily builds its Settings through an overridable
 * factory. It passes SNMP notifications and Windows event log entries on to subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Genesis.Utility;

namespace DrasaRex.Module
{
    public delegate void WindowsEventLogEntryEventHandler(object sender, WindowsEventLogEntryEventArgs e);

    public class Module : Component
    {
        public const string CommandNameEditSettings = "Settings";
        public const string CommandNameApplySettings = "Settings";
        public const string CommandNameLocalIps = "LocalIPs";
        public const string CommandNameCommand = "Command";
        /// <summary>
        /// Static, so one registry serves every Module in the process; all access locks on the
        /// dictionary itself.
        /// </summary>
        private static Dictionary<string, object> fInterModuleShare = new Dictionary<string, object>();

        private Settings fSettings;
        /// <summary>
        /// The first read calls the virtual CreateSettings; assigning null makes the next read
        /// build a fresh instance.
        /// </summary>
        public Settings Settings { get { if (fSettings == null) { fSettings = CreateSettings(); } return fSettings; } set { fSettings = value; } }

        public event SNMPNotificationEventHandler SNMPNotification;

        /// <summary>
        /// The first registration of a name wins: calling with "x", A and then "x", B returns A
        /// both times, and B is never stored.
        /// </summary>
        public static object InterModuleShare(string name, object initialobject)
        {
            // Rejecting null keeps every stored value non-null, so a returned value always refers
            // to an object.
            if (initialobject == null) { throw new ArgumentException("Initial object cannot be null"); }
            lock (fInterModuleShare)
            {
                if (fInterModuleShare.ContainsKey(name))
                {
                    return fInterModuleShare[name];
                }
                fInterModuleShare[name] = initialobject;
                return initialobject;
            }
        }

        public event WindowsEventLogEntryEventHandler WindowsEventLogEntryEvent;
        protected void CreateWindowsEventLogEntryEvent(object sender, WindowsEventLogEntryEventArgs e)
        {
            // The caller's Source is overwritten with this module's WindowsEventLogSource, and the
            // event is raised with this module as sender rather than the given sender.
            e.Source = WindowsEventLogSource;
            if (WindowsEventLogEntryEvent != null) { WindowsEventLogEntryEvent(this, e); }
        }

        public void SaveModule(string modulepath, byte[] data)
        {
            // FileMode.Create truncates an existing file, so the file afterwards holds exactly the
            // given bytes.
            using (FileStream fs = new FileStream(modulepath, FileMode.Create, FileAccess.Write, FileShare.None, 65536/*64k*/, FileOptions.SequentialScan))
            {
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
        }

        public static Module Create(string modulepath, string classname)
        {
            //load the module from file
            byte[] data;
            using (FileStream fs = new FileStream(modulepath, FileMode.Open, FileAccess.Read, FileShare.Read, 65536/*64k*/, FileOptions.SequentialScan))
            {
                data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();
            }
            Assembly asm = System.Reflection.Assembly.Load(data);
            // CreateInstance returns null when the class name is not found, giving a null Module;
            // a type that is not a Module throws InvalidCastException.
            return (Module)asm.CreateInstance(classname);
        }

        public static Module Create(byte[] data, string classname)
        {
            Assembly asm = System.Reflection.Assembly.Load(data);
            return (Module)asm.CreateInstance(classname);
        }

        public string WindowsEventLogSource = "GenGET Module";

        public Module()
        {
        }

        public virtual void OnSNMPNotification(SNMPNotificationEventArgs e)
        {
            if (SNMPNotification != null) { SNMPNotification(this, e); }
        }

        //The Settings factory can be overridden to return a customized Settings subclass
        public virtual Settings CreateSettings()
        {
            Type myType = this.GetType();
            // Names the settings after the first dot-separated part of the module's scope name, so
            // "Foo.Bar.dll" gives "Foo".
            return new Settings(myType.Module.ScopeName.Split('.')[0]);
        }
    }
}
