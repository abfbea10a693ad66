/*
 * Builds the window, model and presenter through Program.CreatePresenter and reads their private
 * fields by reflection. It checks how the three are joined and that, with no licence granted, the
 * start-connection button stays disabled. The view is a real form, so it is disposed in the
 * finally block.
 */
using System.Reflection;
using System.Windows.Forms;
using SylaRen.Models;
using SylaRen.Presenters;
using SylaRen.Views;
using Xunit;

namespace SylaRen.Tests
{
    /// <summary>
    /// The program's start, without its dialog loop: the real classes joined as Main joins them.
    /// </summary>
    [Collection("settings store")]
    public class StartTests
    {
        private static object Field(object owner, string name)
        {
            // Looks up a non-public instance field on the owner's runtime type; for an unknown
            // name GetField returns null and the GetValue call throws.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void StartJoinsTheRealClassesAndKeepsTheP25GateShutWithoutALicence()
        {
            SylaRenPresenter presenter = Program.CreatePresenter();
            var view = (SylaRenView)Field(presenter, "_view");
            var model = (SylaRenModel)Field(presenter, "_model");
            try
            {
                Assert.Same(presenter, view.Presenter);
                // The real licence class is in use here, not the RefusedLicense the other tests
                // pass in.
                Assert.IsType<FitLicense>(model.License);
                Assert.False(model.IsLicensed);
                Assert.False(view.IsLicensed);
                Assert.False(((ToolStripItem)Field(view, "btnStartConnection")).Enabled);
            }
            finally
            {
                view.Dispose();
            }
        }
    }
}
