/*
 * The presenter comes from Program.CreatePresenter, and its view is read from the private _view
 * field by reflection. Menu items are also private fields, found by name and clicked. Each test
 * hooks the view's Shown event, so its actions run only once the window's loop inside Start is
 * running, and Start returns only when the window closes. The xUnit collection attribute makes
 * these tests run one at a time with other tests in the same collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SylaRen.Presenters;
using SylaRen.Properties;
using SylaRen.Views;
using Xunit;

namespace SylaRen.Tests
{
    /// <summary>
    /// The File menu as a user drives it: the real classes joined as Main joins them, the window in
    /// its own dialog loop, the open-file dialog and the message box answered through their controls.
    /// The layout that closing saves is reset afterwards.
    /// </summary>
    [Collection("settings store")]
    public class FileMenuTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own presenter
        /// and view.
        /// </summary>
        private readonly SylaRenPresenter _presenter = Program.CreatePresenter();
        private readonly SylaRenView _view;

        public FileMenuTests()
        {
            _view = (SylaRenView)_presenter.GetType().GetField("_view", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_presenter);
        }

        /// <summary>
        /// The name must match the view's private field. If it does not, GetField returns null and
        /// the cast and click fail with an exception.
        /// </summary>
        private void Click(string item)
        {
            ((ToolStripMenuItem)typeof(SylaRenView).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_view)).PerformClick();
        }

        [Fact]
        public void ExitEndsTheWindowsLoop()
        {
            _view.Shown += (s, e) => Click("exitToolStripMenuItem");
            _presenter.Start();   // returns once the window has closed
            Assert.False(_view.Visible);
        }

        [Fact]
        public void SelectLicenseCopiesTheFileWhereTheLicenceIsReadAndRefusesANonLicence()
        {
            // A temp file whose name ends in .FitLicense.lic but whose content is not a licence.
            string chosen = Path.Combine(Path.GetTempPath(), "sylaren-" + Guid.NewGuid().ToString("N") + ".FitLicense.lic");
            File.WriteAllText(chosen, "not a licence");
            string read = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Genesis", "GenWatch3", "SylaRen.FitLicense.lic");
            // Keeps any licence already stored at the read location so the finally block can put
            // it back.
            string kept = File.Exists(read) ? File.ReadAllText(read) : null;
            string readWhileRefused = null;
            // A Windows Forms timer ticks on the UI thread every 300 ms, including inside the file
            // dialog's and message box's own loops. That lets it answer them.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The most recently opened form is taken to be the one in front.
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top.Text == "Open")   // the file name box has the focus
                {
                    top.Controls.Cast<Control>().Single(c => c.Focused).Text = chosen;
                    top.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }
                else if (top.Text == "New License Required" && readWhileRefused == null)
                {
                    // Records the file as it stands while the refusal is shown, which proves the
                    // copy was made before the licence was checked.
                    readWhileRefused = File.Exists(read) ? File.ReadAllText(read) : "";
                    top.Close();
                }
                else if (top == _view && readWhileRefused != null)
                {
                    timer.Stop();
                    Click("exitToolStripMenuItem");
                }
            };
            _view.Shown += (s, e) => { timer.Start(); Click("selectLicenseToolStripMenuItem"); };
            try
            {
                _presenter.Start();
                Assert.Equal("not a licence", readWhileRefused);
                // After the refusal the copied file must no longer exist.
                Assert.False(File.Exists(read));
            }
            finally
            {
                if (kept != null) File.WriteAllText(read, kept);
                File.Delete(chosen);
            }
        }

        public void Dispose()
        {
            _view.Dispose();
            // Resets the application settings, which closing the window saved.
            Settings.Default.Reset();
        }
    }
}
