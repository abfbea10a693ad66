/*
 * Writes settings through SylaRenPropertiesProvider, checks that the application settings hold
 * something other than the plain text, and reads the values back after a reload. A second test
 * saves TRBO settings through their model and reads them with a new model. Both use the real user
 * settings store, which Dispose resets after each test.
 */
using System;
using System.Xml.Linq;
using SylaRen.Forms;
using SylaRen.Properties;
using Xunit;

namespace SylaRen.Tests
{
    /// <summary>
    /// Both tests use the user settings store; it is reset afterwards. The windows, which read the
    /// configuration too, run in the same (non-parallel) collection.
    /// </summary>
    [Collection("settings store")]
    public class SettingsTests : IDisposable
    {
        [Fact]
        public void SettingsAreStoredScrambledAndReadBack()
        {
            var provider = new SylaRenPropertiesProvider();
            // Nothing is stored yet, so the given default is returned.
            Assert.Equal("fallback", provider.GetSetting(SylaRenSetting.Throttle, "fallback"));

            provider.SetSetting(SylaRenSetting.Throttle, "True");
            provider.SetSetting(SylaRenSetting.LicenceDate, "2026-12-18");

            Assert.NotEqual("True", Settings.Default.Throttle);
            // The licence date is kept in the Param1 setting rather than under its own name.
            Assert.NotEqual("2026-12-18", Settings.Default.Param1);
            // Reload drops the in-memory values and rereads the stored ones, so the reads that
            // follow go through the store.
            Settings.Default.Reload();
            Assert.Equal("True", provider.GetSetting(SylaRenSetting.Throttle));
            Assert.Equal("2026-12-18", provider.GetSetting(SylaRenSetting.LicenceDate));
        }

        [Fact]
        public void SavedTrboSettingsKeepTheRadioIdTheConnectionReads()
        {
            var model = new TRBOSettingsModel(new TRBOPropertySettingsProvider());
            model.Source = GW_Trbo.TrboConnection.Sources.IPSC;
            model.IPAddress = "127.0.0.1";
            model.SaveSettings();

            // A new model over a new provider reads what SaveSettings stored.
            XElement saved = new TRBOSettingsModel(new TRBOPropertySettingsProvider()).Settings;
            // IPSC is saved as its number, 1.
            Assert.Equal("1", saved.Element("Source").Value);
            Assert.Equal("127.0.0.1", saved.Element("IPAddress").Value);
            // RadioId was never set on the model, yet the saved element carries 1.
            Assert.Equal("1", saved.Element("RadioId").Value);
        }

        public void Dispose()
        {
            Settings.Default.Reset();
        }
    }
}
