/*
 * Exercises the main window by calling its private menu, button and key handlers through
 * reflection, as its controls would. Each test gets a freshly shown window whose page size is
 * first set to 25. Open writes a 60-row converted file and loads it through File > Open, answering
 * the file dialog. Click wraps a handler call in a Dialogs helper, so modal boxes are answered and
 * their texts returned. The assertions read the tree, the grid, the paging navigator, the status
 * bar and the saved settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrivaRio.Properties;
using Xunit;

namespace SdTools.Tests
{
    /// <summary>
    /// The main window's jobs, through the handlers its menus and buttons call.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own new folder for the files it writes.
        /// </summary>
        private readonly string _dir = SdFiles.NewFolder();
        private readonly frmSdToolMain _main;

        public MainWindowTests()
        {
            Dialogs.WinForms();
            // The page size lives in the shared settings, and a test can change and persist it. It
            // is reset before the window is built so every test starts at 25 rows a page.
            Settings.Default.NumberOfRowsInPage = 25;
            _main = new frmSdToolMain();
            // The window is shown before any handler runs, giving handlers a live window to work
            // on.
            _main.Show();
        }

        public void Dispose()
        {
            _main.Dispose();
        }

        private object Call(string pHandler, params object[] pArgs)
        {
            return Dialogs.Call(_main, pHandler, pArgs);
        }

        /// <summary>
        /// Runs a handler, answering its dialogs; returns what they showed.
        /// </summary>
        private List<string> Click(string pHandler, Action<Form> pAnswer = null)
        {
            // Without an answer, every dialog is closed with OK.
            using (Dialogs t_Dialogs = new Dialogs(pAnswer ?? Dialogs.Ok))
            {
                // Handlers are called with a null sender and empty event args. Dialogs.Seen is
                // returned after the call finishes, when every dialog it opened has been answered.
                Call(pHandler, null, EventArgs.Empty);
                return t_Dialogs.Seen;
            }
        }

        private T Get<T>(string pField)
        {
            return Dialogs.Field<T>(_main, pField);
        }

        /// <summary>
        /// The Row # of the rows the grid shows.
        /// </summary>
        private string[] Shown()
        {
            // Cell 0 holds the Row # column, so this lists the row numbers on the current page.
            return _main.grdTable.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        private static string[] Ids(int pFrom, int pCount)
        {
            // For example, Ids(25, 3) gives "25", "26", "27".
            return Enumerable.Range(pFrom, pCount).Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// File > Open on a converted file of 60 rows.
        /// </summary>
        private string Open()
        {
            string t_Usd = Path.Combine(_dir, "Press_Speeds.usd");
            clsSdObjUtil t_Util = new clsSdObjUtil();
            // The table's values run 0 to 59, giving 60 rows. Its number 7 shows up later as the
            // "[7]" in the tree node.
            t_Util.CreateSdObject(t_Usd, SdFiles.MakeTable("Speeds", 7, 1111, Enumerable.Range(0, 60).Select(v => (short)v).ToArray()));
            // The write session is stopped before File > Open reads the file.
            t_Util.StopWriteSession();
            // The file dialog is answered by typing the path, just as a user would.
            Click("mnuAddFileToView_Click", f => Dialogs.PickFile(f, t_Usd));
            return t_Usd;
        }

        /// <summary>
        /// Types a page number and presses Enter.
        /// </summary>
        private void TypePage(string pText)
        {
            Get<ToolStripTextBox>("bindingNavigatorPositionItem").Text = pText;
            // Setting the text alone does not move the page. The KeyUp handler with Enter is what
            // jumps to it.
            Call("bindingNavigatorPositionItem_KeyUp", null, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// View > Rows in Page.
        /// </summary>
        private void RowsInPage(string pRows)
        {
            Get<ToolStripComboBox>("cboNumOfRows").SelectedItem = pRows;
            // The handler runs on DropDownClosed, so picking an item has no effect until this
            // call.
            Click("cboNumOfRows_DropDownClosed");
        }

        [Fact]
        public void OpenShowsTheFileInTheTreeAndItsFirstPageAndCloseEmptiesTheView()
        {
            string t_Usd = Open();

            TreeNode t_Plc = Get<TreeView>("treeProject").Nodes.Cast<TreeNode>().Single();
            // The table has no PLC name, so the node reads "Unknown" with the number 7 given to
            // MakeTable.
            Assert.Equal("PLC: Unknown [7]", t_Plc.Text);
            Assert.Equal("Speeds", t_Plc.Nodes.Cast<TreeNode>().Single().Text);
            // 60 rows at 25 a page: the first page shows rows 0 to 24.
            Assert.Equal(Ids(0, 25), Shown());
            Assert.Equal(new[] { "Row # ", "Speed (Integer)", "Pos (Long; 2)", "Label (String; 8)" }, _main.grdTable.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Displayed file: " + t_Usd, Get<ToolStripStatusLabel>("stsDisplayedFilePath").Text);

            // Close has to clear the tree, the grid's columns and the status path together.
            Click("mnuRemoveFronView_Click");
            Assert.Empty(Get<TreeView>("treeProject").Nodes);
            Assert.Equal(0, _main.grdTable.ColumnCount);
            Assert.Equal("", Get<ToolStripStatusLabel>("stsDisplayedFilePath").Text);
        }

        [Fact]
        public void OpenRefusesAFileThatIsNotConvertedAndKeepsTheView()
        {
            Open();
            string t_Csv = SdFiles.Write(_dir, "speeds.csv", System.Text.Encoding.ASCII.GetBytes("Row # ,Speed (Integer)\r\n0,0\r\n"));

            // Two kinds of dialog appear. The file chooser, whose title starts with "Select a
            // file", gets the CSV path. Anything else, such as the error box, is closed with OK.
            List<string> t_Seen = Click("mnuAddFileToView_Click", f =>
            {
                if (f.Text.StartsWith("Select a file"))
                {
                    Dialogs.PickFile(f, t_Csv);
                }
                else
                {
                    Dialogs.Ok(f);
                }
            });

            Assert.Contains(t_Seen, s => s.Contains("Failed to open SD file, unknown file format or the file might be corrupted."));
            // A refused file must not replace the view: the old PLC node and its first page stay.
            Assert.Equal("PLC: Unknown [7]", Get<TreeView>("treeProject").Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal(Ids(0, 25), Shown());
        }

        [Fact]
        public void CopyPutsTheSelectedCellsOnTheClipboardWithOrWithoutHeaders()
        {
            Open();
            _main.grdTable.ClearSelection();
            // Only Speed cells of rows 1 and 2 are selected, so the values copied are 1 and 2.
            _main.grdTable.Rows[1].Cells[1].Selected = true;
            _main.grdTable.Rows[2].Cells[1].Selected = true;

            // the empty row header comes first where headers are copied
            Click("ctxCopyWithHeaders_Click");
            // The carriage returns are stripped so the comparison holds whichever line ending the
            // clipboard text uses.
            Assert.Equal("\tSpeed (Integer)\n\t1\n\t2", Clipboard.GetText().Replace("\r", ""));
            Click("ctxCopyDataOnly_Click");
            Assert.Equal("1\n2", Clipboard.GetText().Replace("\r", ""));
        }

        [Fact]
        public void NavigatorPagesThroughTheRows()
        {
            // the file fits one page of 100 rows, and is paged once pages hold 25
            RowsInPage("100");
            Open();
            // With 100 rows a page, all 60 rows fit on one page and there is no next page.
            Assert.False(Get<ToolStripButton>("bindingNavigatorMoveNextItem").Enabled);
            RowsInPage("25");
            // Changing to 25 rows a page repages the file into ceil(60 / 25) = 3 pages.
            Assert.Equal("of 3", Get<ToolStripLabel>("bindingNavigatorCountItem").Text);
            Get<ToolStripButton>("bindingNavigatorMoveNextItem").PerformClick();
            Assert.Equal(Ids(25, 25), Shown());
            Assert.Equal("of 3", Get<ToolStripLabel>("bindingNavigatorCountItem").Text);
            Get<ToolStripButton>("bindingNavigatorMoveLastItem").PerformClick();
            // The last page holds only the 10 remaining rows, 50 to 59.
            Assert.Equal(Ids(50, 10), Shown());
            Assert.False(Get<ToolStripButton>("bindingNavigatorMoveNextItem").Enabled);
            Get<ToolStripButton>("bindingNavigatorMovePreviousItem").PerformClick();
            Assert.Equal(Ids(25, 25), Shown());
            Get<ToolStripButton>("bindingNavigatorMoveFirstItem").PerformClick();
            Assert.Equal(Ids(0, 25), Shown());

            TypePage("3");
            Assert.Equal(Ids(50, 10), Shown());
            Assert.False(Get<ToolStripButton>("bindingNavigatorMoveNextItem").Enabled);
            // Page 4 does not exist among 3 pages. The box falls back to the last page, "3", and
            // the shown rows stay the same.
            TypePage("4");
            Assert.Equal("3", Get<ToolStripTextBox>("bindingNavigatorPositionItem").Text);

            // View > Rows in Page: 50 rows a page, kept in the settings
            RowsInPage("50");
            // At 50 a page, rows 50 to 59 are the start of page 2 of 2, so the same rows remain
            // shown.
            Assert.Equal(Ids(50, 10), Shown());
            Assert.Equal("of 2", Get<ToolStripLabel>("bindingNavigatorCountItem").Text);
            Assert.Equal(50, Settings.Default.NumberOfRowsInPage);
        }

        [Fact]
        public void ACancelledWizardLeavesTheShownFilePaging()
        {
            Open();
            // Cancelling the wizard must not disturb the open file's paging: Next still moves from
            // rows 0 to 24 to rows 25 to 49.
            Click("toolStartLogToSDWizard_Click", f => f.DialogResult = DialogResult.Cancel);
            Get<ToolStripButton>("bindingNavigatorMoveNextItem").PerformClick();
            Assert.Equal(Ids(25, 25), Shown());
        }

        [Fact]
        public void GoToRowSelectsTheRowAndRefusesOneOutOfRange()
        {
            Open();
            Get<ToolStripTextBox>("toolDestRow").Text = "37";
            Get<ToolStripButton>("toolBtnGoToRow").PerformClick();
            // Rows are numbered from 0, so row 37 is on page 2 (rows 25 to 49). That page is shown
            // and the row is selected.
            Assert.Equal(Ids(25, 25), Shown());
            Assert.Equal("37", _main.grdTable.SelectedRows.Cast<DataGridViewRow>().Single().Cells[0].Value);

            Get<ToolStripTextBox>("toolDestRow").Text = "60";
            Get<ToolStripButton>("toolBtnGoToRow").PerformClick();
            // The highest row is 59, so 60 is out of range. The box is reset to "0" and the page
            // stays where it was.
            Assert.Equal("0", Get<ToolStripTextBox>("toolDestRow").Text);
            Assert.Equal(Ids(25, 25), Shown());

            // Close, then the box loses the focus and is validated: no file, nothing to go to
            Click("mnuRemoveFronView_Click");
            // With the file closed, validating the box must leave the grid empty. The handlers are
            // run in the order the control raises them, Validating then Validated.
            Call("toolDestRow_Validating", null, new System.ComponentModel.CancelEventArgs());
            Call("toolDestRow_Validated", null, EventArgs.Empty);
            Assert.Equal(0, _main.grdTable.RowCount);
        }

        [Fact]
        public void ExportToCsvWritesTheShownFile()
        {
            Open();
            string t_Csv = Path.Combine(_dir, "speeds.csv");
            // The destination file dialog gets the CSV path. Any other box is closed with OK,
            // except the progress form, which is left to close itself.
            Click("toolExportToCSV_Click", f =>
            {
                if (f.Text == "Destination CSV File")
                {
                    Dialogs.PickFile(f, t_Csv);
                }
                else if (!(f is frmProgress))
                {
                    Dialogs.Ok(f);
                }
            });
            string[] t_Lines = File.ReadAllLines(t_Csv);
            // 61 lines: a header plus one line for each of the 60 rows.
            Assert.Equal(61, t_Lines.Length);
            // The last line is row 59. The two values of Pos are written into a single field,
            // joined by "; ".
            Assert.Equal("59,59,590; -59,r59", t_Lines[60]);
        }

        [Fact]
        public void GridColoursAndRestoreDefaultLandInTheSettings()
        {
            Color t_Picked = Color.Empty;
            // PickColor skips the current header colour, so the click always changes it.
            Click("ctxtSetHeaderBckClr_Click", f => t_Picked = Dialogs.PickColor(f, Settings.Default.HeaderBackColor));
            Assert.NotEqual(Color.Navy.ToArgb(), t_Picked.ToArgb());
            Assert.Equal(t_Picked.ToArgb(), _main.grdTable.ColumnHeadersDefaultCellStyle.BackColor.ToArgb());
            // read as the next start reads them: the chosen colour and the others as they were
            Settings t_Saved = new Settings();
            Assert.Equal(t_Picked.ToArgb(), t_Saved.HeaderBackColor.ToArgb());
            Assert.Equal(Color.White, t_Saved.GridBackColor);

            Click("ctxtRestoreDefaultClr_Click");
            // Restore puts Navy back in both the settings and the grid's header style.
            Assert.Equal(Color.Navy, Settings.Default.HeaderBackColor);
            Assert.Equal(Color.Navy, _main.grdTable.ColumnHeadersDefaultCellStyle.BackColor);
        }

        [Fact]
        public void WizardFilesJoinTheTreeOneNodeAPlc()
        {
            Table t_Speeds = SdFiles.MakeTable("Speeds", 7, 1111, 5);
            t_Speeds.PlcName = "Press";
            Table t_Temps = SdFiles.MakeTable("Temps", 9, 2222, 40);
            t_Temps.PlcName = "Mixer";
            // Both tables are written into a single LOG.SD. They carry different PLC names and
            // numbers.
            string t_File = SdFiles.Write(_dir, "LOG.SD", SdFiles.LogFile(t_Speeds, 101).Concat(SdFiles.LogFile(t_Temps, 101)).ToArray());

            Click("toolStartLogToSDWizard_Click", f =>
            {
                if (!(f is frmWizSplitter))
                {
                    Dialogs.Ok(f);
                    return;
                }
                // The steps are posted with BeginInvoke so that this tick returns first. The timer
                // is then free to answer any dialog the Next clicks open.
                f.BeginInvoke((Action)(() =>
                {
                    // Three Nexts pass Welcome, Backup and Format, which brings the wizard to the
                    // style page.
                    for (int i = 0; i < 3; i++)
                    {
                        WizardTests.Click(f, "btnNext");
                    }
                    ((RadioButton)WizardTests.Shown(f, "rbLogFile")).Checked = true;
                    WizardTests.Click(f, "btnNext");
                    WizardTests.Shown(f, "txtFileToProcess").Text = t_File;
                    WizardTests.Shown(f, "txtTargetPath").Text = _dir;
                    // The first Next moves from the file selector to the resolver. The second
                    // finishes the wizard.
                    WizardTests.Click(f, "btnNext");
                    WizardTests.Click(f, "btnNext");
                }));
            });

            // Each PLC gets its own node, named from its PLC name and number, with its table
            // beneath it.
            Assert.Equal(new[] { "PLC: Press [7]: Speeds", "PLC: Mixer [9]: Temps" }, Get<TreeView>("treeProject").Nodes.Cast<TreeNode>()
                .Select(n => n.Text + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(c => c.Text))));
            Assert.Equal(Ids(0, 1), Shown());
        }
    }
}
