// Example host of 002's PMI client and record editor: it does the part of the application that is not in the project.
// It opens a PMI session with the server that App.config names (the loopback stand-in stubs/PmiServer), reads the first
// talkgroup (adding one and two security groups first when the server has none) and shows it in a PropertyGrid. The
// record gets the host's hooks: GetSelectableList (the server's records of the kind asked, listed in frmSelect),
// GetEditMode (the mode chosen at the top: View, Create or Update) and GetBilling (a confirmation that sets billing
// information). "Save" sends the record back to the server (update).
//   PmiServer.exe 49220 admin admin    then    PmiEditor.exe
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using astro25.ralromex.com;
using baseline = astro25.ralromex.com.v0200.baseline;
using recordQuery = astro25.ralromex.com.v0200.recordQuery;
using pmi;
using pmi.xsd;

namespace PmiEditor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new EditorForm());
        }
    }

    class EditorForm : Form
    {
        readonly string user = ConfigurationManager.AppSettings["PmiUser"];
        readonly string password = ConfigurationManager.AppSettings["PmiPassword"];
        readonly PmiClient client;
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
        readonly ComboBox mode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
        readonly Label status = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        pmi.xsd.Talkgroup record;
        string req, resp;

        public EditorForm()
        {
            Text = "PMI record editor";
            Width = 640;
            Height = 560;
            var settings = ConfigurationManager.AppSettings;
            client = new PmiClient(settings["PmiHost"], int.Parse(settings["PmiPort"]), settings["PmiUri"],
                bool.Parse(settings["PmiSecure"]), settings["PmiVersion"]);
            client.GeneralError += (s, e) => Report(e.Exception.Message);
            client.GeneralErrorInFault += (s, e) => Report(e.Exception.Message);
            client.AuthenticationError += (s, e) => Report(e.Fault.message);
            client.RecordNotFound += (s, e) => Report(e.Fault.message);

            mode.Items.AddRange(new object[] { "View", "Create", "Update" });
            mode.SelectedIndex = 2;
            mode.SelectedIndexChanged += (s, e) => grid.Refresh();
            Button save = new Button { Text = "Save" };
            save.Click += (s, e) => Save();
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, WrapContents = false };
            top.Controls.AddRange(new Control[] { new Label { Text = "Mode", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, mode, save, status });
            Controls.Add(grid);
            Controls.Add(top);
            Load += (s, e) => Open();
        }

        void Report(string text)
        {
            status.Text = text;
        }

        // The records of one service, as the server lists them in its current data version.
        object[] Records(PmiObjectServices service)
        {
            baseline v = client.pmiCommon.getBaselineVersions(out req, out resp, user, password);
            if (v == null)
                return new object[0];
            object list = client.ObjectClients[service].getRecords(
                new recordQuery { dbVersion = (uint)v.databaseVersion, dataToVersion = v.dataVersion }, out req, out resp, user, password);
            object items = list?.GetType().GetProperties().First(p => p.PropertyType.IsArray).GetValue(list);
            return (items as object[]) ?? new object[0];
        }

        void Open()
        {
            pmiObjectClient talkgroups = client.ObjectClients[PmiObjectServices.Talkgroup];
            if (Records(PmiObjectServices.Talkgroup).Length == 0)
            {
                foreach (string name in new[] { "Dispatch", "Maintenance" })
                    client.ObjectClients[PmiObjectServices.SecurityGroup].createRecord(
                        new astro25.ralromex.com.SecurityGroup { securityGroupName = name }, out req, out resp, user, password);
                talkgroups.createRecord(new astro25.ralromex.com.Talkgroup
                {
                    group = new astro25.ralromex.com.GroupType { groupId = 1201, groupAlias = "Fire Dispatch" }
                }, out req, out resp, user, password);
            }
            astro25.ralromex.com.Talkgroup first = Records(PmiObjectServices.Talkgroup).FirstOrDefault() as astro25.ralromex.com.Talkgroup;
            if (first == null)
                return;
            record = new pmi.xsd.Talkgroup(first);
            record.GetSelectableList = Selectable;
            record.GetEditMode = () => mode.SelectedIndex;
            record.GetBilling = current => Tuple.Create(
                MessageBox.Show(this, "Set the radio's billing information?", "Billing", MessageBoxButtons.OKCancel),
                (object)new PmiBilling());
            grid.SelectedObject = record;
            Report(string.Format("Talkgroup {0} from {1}", record.ObjectId, client.Server));
        }

        // frmSelect lists the records of the kind that an identifier refers to (SecurityGroupIdentifier: SecurityGroup).
        object Selectable(PmiIdentifiers id)
        {
            string name = id.ToString().Replace("Identifier", "");
            PmiObjectServices service;
            Type wrapper = typeof(pmiObject).Assembly.GetType("pmi.xsd." + name);
            if (!Enum.TryParse(name, out service) || !client.ObjectClients.ContainsKey(service) || wrapper == null)
                return new List<object>();
            return Records(service).Select(r => Activator.CreateInstance(wrapper, r)).ToList();
        }

        void Save()
        {
            if (record == null)
                return;
            record.WireUp();
            success1 ok = client.ObjectClients[PmiObjectServices.Talkgroup].updateRecord(record.ObjectId, record.AstroObject, out req, out resp, user, password);
            if (ok != null)
                Report(ok.message);
        }
    }
}
