/*
 * Checks clsVisiDbSrv on three tasks: loading an XML DB structure into tables, editing cells in
 * frmVisiDbGUI and frmEditCell, and building DT files with CreateDTFileForSD. Column, Table and
 * DbFile write the XML text. Tests that open windows answer each form through a Dialogs callback,
 * and the window's steps run through BeginInvoke inside its own message loop. DT files built from
 * edited tables are converted back with SdFiles.Convert, so the rows read from the .usd files show
 * what the edits wrote. Errors reach the test through RaiseErrorCallBack, which also sets the
 * abort flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SdTools.Tests
{
    public class DbToolsTests
    {
        private static string Column(string pTitle, int pType, int pItems, string pItemTexts, bool pReadOnly = false, bool pPartOfProject = false)
        {
            return "<Column><FieldType>" + pType + "</FieldType><Size>4</Size><ElementsCount>" + pItems
                + "</ElementsCount><Key>0</Key><StringLength>8</StringLength><ReadOnly>" + pReadOnly.ToString().ToLower()
                + "</ReadOnly><PartOfProject>" + pPartOfProject.ToString().ToLower() + "</PartOfProject><FormatView>1</FormatView><Description>"
                + pTitle + "</Description><ElementsDescriptions>" + pItemTexts + "</ElementsDescriptions></Column>";
        }

        private static string Table(int pID, string pName, int pRows, params string[] pColumns)
        {
            // FieldsCount is the number of columns given.
            return "<Table TABLE_ID=\"" + pID + "\"><FieldsCount>" + pColumns.Length + "</FieldsCount><RowsCount>" + pRows
                + "</RowsCount><Description>" + pName + "</Description>" + string.Join("", pColumns) + "</Table>";
        }

        /// <summary>
        /// A DB structure of four tables and one with a bad column; Plain has no flag nodes in
        /// one column and ReadOnly as 1 in the other. Recipe and Setup have
        /// designs whose compressed length is odd, so their .udt files read back (NOTES.md).
        /// </summary>
        private static string DbFile()
        {
            // Broken's column has FieldType 0, so that table is left out of the load. In Plain,
            // Replace strips both flag nodes from Id and turns On's ReadOnly into 1; these load as
            // false, false and true.
            string t_Xml = "<DB>"
                + Table(1, "Recipe", 40, Column("Speed", 2, 1, ""), Column("Pos", 3, 2, "X\u00ffY"), Column("Label", 6, 2, "A\u00ffB"))
                + Table(2, "Setup", 2, Column("Max", 4, 1, ""), Column("Flags", 1, 3, "A\u00ffB\u00ffC"))
                + Table(3, "Fixed", 1, Column("Id", 2, 1, "", true), Column("Part", 5, 1, "", false, true))
                + Table(4, "Broken", 1, Column("Bad", 0, 1, ""))
                + Table(5, "Plain", 1, Column("Id", 2, 1, "").Replace("<ReadOnly>false</ReadOnly><PartOfProject>false</PartOfProject>", ""),
                    Column("On", 2, 1, "").Replace("<ReadOnly>false", "<ReadOnly>1"))
                + "</DB>";
            string t_Path = Path.Combine(SdFiles.NewFolder(), "db.xml");
            File.WriteAllText(t_Path, t_Xml);
            return t_Path;
        }

        private static TextBox[] Lines(frmEditCell pDlg)
        {
            // One text box per item line of the cell, in screen order.
            return Dialogs.Field<Panel>(pDlg, "pnlItems").Controls.OfType<TextBox>().ToArray();
        }

        [Fact]
        public void DbToolsEditsCellsOfTwoTablesAndBuildsDTFilesThatReadBack()
        {
            // as frmSdToolMain.prvOpenDbTools: the service shows the tables in frmVisiDbGUI
            clsVisiDbSrv t_Srv = new clsVisiDbSrv();
            // One answer per frmEditCell, in the order the edits open: Recipe Pos row 1, Recipe
            // Label row 39, Setup Max row 0, Setup Flags row 1. The queue must be empty at the
            // end.
            Queue<string[]> t_Values = new Queue<string[]>(new[] { new[] { "-45", "7" }, new[] { "Hi" }, new[] { "4000000000" }, new[] { "1", "0", "1" } });
            string t_Cell = null;
            bool t_CanBuildFixed = true;
            Exception t_Failed = null;
            // The 'none' folder is never created, so a save there fails.
            string t_NoFolder = Path.Combine(SdFiles.NewFolder(), "none", "Setup.udt");
            Action<Form> t_Answer = delegate (Form pForm)
            {
                frmVisiDbGUI t_Gui = pForm as frmVisiDbGUI;
                frmEditCell t_Edit = pForm as frmEditCell;
                if (null != t_Gui)
                {
                    // runs in the form's own message loop, where the edit dialogs get answered
                    t_Gui.BeginInvoke(new Action(delegate
                    {
                        try
                        {
                            ListBox t_Tables = Dialogs.Field<ListBox>(t_Gui, "lsbTables");
                            // Column 2 of row 1 is Recipe's Pos cell, which reads -45; 7 after the
                            // edit.
                            Dialogs.Call(t_Gui, "grdTable_CellDoubleClick", null, new DataGridViewCellEventArgs(2, 1));
                            t_Cell = (string)t_Gui.grdTable[2, 1].Value;
                            // Label is a string column, so one line takes Hi for row 39.
                            Dialogs.Call(t_Gui, "grdTable_CellDoubleClick", null, new DataGridViewCellEventArgs(3, 39));
                            t_Tables.SelectedIndex = 1;
                            t_Gui.grdTable.CurrentCell = t_Gui.grdTable[1, 0];
                            // F2 on the current cell opens the same edit dialog as a double click;
                            // Setup's Max in row 0 gets 4000000000.
                            Dialogs.Call(t_Gui, "grdTable_KeyUp", null, new KeyEventArgs(Keys.F2));
                            Dialogs.Call(t_Gui, "grdTable_CellDoubleClick", null, new DataGridViewCellEventArgs(2, 1));
                            // a build saved where no file can be written tells so
                            Dialogs.Call(t_Gui, "mnuBtnCreateData_Click", null, EventArgs.Empty);
                            t_Tables.SelectedIndex = 2;
                            // With Fixed selected, the build menu item must be disabled.
                            t_CanBuildFixed = Dialogs.Field<ToolStripMenuItem>(t_Gui, "mnuBtnCreateData").Enabled;
                            Dialogs.Call(t_Gui, "grdTable_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                        }
                        catch (Exception t_E)
                        {
                            // An exception in the message loop is kept so the test can assert on
                            // it after the window closes.
                            t_Failed = t_E;
                        }
                        // Closing the window lets LoadDbFromXML return, after which the asserts
                        // run.
                        t_Gui.Close();
                    }));
                }
                else if (null != t_Edit)
                {
                    string[] t_Items = t_Values.Dequeue();
                    TextBox[] t_Lines = Lines(t_Edit);
                    for (int i = 0; i < t_Items.Length; i++)
                    {
                        t_Lines[i].Text = t_Items[i];
                    }
                    // The OK handler is called directly, which applies the typed items without a
                    // click.
                    Dialogs.Call(t_Edit, "btnOK_Click", null, EventArgs.Empty);
                }
                else if (pForm.Text == "Save DT data")
                {
                    // The build's save dialog is given the path in the missing folder.
                    Dialogs.PickFile(pForm, t_NoFolder);
                }
                else
                {
                    Dialogs.Ok(pForm);
                }
            };
            using (Dialogs t_Dialogs = new Dialogs(t_Answer))
            {
                t_Srv.LoadDbFromXML(DbFile(), true);
                Assert.Null(t_Failed);
                Assert.Empty(t_Values);
                Assert.Equal("-45; 7", t_Cell);
                Assert.False(t_CanBuildFixed);
                // the Read Only cell tells so in a message box instead of opening the dialog
                Assert.StartsWith("MessageBoxForm", t_Dialogs.Seen.Last());
                // The failed save is reported in a message box that names the path.
                Assert.Contains(t_Dialogs.Seen, d => d.StartsWith("MessageBoxForm") && d.Contains(t_NoFolder));
            }

            string t_Dir = SdFiles.NewFolder();
            List<Error> t_Errors = new List<Error>();
            List<string[]> t_Rows = new List<string[]>();
            // Recipe and Setup are built into .udt files and converted back, giving 40 + 2 = 42
            // rows, Recipe's first.
            foreach (Table t_Table in t_Srv.Tables.Take(2))
            {
                string t_Udt = SdFiles.Write(t_Dir, t_Table.Name + ".udt", t_Srv.CreateDTFileForSD(t_Table));
                SplitItem t_Item = SdFiles.Convert(t_Udt, t_Dir, s => s.ResolveDTFile(), Dialogs.Ok, t_Errors).Single();
                t_Rows.AddRange(SdFiles.ReadRows(t_Item.SavePath.Replace('\\', '/')));
            }
            Assert.Empty(t_Errors);
            Assert.Equal(42, t_Rows.Count);
            // Row 1 holds the Pos edit and an empty Label; row 38 was never edited, and row 39 has
            // only the Label.
            Assert.Equal(new[] { "1", "0", "-45; 7", "" }, t_Rows[1]);
            Assert.Equal(new[] { "38", "0", "0; 0", "" }, t_Rows[38]);
            Assert.Equal(new[] { "39", "0", "0; 0", "Hi" }, t_Rows[39]);
            // Setup's rows follow: Max 4000000000 in its row 0, and Flags 1; 0; 1 in its row 1.
            Assert.Equal(new[] { "0", "4000000000", "0; 0; 0" }, t_Rows[40]);
            Assert.Equal(new[] { "1", "0", "1; 0; 1" }, t_Rows[41]);
        }

        [Fact]
        public void LoadDbFromXMLKeepsTablesAsWrittenAndLeavesOutOneWithABadColumn()
        {
            clsVisiDbSrv t_Srv = new clsVisiDbSrv();
            // With false, no window opens.
            t_Srv.LoadDbFromXML(DbFile(), false);
            Assert.Equal(new[] { "Recipe", "Setup", "Fixed", "Plain" }, t_Srv.Tables.Select(t => t.Name));
            Table t_Recipe = t_Srv.Tables[0];
            // Headers give the column name, type and item count, as in Pos (Long, 2); Speed, of
            // one item, shows no count.
            Assert.Equal(new[] { "Speed (Integer)", "Pos (Long, 2)", "Label (String, 2)" }, t_Recipe.ColumnHeaders);
            Assert.Equal(new[] { "Pos", "X", "Y" }, t_Recipe.Fields[1].Descriptions);
            Assert.Equal(8, t_Recipe.Fields[2].StringLength);
            Assert.Equal(40, t_Recipe.NumberOfRows);
            // 40 rows of 2 + 8 + 16 = 26 bytes make 1040 bytes, all zero in a new table.
            Assert.Equal(new byte[40 * (2 + 8 + 2 * 8)], t_Recipe.Data);
            tblColumn[] t_Fixed = t_Srv.Tables[2].Fields;
            // In Fixed, Id is ReadOnly and Part is PartOfProject.
            Assert.Equal(new[] { true, false, false, true }, new[] { t_Fixed[0].ReadOnly, t_Fixed[0].PartOfProject, t_Fixed[1].ReadOnly, t_Fixed[1].PartOfProject });
            tblColumn[] t_Plain = t_Srv.Tables[3].Fields;
            Assert.Equal(new[] { false, false, true, false }, new[] { t_Plain[0].ReadOnly, t_Plain[0].PartOfProject, t_Plain[1].ReadOnly, t_Plain[1].PartOfProject });

            // a file that is no XML aborts the load through the error callback, and no window opens
            List<Error> t_Errors = new List<Error>();
            t_Srv.RaiseErrorCallBack = delegate (Error pErr, ref bool pAbort) { t_Errors.Add(pErr); pAbort = true; };
            using (Dialogs t_Dialogs = new Dialogs(Dialogs.Ok))
            {
                // Two bytes that are not XML; the error aborts the load before any window opens.
                t_Srv.LoadDbFromXML(SdFiles.Write(SdFiles.NewFolder(), "db.xml", new byte[] { 1, 2 }), true);
                Assert.Empty(t_Dialogs.Seen);
            }
            Assert.True(t_Srv.ErrorOccurred);
            // The tables of the earlier load are gone as well.
            Assert.Empty(t_Srv.Tables);
            Assert.Equal(enErrorType.eET_Abort, t_Errors.Single().ErrorType);

            // a structure without a valid table opens an empty window that builds nothing
            bool t_CanBuild = true;
            using (Dialogs t_Dialogs = new Dialogs(delegate (Form pForm)
            {
                // Reads the build menu's state, then closes the window once its message loop runs.
                t_CanBuild = Dialogs.Field<ToolStripMenuItem>(pForm, "mnuBtnCreateData").Enabled;
                pForm.BeginInvoke((Action)pForm.Close);
            }))
            {
                t_Srv.LoadDbFromXML(SdFiles.Write(SdFiles.NewFolder(), "db.xml", System.Text.Encoding.ASCII.GetBytes("<DB>" + Table(4, "Broken", 1, Column("Bad", 0, 1, "")) + "</DB>")), true);
                Assert.StartsWith("frmVisiDbGUI", t_Dialogs.Seen.Single());
            }
            Assert.False(t_CanBuild);

            // a table too big for the DT file's header: the build tells so and asks for no file
            using (Dialogs t_Dialogs = new Dialogs(delegate (Form pForm)
            {
                if (pForm is frmVisiDbGUI)
                {
                    pForm.BeginInvoke((Action)delegate
                    {
                        Dialogs.Call(pForm, "mnuBtnCreateData_Click", null, EventArgs.Empty);
                        pForm.Close();
                    });
                }
                else
                {
                    Dialogs.Ok(pForm);
                }
            }))
            {
                // A name of 460 characters makes the design too big. The second form seen is the
                // message, and no save dialog follows.
                t_Srv.LoadDbFromXML(SdFiles.Write(SdFiles.NewFolder(), "db.xml", System.Text.Encoding.ASCII.GetBytes("<DB>" + Table(6, new string('N', 460), 1, Column("Id", 2, 1, "")) + "</DB>")), true);
                Assert.Contains("Table design is too big.", t_Dialogs.Seen[1]);
                Assert.Equal(2, t_Dialogs.Seen.Count);
            }
        }

        [Fact]
        public void DTFileIsAChecksummedHeaderAndDataBlocksAndATooBigDesignAborts()
        {
            clsVisiDbSrv t_Srv = new clsVisiDbSrv();
            // 30 zero rows; then row 29, column 2, item 0 gets the text last.
            Table t_Table = SdFiles.MakeTable("Speeds", 7, 0, new short[30]);
            t_Table.SetValueOfItemInCell(29, 2, 0, "last");
            byte[] t_File = t_Srv.CreateDTFileForSD(t_Table);

            // 30 rows of 18 bytes fill one data block and part of a second
            Assert.Equal(3 * 512, t_File.Length);
            byte[] t_Header = t_File.Take(512).ToArray();
            // The header's checksum covers the whole 512-byte block with its own first four bytes
            // zeroed, and is stored there as an Int32.
            Array.Clear(t_Header, 0, 4);
            Assert.Equal(clsByteArrSrv.CalcCheckSum(t_Header), BitConverter.ToInt32(t_File, 0));
            for (int b = 1; b < 3; b++)
            {
                // A data block's checksum covers its bytes 4 to 511, the 508 data bytes.
                byte[] t_Data = t_File.Skip(b * 512 + 4).Take(508).ToArray();
                Assert.Equal(clsByteArrSrv.CalcCheckSum(t_Data), BitConverter.ToInt32(t_File, b * 512));
            }
            // 540 - 508 = 32 table bytes remain for the second data block, right after its
            // checksum.
            Assert.Equal(t_Table.Data.Skip(508), t_File.Skip(1024 + 4).Take(540 - 508));

            List<Error> t_Errors = new List<Error>();
            t_Srv.RaiseErrorCallBack = delegate (Error pErr, ref bool pAbort) { t_Errors.Add(pErr); pAbort = true; };
            // a name that with the compressed design leaves too little room for the fields after them
            byte[] t_Zip = null;
            t_Table.Name = "";
            // Lengthens the name one N at a time and recompresses the design each time, until the
            // compressed design plus the name reach 438 bytes.
            while (t_Zip == null || t_Zip.Length + t_Table.Name.Length < 438)
            {
                t_Table.Name += "N";
                clsByteArrSrv.CompressZip(t_Table.CreateDesign(), out t_Zip);
            }
            // A design that is too big builds only zero bytes and reports the error through the
            // callback.
            Assert.All(t_Srv.CreateDTFileForSD(t_Table), b => Assert.Equal(0, b));
            Assert.True(t_Srv.ErrorOccurred);
            Assert.StartsWith("Table design is too big.", t_Errors.Single().Message);
        }

        [Fact]
        public void EditCellWritesItsItemsIntoTheRowsAskedAndCancelWritesNothing()
        {
            clsVisiDbSrv t_Srv = new clsVisiDbSrv();
            t_Srv.LoadDbFromXML(DbFile(), false);
            Table t_Recipe = t_Srv.Tables[0];
            // Sets item 1 of the Pos column in row 2 to 9, so the dialog shows existing values.
            t_Recipe.SetValueOfItemInCell(2, 1, 1, 9);
            int t_Calls = 0;
            // Edits Pos over two rows starting at row 2, that is rows 2 and 3.
            using (frmEditCell t_Dlg = new frmEditCell(t_Recipe, 1, 2, 2))
            {
                t_Dlg.ApplyCallBack = delegate { t_Calls++; };
                Assert.Equal("Pos", Dialogs.Field<Label>(t_Dlg, "lblTitle").Text);
                Assert.Equal(new[] { "X", "Y" }, Dialogs.Field<Panel>(t_Dlg, "pnlItems").Controls.OfType<Label>().Select(l => l.Text));
                TextBox[] t_Lines = Lines(t_Dlg);
                Assert.Equal(new[] { "0", "9" }, t_Lines.Select(t => t.Text));
                // Each Long item line takes up to 10 characters.
                Assert.Equal(new[] { 10, 10 }, t_Lines.Select(t => t.MaxLength));
                t_Lines[0].Text = "5";
                t_Lines[1].Text = "-6";
                Dialogs.Call(t_Dlg, "btnApply_Click", null, EventArgs.Empty);
                // Apply writes the items and calls ApplyCallBack once, but leaves the dialog open.
                Assert.Equal(DialogResult.None, t_Dlg.DialogResult);
            }
            Assert.Equal(1, t_Calls);
            // Rows 2 and 3 get 5; -6, while rows 1 and 4 keep 0; 0.
            Assert.Equal(new[] { "0; 0", "5; -6", "5; -6", "0; 0" }, new[] { 1, 2, 3, 4 }.Select(r => t_Recipe.RowValuesToStringArray(r, false, false)[1]));

            // a string column of two items holds one text: one line, as long as the string
            byte[] t_Before = (byte[])t_Recipe.Data.Clone();
            using (Dialogs t_Dialogs = new Dialogs(delegate (Form pForm)
            {
                // Text is typed and then Cancel is clicked, so the dialog returns Cancel,
                // ApplyCallBack is not called and the data keeps every byte.
                Lines((frmEditCell)pForm)[0].Text = "Lost";
                Dialogs.Field<Button>(pForm, "btnCancel").PerformClick();
            }))
            using (frmEditCell t_Dlg = new frmEditCell(t_Recipe, 2, 0, 1))
            {
                t_Dlg.ApplyCallBack = delegate { t_Calls++; };
                // The single line of a string column takes up to StringLength characters, here 8.
                Assert.Equal(8, Lines(t_Dlg).Single().MaxLength);
                Assert.Equal(DialogResult.Cancel, t_Dlg.ShowDialog());
            }
            Assert.Equal(1, t_Calls);
            Assert.Equal(t_Before, t_Recipe.Data);
        }
    }
}
