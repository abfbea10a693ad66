/*
 * Drives the site, subsite and unit ID selector dialogs end to end against a test database. Each
 * test seeds rows, either by SQL or as a DataTable handed to the form. It then stores the
 * selector's filter setting and builds the form for the user "Dispatcher". Next, ListAndPick opens
 * the form modally, reads what it lists, selects all and confirms. The listed aliases and the
 * objects in SelectedResources are checked against what is left once the user's site rows, the
 * filter text and the excluded list have each removed theirs.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using GenWatchHelper.Forms;
using Xunit;

namespace GenWatchHelper.Tests
{
    /// <summary>
    /// The site, subsite and unit ID selectors as the dispatcher (no view-all privilege) meets them:
    /// the rows of his sites and agencies, and the one he checks coming back on OK.
    /// </summary>
    [Collection("Windows")] // one form test at a time: Mono's WinForms shares its open forms and modality across threads
    public class SelectorTests
    {
        /// <summary>Shows the selector, reads its list, checks every row (at most its maximum) and presses OK.</summary>
        private static string[] ListAndPick(frmResourceSelectorBase selector, System.Func<string[]> listed)
        {
            // Filled inside the posted callback and read only after ShowDialog returns, so the
            // closure carries the rows out of the modal loop.
            string[] rows = null;
            // ShowDialog blocks until the form closes, so the reading and clicking are posted with
            // BeginInvoke onto the selector's own message loop; the w == selector check keeps the
            // callback from acting on any other window that appears.
            Ui.Run(() => selector.ShowDialog(), onWindow: w => { if (w == selector) w.BeginInvoke(new MethodInvoker(() =>
            {
                // Read before Select All is pressed, so the rows are what the selector listed by
                // itself.
                rows = listed();
                Ui.Find<Button>(selector, "btnSelectAll").PerformClick();
                Ui.Find<Button>(selector, "btnOK").PerformClick();
            })); });
            // If OK did not close the dialog, the test fails here before the selection is looked
            // at.
            Assert.Equal(DialogResult.OK, selector.DialogResult);
            return rows;
        }

        private static string[] Aliases(ListView list)
        {
            // Takes the last subitem of each row, so the alias is found whatever number of columns
            // comes before it.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToArray();
        }

        [Fact]
        public void SiteSelectorListsTheUsersSitesWhoseAliasContainsTheTypedText()
        {
            Ui.WithDatabase(() =>
            {
                // The user holds rows for sites Uniq 1 (Hilltop) and 3 (Harbor); the filter text
                // 'top' matches Hilltop and Treetop, so only Hilltop passes both.
                Database.ExecuteNonQuery(@"INSERT INTO RES_Zones (Uniq, SystemUniq, ID) VALUES (1, 1, 1);
                    INSERT INTO RES_Sites (Uniq, ZoneUniq, ID, Alias) VALUES (1, 1, 5, 'Hilltop'), (2, 1, 6, 'Treetop'), (3, 1, 7, 'Harbor');
                    INSERT INTO [Modules.Security.UserSites] (UserName, SiteUniq) VALUES ('Dispatcher', 1), ('Dispatcher', 3);");
                // Set before the form is constructed; the text after the separator, 'top', is the
                // filter the expected rows reflect.
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.SiteSelector, "[VALUE SEPERATOR]top");
                var selector = new frmSiteSelector(new GwSecurity("Dispatcher", "GW_Example", string.Empty), 1, 1, "BEE00", "1A2", 1, new ArrayList(), new GlobalSettings());
                Assert.Equal(new[] { "Hilltop" }, ListAndPick(selector, () => Aliases(Ui.Find<ListView>(selector, "lvList"))));
                // The selection comes back as a SiteObject carrying the site ID 5, not its Uniq 1.
                Assert.Equal(5, ((SiteObject)Assert.Single(selector.SelectedResources)).Id);
                // A form shown with ShowDialog is only hidden when it closes, so it is disposed
                // explicitly.
                selector.Dispose();
            });
        }

        [Fact]
        public void SiteSelectorGivenTheSitesAsATableWithZoneZeroListsThoseOfAnyZoneWhoseAliasMatchesLessTheExcluded()
        {
            Ui.WithDatabase(() =>
            {
                // The sites reach the form as this table instead of being inserted, and no
                // UserSites rows are written in this test.
                var sites = new System.Data.DataTable();
                sites.Columns.Add("WacnId", typeof(string));
                sites.Columns.Add("SystemId", typeof(string));
                sites.Columns.Add("ZoneId", typeof(int));
                sites.Columns.Add("Uniq", typeof(int));
                sites.Columns.Add("ID", typeof(int));
                sites.Columns.Add("Alias", typeof(string));
                sites.Rows.Add("BEE00", "1A2", 1, 1, 5, "Hilltop");
                sites.Rows.Add("BEE00", "1A2", 2, 2, 6, "Treetop");
                // Rooftop matches 'top' like Hilltop and Treetop, but it equals the excluded
                // SiteObject below in zone 2 and ID 7, so it drops out; Harbor fails the filter.
                sites.Rows.Add("BEE00", "1A2", 2, 3, 7, "Rooftop");
                sites.Rows.Add("BEE00", "1A2", 2, 4, 8, "Harbor");
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.SiteSelector, "[VALUE SEPERATOR]top");
                var excluded = new ArrayList { new SiteObject { WacnId = "BEE00", SystemId = "1A2", ZoneId = 2, Id = 7 } };
                // The zone argument is 0, and Hilltop (zone 1) and Treetop (zone 2) are both
                // expected, so sites of more than one zone are listed.
                var selector = new frmSiteSelector(new GwSecurity("Dispatcher", "GW_Example", string.Empty), 5, "BEE00", "1A2", 0, excluded, sites, new GlobalSettings());
                Assert.Equal(new[] { "Hilltop", "Treetop" }, ListAndPick(selector, () => Aliases(Ui.Find<ListView>(selector, "lvList"))));
                selector.Dispose();
            });
        }

        [Fact]
        public void SubsiteSelectorListsTheSubsitesOfTheUsersSite()
        {
            Ui.WithDatabase(() =>
            {
                // Both subsites share zone 1 and site ID 5 and differ only in SiteUniq, so the
                // single UserSites row for SiteUniq 1 is what leaves 'Not his' out.
                Database.ExecuteNonQuery(@"INSERT INTO RES_Subsites_Full (Uniq, SiteUniq, WacnId, SystemId, ZoneId, SiteId, ID, Alias) VALUES (1, 1, 'BEE00', '1A2', 1, 5, 1, 'Hilltop north'), (2, 2, 'BEE00', '1A2', 1, 5, 2, 'Not his');
                    INSERT INTO [Modules.Security.UserSites] (UserName, SiteUniq) VALUES ('Dispatcher', 1);");
                // An empty setting applies no alias filter, so the user's site rows alone decide
                // what is listed.
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.SubsiteSelector, string.Empty);
                var selector = new frmSubsiteSelector(new GwSecurity("Dispatcher", "GW_Example", string.Empty), 1, 1, "BEE00", "1A2", 1, 5, new ArrayList(), new GlobalSettings());
                Assert.Equal(new[] { "Hilltop north" }, ListAndPick(selector, () => Aliases(Ui.Find<ListView>(selector, "lvList"))));
                // The SubsiteObject carries the subsite ID 1 of the inserted row.
                Assert.Equal(1, ((SubsiteObject)Assert.Single(selector.SelectedResources)).Id);
                selector.Dispose();
            });
        }

        [Fact]
        public void SubsiteSelectorGivenTheSubsitesAsATableWithZoneAndSiteZeroListsThoseOfAnySiteWhoseAliasMatchesLessTheExcluded()
        {
            Ui.WithDatabase(() =>
            {
                var subsites = new System.Data.DataTable();
                subsites.Columns.Add("WacnId", typeof(string));
                subsites.Columns.Add("SystemId", typeof(string));
                subsites.Columns.Add("ZoneId", typeof(int));
                subsites.Columns.Add("SiteId", typeof(int));
                subsites.Columns.Add("Uniq", typeof(int));
                subsites.Columns.Add("ID", typeof(int));
                subsites.Columns.Add("Alias", typeof(string));
                subsites.Rows.Add("BEE00", "1A2", 1, 5, 1, 1, "Hilltop north");
                subsites.Rows.Add("BEE00", "1A2", 2, 6, 2, 1, "Harbor north");
                subsites.Rows.Add("BEE00", "1A2", 2, 6, 3, 2, "Harbor south");
                // Cedar north has the same ID 1 as Harbor north but site 7, which matches the
                // excluded SubsiteObject; Harbor north at site 6 stays, so exclusion compares the
                // site as well as the ID. Harbor south fails 'north'.
                subsites.Rows.Add("BEE00", "1A2", 2, 7, 4, 1, "Cedar north");
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.SubsiteSelector, "[VALUE SEPERATOR]north");
                var excluded = new ArrayList { new SubsiteObject { WacnId = "BEE00", SystemId = "1A2", ZoneId = 2, SiteId = 7, Id = 1 } };
                var selector = new frmSubsiteSelector(new GwSecurity("Dispatcher", "GW_Example", string.Empty), 5, "BEE00", "1A2", 0, 0, excluded, subsites, new GlobalSettings());
                // Harbor north is expected before Hilltop north although the table has Hilltop
                // first, so the listed order is not the table's row order.
                Assert.Equal(new[] { "Harbor north", "Hilltop north" }, ListAndPick(selector, () => Aliases(Ui.Find<ListView>(selector, "lvList"))));
                selector.Dispose();
            });
        }

        [Fact]
        public void UnitIdSelectorReturnsTheCheckedUnitOfTheUsersAgency()
        {
            Ui.WithDatabase(() =>
            {
                // The two units differ in AgencyUniq (3 and 1), location and agency; only Medic 1,
                // with AgencyUniq 3, is expected in the grid.
                Database.ExecuteNonQuery(@"INSERT INTO RES_IDs_Full (Uniq, WacnId, SystemId, ID, DisplayID, Alias, CADIAlias, Address, SerialNumber, AgencyUniq, Location, Agency, ModulationType, Band, SecurityType)
                    VALUES (1, 'BEE00', '1A2', 2001, '2001', 'Medic 1', '', '', '', 3, 'South County', 'EMS', 0, 0, 0), (2, 'BEE00', '1A2', 3001, '3001', 'Engine 1', '', '', '', 1, 'North County', 'Fire', 0, 0, 0)");
                GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.IDSelector, string.Empty);
                var selector = new frmUnitIDSelector(new GwSecurity("Dispatcher", "GW_Example", string.Empty), 1, 1, "BEE00", "1A2", new ArrayList(), new GlobalSettings());
                // Looked up before the dialog opens and read inside the posted callback once the
                // dialog is showing.
                var grid = Ui.Find<DataGridView>(selector, "grid");
                Assert.Equal(new[] { "Medic 1" }, ListAndPick(selector, () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Alias"].Value).ToArray()));
                var chosen = (UnitIdObject)Assert.Single(selector.SelectedResources);
                Assert.Equal("1A2", chosen.SystemId);
                // The chosen unit carries the numeric ID 2001, not the DisplayID text, along with
                // the system ID of its row.
                Assert.Equal(2001, chosen.Id);
                selector.Dispose();
            });
        }
    }
}
