/*
 * The start of SylaRen: creates the settings store, the licence (read through 005's
 * GenesisLicenseContext), the model, the main window and its presenter, then shows the window.
 * The window is modal (ShowView is ShowDialog), so its loop is the application's loop.
 */
using System;
using System.Windows.Forms;
using GenesisLicensing;
using SylaRen.Models;
using SylaRen.Presenters;
using SylaRen.Views;

namespace SylaRen
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            CreatePresenter().Start();
        }

        internal static SylaRenPresenter CreatePresenter()
        {
            ISylaRenPropertiesProvider propertiesProvider = new SylaRenPropertiesProvider();
            var license = new FitLicense(propertiesProvider, new GenesisLicenseContext());
            var model = new SylaRenModel(propertiesProvider, license);
            return new SylaRenPresenter(new SylaRenView(), model);
        }
    }
}
