/*
 * Drives the login dialog of a host program against a prepared database to check the order of its
 * checks and the outcome of each. A missing host name is refused first, then an unlicensed host.
 * Users and passwords are only checked behind an accepted session. Every test goes through LogIn,
 * which fills in and submits the form from inside the dialog's own message loop and returns the
 * dialog along with the message boxes shown and the trace output written meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GenWatchHelper;
using Xunit;

namespace GenWatchHelper.Tests
{
    [Collection("Windows")] // one form test at a time: Mono's WinForms shares its open forms and modality across threads
    public class LoginTests
    {
        /// <summary>
        /// Opens the login of a host program pointed at the stand-in, types the user and password and
        /// presses Login (then Close if the login left the dialog open); returns the closed dialog,
        /// the message boxes it showed and what the host logged meanwhile (the trace). Closing a
        /// login that was not accepted restarts the host link, so the login state is read from the log.
        /// </summary>
        private static FormLogin LogIn(AppMain main, string host, string user, string password, out List<string> texts, out string log)
        {
            var login = new FormLogin(main);
            // The trace listener collects what the host logs during the login, since some refusals
            // show up only there and not in a message box.
            var trace = new System.IO.StringWriter();
            var listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                // The fill-in is queued with BeginInvoke, so it runs on the dialog's message loop
                // once the dialog is showing rather than inside the window callback.
                texts = Ui.Run(() => login.ShowDialog(), onWindow: w => { if (w == login) w.BeginInvoke(new MethodInvoker(() =>
                {
                    login.cmbHost.Text = host;
                    Ui.Find<TextBox>(login, "tbUserName").Text = user;
                    Ui.Find<TextBox>(login, "tbPassword").Text = password;
                    Ui.Find<Button>(login, "btnLogin").PerformClick();
                    // A refusal that leaves the dialog open would block ShowDialog. Setting Cancel
                    // closes it, so Cancel in a test means the login left the dialog open.
                    if (login.DialogResult == DialogResult.None) login.DialogResult = DialogResult.Cancel;
                })); });
            }
            finally
            {
                // The listener is removed in finally, so a failing login does not leave it
                // collecting trace output from later tests.
                Trace.Listeners.Remove(listener);
            }
            log = trace.ToString();
            // The tests still read DialogResult and UserRole after the dialog is disposed.
            login.Dispose();
            return login;
        }

        private static AppMain Host()
        {
            // No session state is set, so the host's licence check runs; the first test shows it
            // refusing localhost.
            return new AppMain { ModuleComputerName = "localhost", DatabaseComputerName = Database.ServerName, ModuleName = "GW_Example" };
        }

        /// <summary>
        /// A host that has accepted the session: the test begins behind the host's licence check.
        /// </summary>
        private static AppMain AcceptedSession()
        {
            AppMain main = Host();
            // Marking the session accepted skips the licence check, so the user and password
            // checks are reached.
            main.SessionState = AppMain.SessionStates.Accepted;
            return main;
        }

        [Fact]
        public void LoginEndsAtTheUnlicensedHostBeforeAnyPasswordIsChecked()
        {
            Ui.WithDatabase(() =>
            {
                List<string> texts;
                string log;
                // The licence refusal comes as a single message box, closes the dialog with No and
                // writes nothing to the trace.
                Assert.Equal(DialogResult.No, LogIn(Host(), "localhost", "Dispatcher", "wrong", out texts, out log).DialogResult);
                Assert.Equal("The host localhost is not licensed.", Assert.Single(texts));
                Assert.Equal(string.Empty, log);
            });
        }

        [Fact]
        public void AdministratorBehindAnAcceptedSessionIsLoggedInWithTheRoleOfTheDatabaseAndTheLoginClosesWithYes()
        {
            Ui.WithDatabase(() =>
            {
                // The role is read from this row, and with an empty UnixPass the password admin is
                // accepted.
                Database.ExecuteNonQuery("INSERT INTO [Modules.Security.Users] (UserName, Role, UnixPass, CreateDate) VALUES ('Admin', 'Administrator', '', '2020-01-01')");
                List<string> texts;
                string log;
                AppMain main = AcceptedSession();
                FormLogin login = LogIn(main, "localhost", "Admin", "admin", out texts, out log);
                Assert.Equal(AppMain.LoginStates.Accepted, main.LoginState);
                Assert.Equal("Administrator", login.UserRole);
                Assert.Equal(DialogResult.Yes, login.DialogResult);
                Assert.Empty(texts);
            });
        }

        [Fact]
        public void AUserWithoutACreationDateIsLoggedInAndHisPasswordStored()
        {
            Ui.WithDatabase(() =>
            {
                Database.ExecuteNonQuery("INSERT INTO [Modules.Security.Users] (UserName, Role, UnixPass, CreateDate) VALUES ('Admin', 'Administrator', '', NULL)");
                List<string> texts;
                string log;
                AppMain main = AcceptedSession();
                Assert.Equal(DialogResult.Yes, LogIn(main, "localhost", "Admin", "admin", out texts, out log).DialogResult);
                Assert.Equal(AppMain.LoginStates.Accepted, main.LoginState);
                Assert.Empty(texts);
                // After a login by a user with no creation date, a password value has been written
                // to UnixPass.
                Assert.NotEqual(string.Empty, Convert.ToString(Database.ExecuteScalar("SELECT UnixPass FROM [Modules.Security.Users] WHERE UserName = 'Admin'")));
            });
        }

        [Fact]
        public void LoginIsRefusedForAnUnknownUserAWrongPasswordAndAMissingHostName()
        {
            Ui.WithDatabase(() =>
            {
                List<string> texts;
                string log;
                // An unknown user closes the dialog with No and is reported only in the trace.
                Assert.Equal(DialogResult.No, LogIn(AcceptedSession(), "localhost", "Nobody", "pw", out texts, out log).DialogResult);
                Assert.Contains("Nobody: Login Failed: Username not recognized", log);
                Assert.Empty(texts);

                // A wrong password is shown in a message box and leaves the dialog open, hence
                // Cancel.
                Assert.Equal(DialogResult.Cancel, LogIn(AcceptedSession(), "localhost", "Dispatcher", "wrong", out texts, out log).DialogResult);
                Assert.StartsWith("Login failed:\n\nPlease double check your username and password", Assert.Single(texts));

                // No accepted session here, yet the empty host name is refused before the licence
                // check. Login never starts and nothing is logged.
                AppMain main = Host();
                Assert.Equal(DialogResult.Cancel, LogIn(main, string.Empty, "Dispatcher", "pw", out texts, out log).DialogResult);
                Assert.Equal("Please enter a valid host machine name.", Assert.Single(texts));
                Assert.Equal(AppMain.LoginStates.NotStarted, main.LoginState);
                Assert.Equal(string.Empty, log);
            });
        }
    }
}
