using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GenWatchHelper;
using GenWatchHelper.Controls;
using GenWatchHelper.Forms;
using Xunit;

namespace GenWatchHelper.Tests
{
    /// <summary>
    /// Drives the screens as a user would, under Xvfb: message boxes and nested dialogs are
    /// answered by a timer while the screen's modal loop runs.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the action; each message box met meanwhile is read and answered, each other new
        /// window is handed to onWindow (which closes it). Returns the message box texts.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> onWindow = null)
        {
            var texts = new List<string>();
            var known = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (known.Contains(f) || !f.Visible) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = answer;
                        }
                        else if (onWindow != null)
                        {
                            known.Add(f);
                            onWindow(f);
                        }
                        break;
                    }
                };
                timer.Start();
                action();
                for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            return texts;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }

    public class ScreenTests
    {
        [Fact]
        public void NotificationAcknowledgedByTheOperatorQueuesAResponse()
        {
            using (var form = new frmGUINotification())
            {
                form.socketq = new Genesis.Collections.ThreadQueue();
                form.User = "Operator1";
                form.Show();
                form.AddMessage("Emergency on TG 100", "42", null, false);
                var list = Ui.Find<ListView>(form, "lvMessages");
                Assert.Equal(Color.Red, list.Items[0].BackColor);

                list.Items[0].Selected = true;

                var packet = (GuiPacket.GuiPacketClass)form.socketq.Dequeue();
                Assert.Equal(GuiPacket.GuiPacketClass.GuiPacketTypes.NOTIFYRESPONSE, packet.PacketType);
                Assert.Equal("42", packet.Fields["Uniq"]);
                Assert.Equal("Operator1", packet.Fields["User"]);
            }
        }

        [Fact]
        public void NotificationClosesItselfOnceEveryAlertIsRecognizedUnlessTouched()
        {
            using (var form = new frmGUINotification())
            {
                form.Show();
                form.AddMessage("one", "1", null, false);
                form.AddMessage("two", "2", null, false);
                form.UpdateMessage("Recognized", "1", "Operator1");
                Assert.True(form.Visible);
                form.UpdateMessage("Recognized", "2", "Operator1");
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }

        [Fact]
        public void CoordinatesTypedByTheUserAreDirtyAndReported()
        {
            using (var form = new Form())
            {
                var coordinates = new ucCoordinatesDegreeMinutesSeconds();
                form.Controls.Add(coordinates);
                int updates = 0;
                coordinates.OnValueUpdated += delegate { updates++; };
                form.Show();
                coordinates.Latitude = 45.5;
                coordinates.Longitude = -93.25;
                coordinates.SetNotDirty();
                coordinates.Latitude = 45.25;
                Assert.False(coordinates.LatitudeIsDirty);

                var minutes = Ui.Find<NumericUpDown>(coordinates, "nudLatitudeMinutes");
                minutes.Focus();
                minutes.Text = "45";
                minutes.Value = 45;

                Assert.True(coordinates.LatitudeIsDirty);
                Assert.False(coordinates.LongitudeIsDirty);
                Assert.True(updates > 0);
                Assert.Equal(45.75, coordinates.Latitude, 3);
                Assert.Equal(Color.Orange, minutes.BackColor);
                coordinates.SetNotDirty();
                Assert.False(coordinates.LatitudeIsDirty);
            }
        }

        [Fact]
        public void DataSourceSelectorReturnsTheTypedServerAndInstance()
        {
            var selector = new frmDataSourceSelector("OLDSERVER", "GW", true);
            selector.Shown += delegate
            {
                Ui.Find<TextBox>(selector, "txtDatabaseServer").Text = " 127.0.0.1 ";
                Ui.Find<ComboBox>(selector, "cbDatabaseInstance").Text = "GW_Restore";
                Ui.Find<Button>(selector, "btnOK").PerformClick();
            };
            DialogResult result = selector.ShowDialog();
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("127.0.0.1", selector.DatabaseServerName);
            Assert.Equal("GW_Restore", selector.DatabaseInstanceName);
            selector.Dispose();
        }

        private static GenLicense.XmlLicense MadeLicense()
        {
            return new GenLicense.XmlLicense("<License><Customer>ACME</Customer><MODULES><MODULE><FILENAME>GW_Trbo.dll</FILENAME>" +
                "<SystemType>Dimetra</SystemType></MODULE></MODULES><SYSTEMINFO><CPU>1</CPU></SYSTEMINFO></License>");
        }

        [Fact]
        public void LicenseViewerShowsTheLicenseAndTheEngineRefusesDeactivation()
        {
            var texts = new List<string>();
            var viewer = new frmLicenseViewer("Admin");
            viewer.SetLicense("GenWatch3", MadeLicense(), "REQ-1", "SN-1");
            var root = Ui.Find<TreeView>(viewer, "trvLicenseInfo").Nodes[0];
            Assert.Equal("License", root.Text);
            Assert.Equal("Customer:  ACME", root.Nodes[0].Text);
            Assert.Equal("Module: GW_Trbo", root.Nodes[1].Nodes[0].Text);
            Assert.Equal("SystemType:  SmartZone", root.Nodes[1].Nodes[0].Nodes[1].Text);
            Assert.Equal(2, root.Nodes.Count);

            texts = Ui.Run(() => viewer.ShowDialog(), onWindow: w =>
            {
                if (w == viewer)
                    ((ToolStrip)Ui.Find<Control>(viewer, "tsOptions")).Items["tsDeactivateLicense"].PerformClick();
                else if (w is frmDebugUnlockCode)
                    w.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((Button)w.Controls[1]).PerformClick();
                        w.DialogResult = DialogResult.Cancel;
                        viewer.DialogResult = DialogResult.Cancel;
                    }));
            });
            Assert.Contains("never been activated", texts[0]);
            Assert.False(viewer.LicenseDeactivated);
            viewer.Dispose();
        }

        [Fact]
        public void ActivationHandsTheChosenLicenseUpdateFileToItsCaller()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gw-activation-test.lic");
            System.IO.File.WriteAllText(file, "update");
            string chosen = null;
            var activation = new GenWatchHelper.Forms.frmActivateProducts("REQ-7", "[NOT SET]", true);
            activation.OnLicenseUpdate += (sender, e) => chosen = e.LicenseUpdatePath;
            Ui.Run(() => activation.ShowDialog(), onWindow: w =>
            {
                if (w == activation)
                {
                    Assert.Equal("REQ-7", activation.txtRequest.Text);
                    Assert.False(activation.txtSerial.Visible);
                    w.BeginInvoke(new MethodInvoker(() =>
                    {
                        Ui.Find<Button>(activation, "btnBrowse").PerformClick();
                        Ui.Find<Button>(activation, "btnContinue").PerformClick();
                    }));
                }
                else if (w.GetType().Name == "DialogForm")
                {
                    foreach (Control c in All(w))
                        if (c is ComboBox && c.Text == "licenseupdate.lic") c.Text = file;
                    foreach (Control c in All(w))
                        if (c is Button && c.Text.Replace("&", "") == "Open") ((Button)c).PerformClick();
                }
            });
            Assert.Equal(file, chosen);
            Assert.Equal(file, activation.licensePath);
            Assert.Equal(DialogResult.OK, activation.DialogResult);
            activation.Dispose();
            System.IO.File.Delete(file);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
