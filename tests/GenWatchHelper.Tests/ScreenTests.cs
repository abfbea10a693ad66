/*
 * Drives the WinForms screens and checks what they show, save or ask of the database. Ui.Run shows
 * a dialog and, from a WinForms timer ticking inside its modal loop, answers each message box with
 * a fixed result and hands every other new window once to a callback that clicks through it. The
 * collected box texts are returned for assertions. Ui.WithDatabase starts a seeded SQL server and
 * saves the machine settings the screens alter, restoring them afterwards. Callbacks mostly post
 * their clicks with BeginInvoke or Ui.WhenEnabled, so they run after the tick returns or once the
 * form accepts input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
            // Message box texts are gathered in the order the boxes were answered.
            var texts = new List<string>();
            var known = new HashSet<Form>();
            // Forms already open before the action are ignored, so only windows the action opens
            // are handled.
            foreach (Form f in Application.OpenForms) known.Add(f);
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop of
            // ShowDialog and can touch the forms directly.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // Hidden forms are skipped, so a window already closed but not yet removed
                        // from OpenForms is not handled again.
                        if (known.Contains(f) || !f.Visible) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            // The box keeps its text in a private field named msgbox_text, read by
                            // reflection. If that field is absent, GetField returns null and the
                            // call throws.
                            texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = answer;
                        }
                        else if (onWindow != null)
                        {
                            // Other windows are marked known before the callback runs, so each is
                            // handed over only once even if it stays open across ticks.
                            known.Add(f);
                            onWindow(f);
                        }
                        // At most one window is handled per tick. Answering or closing a form can
                        // change Application.OpenForms while it is being enumerated, and the next
                        // tick picks up any remaining window.
                        break;
                    }
                };
                timer.Start();
                // The action blocks until its dialog closes; the ticks run inside it.
                action();
                // Messages are pumped for about 250 ms more so that posted clicks and closings
                // finish before the timer is disposed.
                for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            return texts;
        }

        /// <summary>
        /// Starts the SQL Server stand-in on a free loopback port with the GenWatch schema and a few
        /// rows (users, agencies, WACN BEE00 and system 1A2 with talkgroups of the EMS agency), points Database at it and runs the test.
        /// </summary>
        public static void WithDatabase(Action run)
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gw-screens-" + Guid.NewGuid().ToString("N"));
            var server = new SqlServerStandIn.SqlServer(folder);
            // The logins are set on the server before it starts. Of the three, only Dispatcher
            // gets a user row in the rows inserted below.
            server.Logins["Admin"] = "admin";
            server.Logins["Dispatcher"] = "pw";
            server.Logins["Nobody"] = "pw";
            server.Start(0);
            // The history screen and the selectors keep their last range and filters in the machine's settings: a user's stay as they were.
            var kept = new[] { GenWatchSettings.GenWatchSetting.UnitHistoryFromDT, GenWatchSettings.GenWatchSetting.UnitHistoryToDT, GenWatchSettings.GenWatchSetting.AgencySelector,
                GenWatchSettings.GenWatchSetting.SiteSelector, GenWatchSettings.GenWatchSetting.SubsiteSelector, GenWatchSettings.GenWatchSetting.IDSelector };
            // Current values are read before the run so that finally can write them back even when
            // the test fails.
            var values = Array.ConvertAll(kept, GenWatchSettings.GetSetting);
            try
            {
                Database.ServerName = "127.0.0.1," + server.Port;
                Database.UserName = "Admin";
                Database.Password = "admin";
                // The schema script is read from the test output folder.
                Database.ExecuteNonQuery(System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GW.sql")));
                // Dispatcher is tied to agencies 3 and 4, both at South County; Fire is not.
                // Talkgroups 100 and 101 belong to EMS and 102 to EMS Air, which gives Dispatcher
                // three talkgroups.
                Database.ExecuteNonQuery(@"
                    INSERT INTO [Modules.Security.Users] (UserName, Role, UnixPass, CreateDate) VALUES ('Dispatcher', 'Operator', '', '2020-01-01');
                    INSERT INTO RES_Locations (Uniq, Location) VALUES (1, 'North County');
                    INSERT INTO RES_Locations (Uniq, Location) VALUES (2, 'South County');
                    INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (1, 1, 'Fire');
                    INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (3, 2, 'EMS');
                    INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) VALUES (4, 2, 'EMS Air');
                    INSERT INTO [Modules.Security.UserAgencies] (UserName, AgencyUniq) VALUES ('Dispatcher', 3);
                    INSERT INTO [Modules.Security.UserAgencies] (UserName, AgencyUniq) VALUES ('Dispatcher', 4);
                    INSERT INTO RES_WACNs (Uniq, ID) VALUES (1, 'BEE00');
                    INSERT INTO RES_Systems (Uniq, WacnUniq, ID) VALUES (1, 1, '1A2');
                    INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, DisplayId, Alias, AgencyUniq) VALUES (1, 1, 100, '100', 'EMS Dispatch', 3);
                    INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, DisplayId, Alias, AgencyUniq) VALUES (2, 1, 101, '101', 'EMS Tac 1', 3);
                    INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, DisplayId, Alias, AgencyUniq) VALUES (3, 1, 102, '102', 'EMS Tac 2', 4);");
                run();
            }
            finally
            {
                // kept and values line up index by index, so each setting gets back its own
                // earlier value.
                for (int i = 0; i < kept.Length; i++)
                    GenWatchSettings.SetSetting(kept[i], values[i]);
                server.Stop();
                try { System.IO.Directory.Delete(folder, true); } catch (System.IO.IOException) { }
            }
        }

        /// <summary>
        /// Runs the action on the form's thread once the form takes input: while a message box of the
        /// form's own (such as one its start-up refresh shows) is open, the form is disabled and
        /// ignores clicks and Close.
        /// </summary>
        public static void WhenEnabled(Form form, Action action)
        {
            // The timer polls every 50 ms on the UI thread, so the action runs on the form's own
            // thread.
            var wait = new Timer { Interval = 50 };
            wait.Tick += delegate
            {
                if (!form.Enabled) return;
                // Disposing the timer first stops it, so the action runs exactly once even if it
                // opens a modal window that keeps pumping ticks.
                wait.Dispose();
                action();
            };
            wait.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls and takes the first match by name. No match throws
            // IndexOutOfRangeException, and a match of another type throws InvalidCastException.
            return (T)parent.Controls.Find(name, true)[0];
        }
    }

    [Collection("Windows")] // one form test at a time: Mono's WinForms shares its open forms and modality across threads
    public class ScreenTests
    {
        [Fact]
        public void NotificationAcknowledgedByTheOperatorQueuesAResponse()
        {
            using (var form = new frmGUINotification())
            {
                // The queue must be set before an alert is acknowledged, because the response
                // packet is put on it.
                form.socketq = new Genesis.Collections.ThreadQueue();
                form.User = "Operator1";
                form.Show();
                form.AddMessage("Emergency on TG 100", "42", null, false);
                var list = Ui.Find<ListView>(form, "lvMessages");
                // A new, unacknowledged alert shows red.
                Assert.Equal(Color.Red, list.Items[0].BackColor);

                // Selecting the row acknowledges the alert.
                list.Items[0].Selected = true;

                // The response carries the alert's uniq, 42, and the user set on the form.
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
                // With one of two alerts recognized, the form stays open.
                form.UpdateMessage("Recognized", "1", "Operator1");
                Assert.True(form.Visible);
                form.UpdateMessage("Recognized", "2", "Operator1");
                // Either outcome counts as closed: the form may hide itself or dispose itself.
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
                // Values set from code before SetNotDirty form the baseline.
                coordinates.Latitude = 45.5;
                coordinates.Longitude = -93.25;
                coordinates.SetNotDirty();
                // A value set from code after SetNotDirty does not mark the field dirty.
                coordinates.Latitude = 45.25;
                Assert.False(coordinates.LatitudeIsDirty);

                var minutes = Ui.Find<NumericUpDown>(coordinates, "nudLatitudeMinutes");
                // The control is focused and given text before Value changes, as when a user types
                // into it.
                minutes.Focus();
                minutes.Text = "45";
                minutes.Value = 45;

                Assert.True(coordinates.LatitudeIsDirty);
                Assert.False(coordinates.LongitudeIsDirty);
                Assert.True(updates > 0);
                // 45.25 is 45 degrees 15 minutes. Typing 45 minutes gives 45 + 45/60 = 45.75,
                // compared to three decimals.
                Assert.Equal(45.75, coordinates.Latitude, 3);
                // Orange marks the edited field.
                Assert.Equal(Color.Orange, minutes.BackColor);
                coordinates.SetNotDirty();
                Assert.False(coordinates.LatitudeIsDirty);
            }
        }

        [Fact]
        public void DataSourceSelectorHandsTheTypedServerAndInstanceToItsCallerOnClosing()
        {
            var selector = new frmDataSourceSelector("OLDSERVER", "GW", true);
            string closed = null;
            // The callback reads the selector's properties as it closes; by then the spaces around
            // the typed server name are gone.
            selector.OnDialogClosed += delegate { closed = selector.DialogResult + " " + selector.DatabaseServerName + " " + selector.DatabaseInstanceName; };
            // Shown fires once the dialog is up, so the clicks run inside its modal loop without
            // Ui.Run.
            selector.Shown += delegate
            {
                Ui.Find<TextBox>(selector, "txtDatabaseServer").Text = " 127.0.0.1 ";
                Ui.Find<ComboBox>(selector, "cbDatabaseInstance").Text = "GW_Restore";
                Ui.Find<Button>(selector, "btnOK").PerformClick();
            };
            // ShowDialog returns after OK closes the selector.
            selector.ShowDialog(null, false);
            Assert.Equal("OK 127.0.0.1 GW_Restore", closed);
            selector.Dispose();
        }

        private static GenLicense.XmlLicense MadeLicense()
        {
            // The license is built from inline XML with one module and a SYSTEMINFO element;
            // nothing is read from disk.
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
            // The customer line has two spaces after the colon.
            Assert.Equal("Customer:  ACME", root.Nodes[0].Text);
            // The module node shows the file name without its .dll extension.
            Assert.Equal("Module: GW_Trbo", root.Nodes[1].Nodes[0].Text);
            // The viewer shows the system type under a different text than the one stored in the
            // license, and the test pins that text.
            Assert.Equal("SystemType:  SmartZone", root.Nodes[1].Nodes[0].Nodes[1].Text);
            // Only the customer and modules nodes sit at the top level; the SYSTEMINFO element
            // adds none.
            Assert.Equal(2, root.Nodes.Count);

            // The viewer is handed over first and its deactivate button is clicked. The unlock
            // code window that follows gets its second control clicked, and then both dialogs are
            // cancelled from a posted call.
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
            // The first box answers a deactivation of a license that was never activated.
            Assert.Contains("never been activated", texts[0]);
            // A refused deactivation leaves the flag false.
            Assert.False(viewer.LicenseDeactivated);
            viewer.Dispose();
        }

        [Fact]
        public void ActivationHandsTheChosenLicenseUpdateFileToItsCaller()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gw-activation-" + Guid.NewGuid().ToString("N") + ".lic");
            // The file only has to exist for the open dialog to accept it.
            System.IO.File.WriteAllText(file, "update");
            string chosen = null;
            // With these arguments the serial box stays hidden.
            var activation = new GenWatchHelper.Forms.frmActivateProducts("REQ-7", "[NOT SET]", true);
            activation.OnLicenseUpdate += (sender, e) => chosen = e.LicenseUpdatePath;
            Ui.Run(() => activation.ShowDialog(), onWindow: w =>
            {
                if (w == activation)
                {
                    Assert.Equal("REQ-7", activation.txtRequest.Text);
                    Assert.False(activation.txtSerial.Visible);
                    // The clicks are posted because the browse click opens a modal file dialog,
                    // which must start after this tick returns.
                    w.BeginInvoke(new MethodInvoker(() =>
                    {
                        Ui.Find<Button>(activation, "btnBrowse").PerformClick();
                        Ui.Find<Button>(activation, "btnContinue").PerformClick();
                    }));
                }
                else if (w.GetType().Name == "DialogForm")
                {
                    // The file name combo starts with licenseupdate.lic; replacing that text with
                    // the temp path picks the file.
                    foreach (Control c in All(w))
                        if (c is ComboBox && c.Text == "licenseupdate.lic") c.Text = file;
                    foreach (Control c in All(w))
                        if (c is Button && c.Text.Replace("&", "") == "Open") ((Button)c).PerformClick();
                }
            });
            // The chosen path reaches the caller through OnLicenseUpdate and licensePath, and
            // Continue closes the dialog with OK.
            Assert.Equal(file, chosen);
            Assert.Equal(file, activation.licensePath);
            Assert.Equal(DialogResult.OK, activation.DialogResult);
            activation.Dispose();
            System.IO.File.Delete(file);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // The walk is depth-first, each control before its children, and covers every nesting
            // level.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void AgencySelectorListsTheUsersAgenciesFromTheDatabaseAndReturnsTheChoice()
        {
            Ui.WithDatabase(() =>
            {
                // A stored selector setting is written first; WithDatabase puts the old value back
                // afterwards.
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.AgencySelector, "South[VALUE SEPERATOR]");
                var user = new GwSecurity("Dispatcher", "GW_Example", string.Empty);
                var selector = new frmAgencySelector(user, 2, 1, new System.Collections.ArrayList(), new GlobalSettings());
                ListView list = Ui.Find<ListView>(selector, "lvList");
                Ui.Run(() => selector.ShowDialog(), onWindow: w => { if (w == selector) w.BeginInvoke(new MethodInvoker(() =>
                {
                    // Only the user's agencies appear, EMS and EMS Air; Fire, which is not tied to
                    // Dispatcher, is left out.
                    Assert.Equal(new[] { "EMS", "EMS Air" }, new[] { list.Items[0].SubItems[1].Text, list.Items[1].SubItems[1].Text });
                    list.Items[1].Checked = true;
                    Ui.Find<Button>(selector, "btnOK").PerformClick();
                })); });
                Assert.Equal(DialogResult.OK, selector.DialogResult);
                // Exactly one resource comes back: the checked EMS Air row with Uniq 4, carrying
                // its location South County.
                var chosen = (AgencyObject)Assert.Single(selector.SelectedResources);
                Assert.Equal(4, chosen.Uniq);
                Assert.Equal("South County", chosen.Location);
                selector.Dispose();
            });
        }

        [Fact]
        public void SelectorRefusesOkBelowTheMinimumAndChecksPastTheMaximum()
        {
            var rows = new System.Data.DataTable();
            rows.Columns.Add("Uniq", typeof(int)); rows.Columns.Add("Location"); rows.Columns.Add("Agency");
            rows.Rows.Add(1, "North County", "Fire"); rows.Rows.Add(2, "North County", "Police");
            // The rows come from a table handed in directly, so no database is needed.
            var selector = new frmAgencySelector(null, 1, new System.Collections.ArrayList(), rows, new GlobalSettings());
            selector.MinSelection = 1;
            ListView list = Ui.Find<ListView>(selector, "lvList");
            List<string> texts = Ui.Run(() => selector.ShowDialog(), onWindow: w => { if (w == selector) w.BeginInvoke(new MethodInvoker(() =>
            {
                // OK with nothing checked is refused with a message box, and the dialog stays
                // open.
                Ui.Find<Button>(selector, "btnOK").PerformClick();
                list.Items[0].Checked = true;
                // With the first row checked, checking a second one past the limit is undone.
                list.Items[1].Checked = true;
                // Cancel closes the dialog with nothing selected.
                selector.DialogResult = DialogResult.Cancel;
            })); });
            Assert.Contains("Please select at least 1 agency.", texts[0]);
            Assert.True(list.Items[0].Checked);
            Assert.False(list.Items[1].Checked);
            Assert.Empty(selector.SelectedResources);
            selector.Dispose();
        }

        [Fact]
        public void GlobalSettingsChosenOnTheScreenAreStoredAndReadBack()
        {
            Ui.WithDatabase(() =>
            {
                // The screen builds UpdateSQL but does not run it; the test runs it through
                // AppMain and reads the settings back.
                var screen = new frmGlobalSettings(new GlobalSettings());
                Ui.Run(() => screen.ShowDialog(), onWindow: w => { if (w == screen) w.BeginInvoke(new MethodInvoker(() =>
                {
                    // The second entry of each combo is chosen, which the read-back asserts as
                    // DegreeMinutesSeconds and Metric.
                    Ui.Find<ComboBox>(screen, "cboCoordinateFormat").SelectedIndex = 1;
                    Ui.Find<ComboBox>(screen, "cboUnitOfMeasure").SelectedIndex = 1;
                    Ui.Find<Button>(screen, "btnOK").PerformClick();
                })); });
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                string error = string.Empty;
                // The call fills error on failure, so an empty string means the statement ran.
                new AppMain().ServiceExecuteNonQuery(screen.UpdateSQL, ref error);
                Assert.Equal(string.Empty, error);

                var stored = new GlobalSettings();
                stored.ReadSettings();
                Assert.Equal(CoordinateFormats.DegreeMinutesSeconds, stored.CoordinateFormat);
                Assert.Equal(UnitsOfMeasure.Metric, stored.UnitOfMeasure);
                screen.Dispose();
            });
        }

        private static System.Data.DataTable Recorded(string like)
        {
            var table = new System.Data.DataTable();
            // The server logs each statement with its parameters, and ordering by Id puts the
            // latest last. The pattern is pasted into the SQL text, so it must contain no quote.
            using (var reader = Database.ExecuteReader("SELECT Statement, Parameters FROM StandInLog WHERE Statement LIKE '" + like + "' ORDER BY Id"))
                table.Load(reader);
            return table;
        }

        [Fact]
        public void HistoryAsksTheDatabaseForTheUnitsCallsInTheRange()
        {
            Ui.WithDatabase(() =>
            {
                // An empty server name makes the history read from the main database.
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName, string.Empty);
                // Two calls of unit 2001, at 9:00 and 21:00 of the same day. Only the first falls
                // in the 8:00 to 20:00 range set below.
                Database.ExecuteNonQuery(@"INSERT INTO ARC_Calls_ReportView (WacnId, SystemId, ZoneId, SiteId, Unit, TargetUnit, TG_DisplayID, ActivityType, StartDT, EndDT)
                    VALUES ('BEE00', '1A2', 1, 3, 2001, 0, '100', 'Group Call', '2026-03-01 09:00:00.000', '2026-03-01 09:00:05.000'),
                           ('BEE00', '1A2', 1, 3, 2001, 0, '100', 'Group Call', '2026-03-01 21:00:00.000', '2026-03-01 21:00:05.000')");
                var history = new frmHistory("BEE00", "1A2", 2001, "2001", "Medic 1", new GlobalSettings());
                // WhenEnabled waits out any message box from the screen's start-up refresh before
                // clicking.
                Ui.Run(() => history.ShowDialog(), onWindow: w => { if (w == history) Ui.WhenEnabled(history, () =>
                {
                    Ui.Find<DateTimePicker>(history, "dtFrom").Value = new DateTime(2026, 3, 1, 8, 0, 0);
                    Ui.Find<DateTimePicker>(history, "dtTo").Value = new DateTime(2026, 3, 1, 20, 0, 0);
                    Ui.Find<Button>(history, "btnRefresh").PerformClick();
                    history.Close();
                }); });
                var asks = Recorded("%ARC_Calls_ReportView%");
                // The last logged query is the one from the Refresh click, after any query from
                // the start-up refresh.
                System.Data.DataRow asked = asks.Rows[asks.Rows.Count - 1];
                Assert.Contains("@unitId=2001", Convert.ToString(asked["Parameters"]));
                Assert.Contains("2026-03-01 08:00", Convert.ToString(asked["Parameters"]));
                Assert.Contains("2026-03-01 20:00", Convert.ToString(asked["Parameters"]));
                // One record is found: the 9:00 call.
                Assert.Equal("1 record(s) found.", Ui.Find<Label>(history, "lblProgress").Text);
                history.Dispose();
            });
        }

        [Fact]
        public void HistoryOfAChosenGenWatchDatabaseIsReadFromThatServer()
        {
            Ui.WithDatabase(() =>
            {
                string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gw-history-" + Guid.NewGuid().ToString("N"));
                var other = new SqlServerStandIn.SqlServer(folder);
                // A second server on another free port holds the history, while the main one keeps
                // the users and settings.
                other.Start(0);
                string[] kept = { GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName), GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance),
                    GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.LastLoginName) };
                try
                {
                    // Database.ServerName is switched only long enough to create the schema and
                    // one call on the second server, then put back.
                    string main = Database.ServerName;
                    Database.ServerName = "127.0.0.1," + other.Port;
                    Database.ExecuteNonQuery(System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GW.sql")));
                    Database.ExecuteNonQuery(@"INSERT INTO ARC_Calls_ReportView (WacnId, SystemId, ZoneId, SiteId, Unit, TargetUnit, TG_DisplayID, ActivityType, StartDT, EndDT)
                        VALUES ('BEE00', '1A2', 1, 3, 2001, 0, '100', 'Group Call', '2026-03-01 09:00:00.000', '2026-03-01 09:00:05.000')");
                    Database.ServerName = main;
                    // The history is pointed at the second server by name and instance through the
                    // machine settings.
                    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName, "127.0.0.1," + other.Port);
                    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance, "GW");
                    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.LastLoginName, "Admin"); // the history signs in to the chosen server as the last user
                    var history = new frmHistory("BEE00", "1A2", 2001, "2001", "Medic 1", new GlobalSettings());
                    List<string> texts = Ui.Run(() => history.ShowDialog(), onWindow: w => { if (w == history) Ui.WhenEnabled(history, () =>
                    {
                        Ui.Find<DateTimePicker>(history, "dtFrom").Value = new DateTime(2026, 3, 1, 8, 0, 0);
                        Ui.Find<DateTimePicker>(history, "dtTo").Value = new DateTime(2026, 3, 1, 20, 0, 0);
                        Ui.Find<Button>(history, "btnRefresh").PerformClick();
                        history.Close();
                    }); });
                    // No message box means the sign-in to the second server and the query both
                    // went through.
                    Assert.Empty(texts);
                    // The one call exists only on the second server, so the count proves it was
                    // read there.
                    Assert.Equal("1 record(s) found.", Ui.Find<Label>(history, "lblProgress").Text);
                    history.Dispose();
                }
                finally
                {
                    // The settings are restored even on failure, before the second server stops.
                    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName, kept[0]);
                    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETInstance, kept[1]);
                    GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.LastLoginName, kept[2]);
                    other.Stop();
                    try { System.IO.Directory.Delete(folder, true); } catch (System.IO.IOException) { }
                }
            });
        }

        [Fact]
        public void HistoryWithTheRangeReversedAsksBeforeSearchingAndCancelStopsIt()
        {
            Ui.WithDatabase(() =>
            {
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.GenGETServerName, string.Empty);
                var history = new frmHistory("BEE00", "1A2", 2001, "2001", "Medic 1", new GlobalSettings());
                // Here message boxes are answered Cancel, which stops the search.
                List<string> texts = Ui.Run(() => history.ShowDialog(), DialogResult.Cancel, w => { if (w == history) Ui.WhenEnabled(history, () =>
                {
                    // From is set a day after To.
                    Ui.Find<DateTimePicker>(history, "dtFrom").Value = new DateTime(2026, 3, 2, 8, 0, 0);
                    Ui.Find<DateTimePicker>(history, "dtTo").Value = new DateTime(2026, 3, 1, 8, 0, 0);
                    Ui.Find<Button>(history, "btnRefresh").PerformClick();
                    history.Close();
                }); });
                // The screen warns before searching.
                Assert.Contains(texts, t => t.StartsWith("The To date/time entered is earlier than the From date/time."));
                // No logged query carries the reversed From bound, so Cancel stopped the search
                // before the database was asked.
                Assert.DoesNotContain(Recorded("%ARC_Calls_ReportView%").Rows.Cast<System.Data.DataRow>(),
                    r => Convert.ToString(r["Parameters"]).Contains("2026-03-02 08:00"));
                history.Dispose();
            });
        }

        [Fact]
        public void AboutBoxNamesTheModuleAndSaysWhenItsManualIsMissing()
        {
            // This module name has no installed folder, so its manual cannot be found.
            var about = new frmAbout("GW_NoSuchModule", "Shows the example.");
            List<string> texts = Ui.Run(() => about.ShowDialog(), onWindow: w => { if (w == about) w.BeginInvoke(new MethodInvoker(() =>
            {
                var manual = Ui.Find<LinkLabel>(about, "lnkManual");
                // OnLinkClicked is protected; calling it by reflection raises LinkClicked as a
                // click on the first link would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(manual, new object[] { new LinkLabelLinkClickedEventArgs(manual.Links[0]) });
                about.Close();
            })); });
            // The title is the module name passed through the branding lookup.
            Assert.Equal(AppBranding.Instance.GetBrandedModuleName("GW_NoSuchModule"), Ui.Find<Label>(about, "lblTitle").Text);
            Assert.Equal("Shows the example.", Ui.Find<Label>(about, "lblDesc").Text);
            Assert.Contains("Missing Target Directory:", texts[0]);
            // The box text ends with the module name.
            Assert.EndsWith("GW_NoSuchModule", texts[0]);
            about.Dispose();
        }
    
        [Fact]
        public void SecurityFilterUserWithMoreGroupsThanLicensedCannotBeSaved()
        {
            Ui.WithDatabase(() =>
            {
                using (var infrastructure = new GenWatchHelper.AliasHelper.LicenseInfrastructure())
                {
                    // An empty license is loaded into the infrastructure.
                    infrastructure.LoadInfrastructure(new GenLicense.XmlLicense("<License />"));
                    var screen = new frmSecurity(frmSecurity.GroupSecurityConnectionType.TRBO, false, string.Empty, 2, "BEE00", "1A2", infrastructure, new GlobalSettings());
                    bool okWithThree = true;
                    List<string> texts = Ui.Run(() => screen.ShowDialog(), onWindow: w => { if (w == screen) w.BeginInvoke(new MethodInvoker(() =>
                    {
                        // Filter mode is already chosen when this screen opens.
                        Assert.True(Ui.Find<RadioButton>(screen, "rbFilter").Checked);
                        // OK without a filter user is refused with a message box.
                        Ui.Find<Button>(screen, "btnOK").PerformClick();
                        // Choosing Dispatcher brings in the three talkgroups of its agencies, and
                        // OK is then disabled.
                        Ui.Find<ComboBox>(screen, "cbFilterUser").SelectedItem = "Dispatcher";
                        okWithThree = Ui.Find<Button>(screen, "btnOK").Enabled;
                        // Cancel ends the dialog; the recorded OK state is checked after
                        // ShowDialog returns.
                        screen.DialogResult = DialogResult.Cancel;
                    })); });
                    Assert.Contains("You must select a Filter User", texts[0]);
                    Assert.Equal(3, screen.CurrentTalkgroupCount);
                    Assert.False(okWithThree);
                    screen.Dispose();
                }
            });
        }
    }
}
