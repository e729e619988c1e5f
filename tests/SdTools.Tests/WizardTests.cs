/*
 * Drives frmWizSplitter through its pages by clicking its buttons from inside the dialog's own
 * message loop. Run posts the click sequence to the wizard through BeginInvoke, answers every
 * other form OK and records its title and message in _seen. Convert writes the card file into the
 * test folder, runs the wizard to Finish and turns the resulting sites into short texts. The tests
 * check those site texts, the rows read back from the written .usd files, and a Next click refused
 * on a missing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SdTools.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own empty folder, used
        /// both for the input file and as the target path.
        /// </summary>
        private readonly string _dir = SdFiles.NewFolder();
        /// <summary>
        /// Each non-wizard dialog, in order, as "title: message"; the missing-file test expects
        /// exactly one entry.
        /// </summary>
        private readonly List<string> _seen = new List<string>();

        internal static Control Shown(Form pWiz, string pName)
        {
            // Several pages can hold controls of the same name, so only the visible one, on the
            // current page, is taken; First throws if none is visible.
            return pWiz.Controls.Find(pName, true).First(c => c.Visible);
        }

        /// <summary>
        /// Goes through the button's Click handlers, so the wizard's own page checks run as they
        /// would for a user.
        /// </summary>
        internal static void Click(Form pWiz, string pButton)
        {
            ((Button)Shown(pWiz, pButton)).PerformClick();
        }

        /// <summary>
        /// Shows the wizard as the main window does, clicks Next to the style page (refused there
        /// with no choice), picks pStyle, Next, fills the file page and runs pSteps. Every other
        /// dialog is answered OK.
        /// </summary>
        private DialogResult Run(frmWizSplitter pWiz, string pStyle, string pFile, Action pSteps)
        {
            // Kept so a failure on the UI thread can be asserted after ShowDialog returns, on the
            // test's own stack.
            Exception t_Error = null;
            Action t_Start = () =>
            {
                try
                {
                    // Next is refused on the style page while no style is chosen, so any clicks
                    // left after reaching it keep the wizard there.
                    for (int i = 0; i < 4; i++)
                    {
                        Click(pWiz, "btnNext");
                    }
                    ((RadioButton)Shown(pWiz, pStyle)).Checked = true;
                    Click(pWiz, "btnNext");
                    Shown(pWiz, "txtFileToProcess").Text = pFile;
                    Shown(pWiz, "txtTargetPath").Text = _dir;
                    // Still inside the try, so a failed assertion in the steps also ends the
                    // dialog.
                    pSteps();
                }
                catch (Exception e)
                {
                    t_Error = e;
                    // Setting DialogResult closes the modal form; without it ShowDialog would
                    // never return.
                    pWiz.DialogResult = DialogResult.Abort;
                }
            };
            using (new Dialogs(f =>
            {
                if (f == pWiz)
                {
                    // Posted so the clicks run once the modal loop is pumping; returning early
                    // keeps the wizard itself from being answered OK.
                    f.BeginInvoke(t_Start);
                    return;
                }
                _seen.Add(f.Text + ": " + Dialogs.Message(f));
                Dialogs.Ok(f);
            }))
            {
                DialogResult t_Result = pWiz.ShowDialog();
                Assert.Null(t_Error);
                return t_Result;
            }
        }

        /// <summary>
        /// Runs the wizard on pContent to Finish; each site as "ID PLC: its .usd files".
        /// </summary>
        private List<string> Convert(string pStyle, byte[] pContent, out List<clsSite> pSites, Action<Form> pSteps = null)
        {
            using (frmWizSplitter t_Wiz = new frmWizSplitter())
            {
                // The final Next must end the wizard with OK.
                Assert.Equal(DialogResult.OK, Run(t_Wiz, pStyle, SdFiles.Write(_dir, "SD.DAT", pContent), () =>
                {
                    // pSteps runs on the page reached after the file page.
                    Click(t_Wiz, "btnNext");
                    pSteps?.Invoke(t_Wiz);
                    Click(t_Wiz, "btnNext");
                }));
                pSites = t_Wiz.Result;
            }
            // For example "7 Press: Press_Speeds.usd"; backslashes become slashes so GetFileName
            // strips the folder on any platform.
            return pSites.Select(s => s.UniqueID + " " + s.PlcName + ": "
                + string.Join(", ", s.NameAndCRCs.Select(n => Path.GetFileName(n.FilePath.Replace('\\', '/'))))).ToList();
        }

        [Fact]
        public void LogWizardGivesOneSitePerPlcAndConvertsAnewAfterBack()
        {
            Table t_Speeds = SdFiles.MakeTable("Speeds", 7, 1111, 5, -3);
            t_Speeds.PlcName = "Press";
            Table t_Temps = SdFiles.MakeTable("Temps", 9, 2222, 40);
            t_Temps.PlcName = "Mixer";
            List<clsSite> t_Sites;
            // Back then Next converts the same file a second time.
            List<string> t_Files = Convert("rbLogFile", SdFiles.LogFile(t_Speeds, 101).Concat(SdFiles.LogFile(t_Temps, 101)).ToArray(),
                out t_Sites, w => { Click(w, "btnBack"); Click(w, "btnNext"); });

            Assert.Equal(new[] { "7 Press: Press_Speeds.usd", "9 Mixer: Mixer_Temps.usd" }, t_Files);
            // converted twice: the second run appends to the files of the first
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 5), SdFiles.RowAsRead(1, -3), SdFiles.RowAsRead(2, 5), SdFiles.RowAsRead(3, -3) },
                SdFiles.ReadRows(t_Sites[0].NameAndCRCs[0].FilePath));
        }

        [Fact]
        public void DataTablesWizardConvertsTheTable()
        {
            Table t_Recipes = SdFiles.MakeTable("Recipes", 12, 3333, 1, 2, 3);
            t_Recipes.PlcName = "Oven";
            List<clsSite> t_Sites;

            Assert.Equal(new[] { "12 Oven: Oven_Recipes.usd" }, Convert("rbDTFile", SdFiles.DTFile(t_Recipes), out t_Sites));
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 1), SdFiles.RowAsRead(1, 2), SdFiles.RowAsRead(2, 3) },
                SdFiles.ReadRows(t_Sites[0].NameAndCRCs[0].FilePath));
        }

        [Fact]
        public void AlarmsWizardConvertsTheAlarms()
        {
            List<clsSite> t_Sites;

            Assert.Equal(new[] { "5 Pump: Pump_Alarms Log.usd" }, Convert("rbAlarmsFile", SdFiles.AlarmsFile(5, "Pump", 31, 32), out t_Sites));
            List<string[]> t_Rows = SdFiles.ReadRows(t_Sites[0].NameAndCRCs[0].FilePath);
            // Only the first cell starting with "Alarm" is checked, the name text AlarmsFile
            // writes for each alarm ID.
            Assert.Equal(new[] { "Alarm31", "Alarm32" }, t_Rows.Select(r => r.First(c => c.StartsWith("Alarm"))));
        }

        [Fact]
        public void NextIsRefusedOnTheFilePageWithAMissingFile()
        {
            string t_Missing = Path.Combine(_dir, "NONE.DAT");
            using (frmWizSplitter t_Wiz = new frmWizSplitter())
            {
                // The Cancel click gives Cancel, since Next never left the file page.
                Assert.Equal(DialogResult.Cancel, Run(t_Wiz, "rbDTFile", t_Missing, () =>
                {
                    Click(t_Wiz, "btnNext");
                    // The refused Next leaves the typed path in place.
                    Assert.Equal(t_Missing, Shown(t_Wiz, "txtFileToProcess").Text);
                    Click(t_Wiz, "btnCancel");
                }));
            }
            Assert.Equal("Evteria Convert SD Data Tables file Wizard: The Data Tables file to convert does not exist: '" + t_Missing + "'.\n",
                Assert.Single(_seen));
        }
    }
}
