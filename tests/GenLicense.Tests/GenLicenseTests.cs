/*
 * Drives the licence window, its dialogs and the licence object against a licence file that was
 * never activated and holds a fixed licence XML. The constructor writes that file into a fresh
 * temp folder under a unique product name, and Dispose removes both that folder and the
 * per-product licence folder, so no state passes between tests. Window tests show frmLicenseMain
 * non-modally and click its buttons; when a button opens a modal dialog, WhileModal watches from a
 * timer on the message loop and answers each new dialog. The last two tests call SSCPLicense
 * directly to check module answers and the handling of the update file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GenLicense;
using Xunit;

namespace GenLicense.Tests
{
	public class GenLicenseTests : IDisposable
	{
		/// <summary>
		/// Three modules cover the cases the XmlLicense test checks: an evaluation module with 450
		/// of 600 run-time units used, a locked module with a Connections restriction, and an
		/// expired module that has used all 600.
		/// </summary>
		const string LicenseXml =
			"<License><Branding>Genesis</Branding><SystemType>Dimetra</SystemType>" +
			"<SYSTEMINFO><Machine>m1</Machine></SYSTEMINFO>" +
			"<Modules>" +
			"<Module><FileName>GW_Reports.dll</FileName><LicenseStatus>Evaluation</LicenseStatus><RunTimeAllowed>600</RunTimeAllowed><RunTimeUsed>450</RunTimeUsed>" +
			"<Restrictions><Connections>4</Connections></Restrictions></Module>" +
			"<Module><FileName>GW_Locked.dll</FileName><LicenseStatus>Locked</LicenseStatus><Restrictions><Connections>2</Connections></Restrictions></Module>" +
			"<Module><FileName>GW_Old.dll</FileName><LicenseStatus>Expired</LicenseStatus><RunTimeAllowed>600</RunTimeAllowed><RunTimeUsed>600</RunTimeUsed></Module>" +
			"</Modules><AddIns><AddIn><Name>Maps</Name></AddIn></AddIns></License>";

		/// <summary>
		/// A GUID in both the folder and the product name keeps each test instance from touching
		/// another's files.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "genlicense-" + Guid.NewGuid().ToString("N"));
		readonly string product = "GenLicenseTest" + Guid.NewGuid().ToString("N");
		readonly string licenseFile;

		public GenLicenseTests()
		{
			Directory.CreateDirectory(dir);
			licenseFile = Path.Combine(dir, "test.gen");
			// an engine licence file never activated, holding the licence XML in user-defined string 0
			File.WriteAllText(licenseFile, "<SSCProtLicense/>");
			// This licence object is created just to store the XML in the file; the window and
			// later objects read it back from the same path.
			new SSCPLicense(licenseFile, "", "", product, 0, true).SSCP.SetUDString((int)SSCPLicense.UDStrings.XML, LicenseXml);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
			// The licence object also keeps data in a folder derived from the product name,
			// outside dir, so that folder is removed separately.
			string licensePath = SSCPLicense.GetLicensePath(product);
			if (Directory.Exists(licensePath))
			{
				Directory.Delete(licensePath, true);
				// The licence path ends in a separator, since the update test appends a file name
				// to it directly. The first GetDirectoryName therefore only strips that separator,
				// and the second gives the folder holding the per-product folder, which is deleted
				// once it is empty.
				string genesis = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(licensePath)));
				if (Directory.GetFileSystemEntries(genesis).Length == 0)
					Directory.Delete(genesis);
			}
		}

		/// <summary>Runs start (which shows a modal dialog) and hands each modal form that opens to onDialog.</summary>
		static void WhileModal(Action start, Action<Form> onDialog)
		{
			// seen makes each dialog reach onDialog once, however many ticks it stays open.
			List<Form> seen = new List<Form>();
			DateTime deadline = DateTime.Now.AddSeconds(20);
			// A WinForms Timer ticks on the UI thread's message loop, which the modal ShowDialog
			// inside start keeps pumping. The handler can therefore reach the dialog while start
			// is blocked.
			using (Timer t = new Timer())
			{
				t.Interval = 50;
				t.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					{
						if (f.Modal && !seen.Contains(f))
						{
							seen.Add(f);
							onDialog(f);
						}
						else if (f.Modal && DateTime.Now > deadline)
							f.Close();
					}
				};
				t.Start();
				start();
				t.Stop();
			}
		}

		static string MessageBoxText(Form f)
		{
			// The method reads the message body from a private msgbox_text field when the form's
			// type has one. Otherwise it falls back to the form's Text, which is the caption.
			FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return text == null ? f.Text : (string)text.GetValue(f);
		}

		frmLicenseMain ShowWindow()
		{
			// Show rather than ShowDialog keeps control with the test, so it can click buttons and
			// read controls straight away.
			frmLicenseMain window = new frmLicenseMain(licenseFile, "", "", product, 0);
			window.Show();
			return window;
		}

		[Fact]
		public void Window_ShowsTheRefusedStateAndTheUpdatedLicenceTree()
		{
			using (frmLicenseMain window = ShowWindow())
			{
				// A never-activated licence opens in the refused state, with Continue disabled and
				// no back link.
				Assert.Equal("Evaluation Locked", window.lblStatus.Text);
				Assert.False(window.btnContinue.Enabled);
				Assert.False(window.lblBack.Visible);

				SSCPLicense before = window.genLicense;
				window.btnUpdateLicense.PerformClick();

				// Updating replaces the licence object instead of refreshing it, and the tree is
				// rebuilt from the new object. Its SystemType no longer matches the value the
				// constructor wrote, and SYSTEMINFO does not appear as a top-level node.
				Assert.NotSame(before, window.genLicense);
				Assert.Equal(LicenseStatuses.Locked, window.genLicense.LicenseStatus);
				TreeNode root = window.trvLicenseInfo.Nodes[0];
				string[] top = root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
				Assert.Equal("License", root.Text);
				Assert.Contains("SystemType:  SmartZone", top);
				Assert.DoesNotContain(top, t => t.StartsWith("SYSTEMINFO"));
			}
		}

		[Fact]
		public void Deactivate_ShowsTheEnginesAnswerAndStoresNoCode()
		{
			using (frmLicenseMain window = ShowWindow())
			{
				string message = null;
				// The first modal is the deactivation dialog, whose own button is clicked. The
				// engine's refusal then appears as a message box, whose text is kept before the
				// box is closed.
				WhileModal(window.btnDeactivate.PerformClick, f =>
				{
					frmDeactivateLicense deactivate = f as frmDeactivateLicense;
					if (deactivate != null)
						deactivate.btnDeactivate.PerformClick();
					else
					{
						message = MessageBoxText(f);
						f.Close();
					}
				});

				Assert.Equal("You cannot deactivate this license since it has never been activated.", message);
				// The window flags a change even though the engine refused, yet no confirmation
				// code is stored; null and an empty string count alike.
				Assert.True(window.LicenseChanged);
				Assert.Equal("", window.genLicense.GetDeactivationConfirmCode() ?? "");
				Assert.Equal("Evaluation Locked", window.lblStatus.Text);
			}
		}

		[Fact]
		public void Activate_ShowsTheRequestCodeAndTheEngineRefuses()
		{
			using (frmLicenseMain window = ShowWindow())
			{
				string requestCode = null;
				// The cast expects the activation dialog to be the only modal. Setting
				// DialogResult to OK closes it as if the user confirmed.
				WhileModal(window.btnActivate.PerformClick, f =>
				{
					frmActivateProducts activate = (frmActivateProducts)f;
					requestCode = activate.txtRequest.Text;
					activate.DialogResult = DialogResult.OK;
				});

				// not authorized: the request is for ActivateProducts (2)
				Assert.StartsWith("2-", requestCode);
				Assert.True(window.LicenseChanged);
				Assert.Equal("Evaluation Locked", window.lblStatus.Text);
			}
		}

		[Fact]
		public void ExitReturnsNoAndContinueStaysOff()
		{
			using (frmLicenseMain window = new frmLicenseMain(licenseFile, "", "", product, 0))
			{
				bool continueEnabled = true;
				DialogResult result = DialogResult.None;
				// Here the window itself is the modal form the timer finds, so the handler reads
				// Continue while the dialog is up and then leaves through Exit.
				WhileModal(() => result = window.ShowDialog(), f =>
				{
					continueEnabled = window.btnContinue.Enabled;
					window.btnExit.PerformClick();
				});

				Assert.Equal(DialogResult.No, result);
				Assert.False(continueEnabled);
			}
		}

		[Fact]
		public void XmlLicense_AnswersForLockedExpiredAndEvaluationModules()
		{
			// Validation fills xmlLicense from the XML the constructor stored in the licence file.
			SSCPLicense license = new SSCPLicense(licenseFile, "", "", product, 0, true);
			license.ValidateLicense(false);
			XmlLicense xml = license.xmlLicense;

			// Module names match regardless of case. Only the evaluation module counts as
			// licensed; the locked, expired and absent ones do not.
			Assert.True(xml.GetLicensedForModule("gw_reports.dll"));
			Assert.False(xml.GetLicensedForModule("GW_Locked.dll"));
			Assert.False(xml.GetLicensedForModule("GW_Old.dll"));
			Assert.False(xml.GetLicensedForModule("GW_Absent.dll"));
			// Restrictions are read even for a module that is not licensed, and a module with no
			// Restrictions element gives an empty string rather than null.
			Assert.Equal("2", license.GetModuleRestriction("GW_Locked.dll", "Connections"));
			Assert.Equal("", license.GetModuleRestriction("GW_Old.dll", "Connections"));
			// The module list keeps the XML's order and includes unlicensed modules.
			Assert.Equal(new[] { "GW_Reports.dll", "GW_Locked.dll", "GW_Old.dll" }, xml.GetLicensedModules().Cast<string>());
			Assert.Equal(new[] { "Maps" }, xml.GetLicensedAddIns().Cast<string>());
			Assert.Equal(ModuleLicenseStatuses.Expired, xml.GetModuleLicenseStatus("GW_Old.dll"));

			// Only the evaluation and expired modules yield entries. The first reports the
			// remaining 600 − 450 = 150 units under its name without the extension; the expired
			// one reports the full 600 allowed and keeps the .dll name.
			string[] expiry = xml.GetEvaluationInformation().Select(i => i.GetEstimatedExpirationString()).ToArray();
			Assert.Equal(2, expiry.Length);
			Assert.Equal("GW_Reports: Approximate Evaluation expiration is " + Genesis.Localization.GetDaysHoursMinutesString(150) + ".", expiry[0]);
			Assert.Equal("GW_Old.dll has expired:  RuntimeAllowed was about " + Genesis.Localization.GetDaysHoursMinutesString(600) + ".", expiry[1]);
		}

		[Fact]
		public void UpdateFile_StopsAtItsChecks()
		{
			string licensePath = SSCPLicense.GetLicensePath(product);
			Directory.CreateDirectory(licensePath);
			// The update file sits directly in the per-product licence folder.
			string update = licensePath + "licenseupdate.lic";

			// a checksum byte that does not match
			File.WriteAllBytes(update, new byte[] { 1, 2, 3, 4 });
			// With true, validation picks up the update file. A bad checksum renames it to a
			// .corrupt file, records the reason as the last result and leaves the licence Locked.
			SSCPLicense license = new SSCPLicense(licenseFile, "", "", product, 0, true);
			license.ValidateLicense(true);
			Assert.False(File.Exists(update));
			Assert.Single(Directory.GetFiles(licensePath, "licenseupdate*.corrupt"));
			LicenseValidationResult result = license.ValidationResults.Last();
			Assert.Equal("License update file was corrupt or altered.", result.Description);
			Assert.Equal(LicenseStatuses.Locked, license.LicenseStatus);

			// a matching checksum over a body that holds no update: it is not applied
			byte[] body = { 10, 20, 30, 40 };
			// The checksum byte is chosen so that all five bytes sum to zero modulo 256: 10 + 20 +
			// 30 + 40 = 100, and 0 − 100 wraps to 156.
			byte checksum = 0;
			foreach (byte b in body)
				checksum -= b;
			File.WriteAllBytes(update, body.Concat(new[] { checksum }).ToArray());
			license = new SSCPLicense(licenseFile, "", "", product, 0, true);
			license.ValidateLicense(true);
			// Passing the checksum is not enough, because the body must also load as a licence.
			// When it cannot, the stored XML stays in force, as the Branding value shows.
			Assert.StartsWith("Error loading updated license", license.ValidationResults.Last().Description);
			Assert.Equal("Genesis", license.xmlLicense.GetLicenseProperty("Branding"));
			Assert.Equal(LicenseStatuses.Locked, license.LicenseStatus);
		}
	}
}
