/*
 * Presents the configured data connections for the user to choose from. It builds an id-to-label
 * table from the child elements of an XML list and holds the currently chosen connection id, which
 * starts from the stored CurrentConnectionId setting. Bound views learn of a changed choice
 * through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace SylaRen.Forms
{
    public class ChooseConnectionModel : IChooseConnectionModel, INotifyPropertyChanged
    {
        private string _connection;

        public string Connection
        {
            get { return _connection; }
            set
            {
                if (_connection == value)
                {
                    return;
                }
                _connection = value;
                // PropertyHasChanged invokes the event without a null check, so this guard is what
                // keeps a change with no subscribers from throwing.
                if (PropertyChanged != null)
                {
                    PropertyHasChanged("Connection");
                }
            }
        }

        public IDictionary<int, string> Connections { get; private set; }

        public ChooseConnectionModel(XElement connections,ISylaRenPropertiesProvider _propertiesProvider)
        {
            // The stored id stays a string here, while the keys of Connections are ints.
            _connection = _propertiesProvider.GetSetting(SylaRenSetting.CurrentConnectionId);

            var nodes = from node in connections.Elements()
                        select node;
            Connections = new Dictionary<int, string>();
            foreach (var node in nodes)
            {
                // For example, a child with InputType="Serial", ID 3 and Name "North" becomes the
                // entry 3 → "Serial - North"; two children with the same ID make Dictionary.Add
                // throw ArgumentException.
                Connections.Add(
                    Convert.ToInt32(node.Element("ID").Value),
                    node.Attribute("InputType").Value + " - " + node.Element("Name").Value);
            }


           
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void PropertyHasChanged(string property)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }

}
