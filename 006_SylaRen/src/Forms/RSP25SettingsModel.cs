/*
 * Holds the serial port and connection type chosen in the RSP25 settings form, together with the
 * list of serial ports present on the machine. The constructor reads the saved port and connection
 * type from the properties provider. The setters only update the values and raise PropertyChanged;
 * nothing here writes the values back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using SylaRen.Models;
using GenWatchHelper;
using System.IO.Ports;

namespace SylaRen.Forms
{
    internal class RSP25SettingsModel : IRSP25SettingsModel
    {
        private IList<string> _items;
        private string _port;
        private FitRSP25.ConnectionTypes _connectionType;

        #region IRSP25SettingsModel implementation

        public string Port
        { 
            get { return _port; }
            set { 
                if(_port == value) return;
                _port = value;
                if(PropertyChanged != null)
                    PropertyHasChanged("Port");
            }
        }

        public FitRSP25.ConnectionTypes ConnectionType
        { 
            get { return _connectionType; }
            set { 
                    if(_connectionType == value) return;
                    _connectionType = value;
                    if(PropertyChanged != null)
                        PropertyHasChanged("ConnectionType");
                }
        }

        public IList<string> Ports { get { return _items; } set { _items = value; } }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        public RSP25SettingsModel(ISylaRenPropertiesProvider propertiesProvider)
        {
            // An ObservableCollection, so a bound list sees later additions. The first port found
            // becomes the default when no port is saved, or an empty string when no ports exist.
            _items = new ObservableCollection<string>();
            string[] ports = SerialPort.GetPortNames();
            if(ports != null)
                foreach(string port in ports)
                    _items.Add(port);

            string defaultPort = string.Empty;
            if(_items.Count > 0) 
                defaultPort = _items[0];

            _port = propertiesProvider.GetSetting(SylaRenSetting.Comport, defaultPort);
            // Falls back to "Serial" when no connection type is saved.
            _connectionType = (FitRSP25.ConnectionTypes)GWEnumerations.EnumValueOf(propertiesProvider.GetSetting(SylaRenSetting.Connection, "Serial"), typeof(FitRSP25.ConnectionTypes));
        }

        /// <summary>
        /// Callers check that PropertyChanged has a subscriber before calling this, because it
        /// invokes the handler directly.
        /// </summary>
        private void PropertyHasChanged(string property)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
