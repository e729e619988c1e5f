/*
 * Lists the tables held by a clsVisiDbSrv, shows the chosen table's rows in a grid bound to one
 * reused DataTable, and lets the user edit fields through frmEditCell or save the table as a
 * binary .udt file. The DbSrv setter must run before the form is shown for the list to fill in the
 * Shown handler; otherwise nothing shows until an XML structure is imported. Picking a list entry
 * sets _currTable, which the grid rebuild, the cell editor and the .udt build all read. After an
 * edit is applied, the editor's callback rewrites the DataTable rows in place and repaints the
 * grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace SdTools
{
    public partial class frmVisiDbGUI : Form
    {
        #region Members
        //----------------------------------
        clsVisiDbSrv _dbSrv;
        /// <summary>
        /// Null until the first list selection; grid, edit and build code all dereference it
        /// without a check.
        /// </summary>
        Table _currTable;
        VoidOwnerFunc _showHelpFunc;
        string[][] _rowsData;
        /// <summary>
        /// True while the grid is being rebuilt, so CellValueNeeded returns without reading row
        /// data.
        /// </summary>
        bool _ignoreGridEvents;

        /// <summary>
        /// One DataTable serves every table shown; its columns and rows are cleared and rebuilt on
        /// each selection.
        /// </summary>
        System.Data.DataTable _gridData;
        #endregion Members

        public frmVisiDbGUI()
        {
            InitializeComponent();
            grdTable.VirtualMode = true;
            // Works with Panel1MinSize in the Shown handler to set the form's minimum width.
            this.splitView.Panel2MinSize = 500;
            
            _rowsData = new string[0][];
            _ignoreGridEvents = false;
            _gridData = new System.Data.DataTable();
        }
        //##########
        #region Properties
        public clsVisiDbSrv DbSrv
        {
            set
            {
                _dbSrv = value;
                // The service reports errors through this callback, so they appear as message
                // boxes owned by this form.
                _dbSrv.RaiseErrorCallBack = new VisiDbErrorRaise(ShowErrorCallback);
            }
        }

        public VoidOwnerFunc ShowHelpFunc
        {
            set
            {
                _showHelpFunc = value;
            }
        }

        public bool IsHelpFileExist
        {
            set
            {
                // Hides the whole Help menu, not just its item.
                this.popHelp.Visible = value;
            }
        }
        #endregion Properties
        //##########

        #region Callbacks
        void ShowErrorCallback(Error err, ref bool pAbortMission)
        {

            // An abort error always stops the operation and offers only OK. A warning lets the
            // user choose: Cancel aborts and OK continues.
            if (err.ErrorType == enErrorType.eET_Abort)
            {
                pAbortMission = true;
                MessageBox.Show(this, err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            // Warning
            DialogResult res = MessageBox.Show(this, err.Message, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            // Overwrites pAbortMission, so OK sets it back to false even if an earlier value was
            // true.
            pAbortMission = (DialogResult.Cancel == res);
        }
        #endregion Callbacks

        private void mnuImportXMLStruct_Click(object sender, EventArgs e)
        {
            string fileName = "";
            string title = "Open VisiLogic DB structure file";
            string filter = "VisiLogic DB Structure (*.xml) | *.xml";
            if (prvBrowseForFileToOpen(title, filter, "", ref fileName))
            {
                // Loading into a copy means a failed load leaves _dbSrv and the list untouched.
                // Only on success does a further copy replace _dbSrv, and the temporary copy is
                // disposed when the block ends.
                using (clsVisiDbSrv dbSrv = new clsVisiDbSrv(_dbSrv))
                {
                    dbSrv.LoadDbFromXML(fileName, false);

                    if (dbSrv.ErrorOccurred == false)
                    {
                        _dbSrv = new clsVisiDbSrv(dbSrv);
                        prvFillGUI();
                    }
                }
            }
        }

        void prvFillGUI()
        {
            this.lsbTables.Items.Clear();
            foreach (Table table in _dbSrv.Tables)
            {
                this.lsbTables.Items.Add(table.Name);
            }
            if (this.lsbTables.Items.Count > 0)
            {
                // Setting index 0 raises SelectedIndexChanged, which loads the first table into
                // the grid.
                this.lsbTables.SelectedIndex = 0;
            }
        }

        //#########################################################

        #region File dialog.
        bool prvBrowseForFileToOpen(string pTitle, string pFilter, string pInitDir, ref string pFileName)
        {
            bool rc = false;
            using (OpenFileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.Title = pTitle;
                fileDlg.Filter = pFilter;
                fileDlg.InitialDirectory = pInitDir;

                if (DialogResult.OK == fileDlg.ShowDialog())
                {
                    pFileName = fileDlg.FileName;
                    rc = true;
                }
                // Processes pending window messages, such as repaints of the area the dialog
                // covered, before the caller starts its work.
                Application.DoEvents();
            }
            return rc;
        }

        /// <summary>
        /// Works like prvBrowseForFileToOpen but with a save dialog; the return value is false when
        /// the user cancels.
        /// </summary>
        bool prvBrowseForFileToSave(string pTitle, string pFilter, string pInitDir, ref string pFileName)
        {
            bool rc = false;
            using (SaveFileDialog fileDlg = new SaveFileDialog())
            {
                fileDlg.Title = pTitle;
                fileDlg.Filter = pFilter;
                fileDlg.InitialDirectory = pInitDir;

                if (DialogResult.OK == fileDlg.ShowDialog())
                {
                    pFileName = fileDlg.FileName;
                    rc = true;
                }
                Application.DoEvents();
            }
            return rc;
        }
        #endregion File dialog.

        private void lsbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // List positions match _dbSrv.Tables indices because prvFillGUI adds names in
                // table order. An index of -1 or any other failure in this block is swallowed by
                // the empty catch.
                _currTable = _dbSrv.Tables[this.lsbTables.SelectedIndex];
                this.lblSelectedTableName.Text = _currTable.Name;
                prvEnableBuildFileForSD();
                prvSetTableToGrid();
            }
            catch { }
        }

        void prvEnableBuildFileForSD()
        {
            // Building is allowed only when the table has neither a read-only field nor a
            // part-of-project field.
            this.mnuBtnCreateData.Enabled = !_currTable.HasReadOnlyField && 
                                            !_currTable.HasPartOfProjectField;
        }

        void prvSetTableToGrid()
        {
            this.Cursor = Cursors.WaitCursor;
            _ignoreGridEvents = true;

            // The grid is unbound before the DataTable's columns are cleared and rebuilt.
            this.grdTable.DataSource = null;
            _gridData.Clear();
            _gridData.Columns.Clear();

            // Column 0 is the row number, then one column per field; for 3 fields this gives 4
            // columns. Row arrays must not hold more items than this, or Rows.Add throws.
            string[] colNames = new string[_currTable.Fields.Length + 1];
            colNames[0] = "Row #";
            Array.Copy(_currTable.ColumnHeaders, 0, colNames, 1, _currTable.Fields.Length);

            foreach (string name in colNames)
            {
                _gridData.Columns.Add(name);
            }

            grdTable.AutoGenerateColumns = true;
            prvBuildGridDataTable(ref _gridData);
            this.grdTable.DataSource = _gridData;

            // This edits the grid's own header style object, so the change applies to every
            // header.
            DataGridViewCellStyle headerStyle = this.grdTable.ColumnHeadersDefaultCellStyle;
            headerStyle.WrapMode = DataGridViewTriState.False;

            headerStyle.BackColor = System.Drawing.Color.Navy;
            headerStyle.ForeColor = System.Drawing.Color.WhiteSmoke;

            foreach (DataGridViewColumn col in this.grdTable.Columns)
            {
                // Sorting stays off because grid row indices are passed straight to the table as
                // row numbers when editing and refilling.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            this.grdTable.AutoResizeColumns();
            this.grdTable.AllowUserToResizeColumns = true;

            _ignoreGridEvents = false;
            this.Cursor = Cursors.Default;
        }

        void prvFillGridDataTable()
        {
            // Overwrites the existing rows by index and relies on the row count being unchanged
            // since the grid was built; Rows[r] throws if the table has grown.
            for (int r = 0; r < _currTable.NumberOfRows; r++)
            {
                _gridData.Rows[r].ItemArray = _currTable.RowValuesToStringArray(r, true, false);
            }
        }

        void prvBuildGridDataTable(ref System.Data.DataTable pDT)
        {
            for (int r = 0; r < _currTable.NumberOfRows; r++)
            {
                pDT.Rows.Add(_currTable.RowValuesToStringArray(r, true, false));
            }
        }

        /// <summary>
        /// Given to the edit dialog as its apply callback, it shows edited values without
        /// rebuilding the grid's columns.
        /// </summary>
        void prvApplayFunc()
        {
            prvFillGridDataTable();
            this.grdTable.Refresh();
            
        }

        private void mnuBtnCreateData_Click(object sender, EventArgs e)
        {
            // The data is built before the file is chosen. If the build raised an error nothing is
            // saved, and if the user cancels the dialog the data is dropped.
            byte[] binData = _dbSrv.CreateDTFileForSD(_currTable);
            string fileName = "";
            string title = "Save DT data";
            string filter = "SD Data Table (*.udt) | *.udt";

            // A build that raised an error has nothing to save.
            if (!_dbSrv.ErrorOccurred && prvBrowseForFileToSave(title, filter, "", ref fileName))
            {
                prvWriteBinDataToFile(binData, fileName);
            }
            
        }
            
        void prvWriteBinDataToFile(byte[] pData, string pFileName)
        {
            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                // FileMode.Create replaces any existing file. A write failure is shown in a
                // message box and is not rethrown.
                fs = new FileStream(pFileName, FileMode.Create);
                bw = new BinaryWriter(fs);
                bw.Write(pData);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (bw != null)
                {
                    // The writer is closed first so its buffer is flushed before the stream
                    // closes.
                    bw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }


        }

        private void frmVisiDbGUI_Shown(object sender, EventArgs e)
        {
            // The width outside the split container is kept, then the two panel minimums and the
            // splitter are added. For example, a width of 838 with a 4-pixel splitter gives 838 −
            // 813 + 150 + 4 + 500 = 679. The minimum height is always 300.
            this.MinimumSize = new System.Drawing.Size(this.Width - splitView.Width + splitView.Panel1MinSize 
                                                                    + splitView.SplitterWidth + splitView.Panel2MinSize,
                                                                    300);
            if (_dbSrv != null)
            {
                prvFillGUI();
            }


        }

        private void grdTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 holds row numbers and is not editable, and a negative row index is the
            // header row.
            if (e.ColumnIndex <= 0 || e.RowIndex < 0)
            {
                return;
            }
            prvEditSell(e.RowIndex, e.ColumnIndex);
        }

        void prvEditSell(int pRowIndex, int pColIndex)
        {
            // Grid column c maps to field c − 1 because of the row number column.
            if (!_currTable.Fields[pColIndex - 1].ReadOnly && !_currTable.Fields[pColIndex - 1].PartOfProject)
            {
                using (frmEditCell dlg = new frmEditCell(_currTable, pColIndex - 1, pRowIndex, 1))
                {
                    dlg.ApplyCallBack = prvApplayFunc;
                    dlg.ShowDialog();
                }
            }
            else
            {
                string msg = "";
                // Part of Project is checked first, so a field that is both part of the project
                // and read-only gets the part-of-project message.
                if (_currTable.Fields[pColIndex - 1].PartOfProject)
                {
                    msg = "This field defined as 'Part of Project' therefore it can not be edited";
                }
                else if (_currTable.Fields[pColIndex - 1].ReadOnly)
                {
                    msg = "This field defined as 'Read Only' therefore it can not be edited";
                }
                if (msg.Length > 0)
                {
                    MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }


        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuBtnHelp_Click(object sender, EventArgs e)
        {
            if (this._showHelpFunc != null)
            {
                // Does nothing unless the owner has set ShowHelpFunc.
                this._showHelpFunc(this, enHelpFileMapIndex.eHFMI_DbSErvice);
            }
 
        }

        private void grdTable_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
 
            if (_ignoreGridEvents)
            {
                return;
            }
            e.Value = _rowsData[e.RowIndex][e.ColumnIndex];
        }

        private void grdTable_KeyUp(object sender, KeyEventArgs e)
        {
            DataGridViewCell cell = null;
            try
            {
                // With MultiSelect off and cell selection on, at most one cell is selected. The
                // indexer throws when none is, leaving cell null.
                cell = this.grdTable.SelectedCells[0];
            }
            catch
            { }
            if (cell == null)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.F2:
                    // Applies the same limits as a double-click: no header row and no row number
                    // column.
                    if (cell.RowIndex < 0 || cell.ColumnIndex <= 0)
                    {
                        return;
                    }
                    prvEditSell(cell.RowIndex, cell.ColumnIndex);
                    break;
                default:
                    break;
            }


        }

    }
}
