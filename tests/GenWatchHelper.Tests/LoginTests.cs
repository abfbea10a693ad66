using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GenWatchHelper;
using Xunit;

namespace GenWatchHelper.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Opens the login of a host program pointed at the stand-in, types the user and password and
        /// presses Login; returns the dialog's result and the message boxes it showed.
        /// </summary>
        private static DialogResult LogIn(AppMain main, string host, string user, string password, out List<string> texts)
        {
            var login = new FormLogin(main);
            texts = Ui.Run(() => login.ShowDialog(), onWindow: w => { if (w == login) w.BeginInvoke(new MethodInvoker(() =>
            {
                login.cmbHost.Text = host;
                Ui.Find<TextBox>(login, "tbUserName").Text = user;
                Ui.Find<TextBox>(login, "tbPassword").Text = password;
                Ui.Find<Button>(login, "btnLogin").PerformClick();
                if (login.Visible) login.DialogResult = DialogResult.Cancel;
            })); });
            DialogResult result = login.DialogResult;
            login.Dispose();
            return result;
        }

        private static AppMain Host()
        {
            return new AppMain { ModuleComputerName = "localhost", DatabaseComputerName = Database.ServerName, ModuleName = "GW_Example" };
        }

        [Fact]
        public void LoginOfAKnownUserEndsBecauseTheHostIsNotLicensed()
        {
            Ui.WithDatabase(() =>
            {
                AppMain main = Host();
                List<string> texts;
                DialogResult result = LogIn(main, "localhost", "Dispatcher", "pw", out texts);

                Assert.Equal(DialogResult.No, result);
                Assert.Equal(AppMain.SessionStates.HostNotLicensed, main.SessionState);
                Assert.Equal(AppMain.LoginStates.Accepted, main.LoginState);
                Assert.Empty(texts);
                Assert.Equal("Dispatcher", GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.LastLoginName));
            });
        }

        [Fact]
        public void LoginIsRefusedForAnUnknownUserAndForAMissingHostName()
        {
            Ui.WithDatabase(() =>
            {
                AppMain main = Host();
                List<string> texts;
                Assert.Equal(DialogResult.No, LogIn(main, "localhost", "Nobody", "pw", out texts));
                Assert.Equal(AppMain.LoginStates.Rejected, main.LoginState);

                main = Host();
                LogIn(main, string.Empty, "Dispatcher", "pw", out texts);
                Assert.Equal("Please enter a valid host machine name.", Assert.Single(texts));
                Assert.Equal(AppMain.LoginStates.NotStarted, main.LoginState);
            });
        }
    }
}
