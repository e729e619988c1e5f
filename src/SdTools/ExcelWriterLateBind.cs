using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Globalization;
using System.Threading;

namespace SdTools
{
    /// <summary>
    /// A class for late bounded data export from DataGridView to Excel.
    /// Or late bounded data export form list of string to excel.
    /// Try to activet Excel aplication, to write data and to save.
    /// </summary>
    internal class ExcelWriterLateBind
    {
        private object _excelApplication = null;   // Excel application
        private object _workBook = null;           // A workBook
        private object _workBooks = null;          // A workbok collection
        private object _excelSheets = null;        // Collection of sheets
        private object _excelSheet = null;         // Data srorch sheet
        private object _excelRange = null;         // Range inside of the sheet
        private bool _disposed;                     // True if object closed

        #region external Members
        /// <summary>
        /// Get file path and save it.
        /// </summary>
        private string _sFilePath;                  // A file path 
        /// <summary>
        /// A cell of start column save for late refference
        /// </summary>
        private string _startColumn;                // A starting column in excel
        /// <summary>
        /// A cell of start row saved for late refference.
        /// </summary>
        private string _startRow;                   // A starting row in excel
        /// <summary>
        /// An ending column.
        /// </summary>
        private string _endColumn;                  // An ending column
        private frmProgress _waitForm = null;          // Form that pauses while exporting
        private Error _err;                         // Error instance
        private clsSdObjects _sdObjects;             // An instance of data reader  
        private enExportReport _exportResult;        // export result
        /// <summary>
        /// To inform question if there is another export in progress.
        /// </summary>
        private static bool _busy = false;          // True while exporting to Excel
        public static bool Busy
        {
            get { return _busy; }
        }
        #endregion external Members

        /// <summary>
        /// Activate the automation of the application.
        /// </summary>
        /// <returns>True if the application was activated.</returns>
        protected virtual bool ActivateExcel()
        {
            try
            {
                System.Type oExcelType = System.Type.GetTypeFromProgID("Excel.Application");
                _excelApplication = System.Activator.CreateInstance(oExcelType);

                _workBooks = _excelApplication.GetType().InvokeMember(
                    "Workbooks",
                    BindingFlags.GetProperty,
                    null,
                    _excelApplication,
                    null);

                _workBook = _workBooks.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    _workBooks,
                    null);
                _excelSheets = _workBook.GetType().InvokeMember(
                    "Worksheets",
                    BindingFlags.GetProperty,
                    null,
                    _workBook,
                    null);
                _disposed = false;
                return true;
            }
            catch (Exception exc)
            {
                prvBuildErrorMessageFromException(exc);
                exc.Source = GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exc);
                _exportResult = enExportReport.eER_Error;
                return false;
            }
        }
        /// <summary>
        /// Concatenate Error messegae to return later.
        /// </summary>
        /// <param name="e">An exception to extract messeage from.</param>
        private void prvBuildErrorMessageFromException(Exception e)
        {
            _errMsg = "Error: ";
            _errMsg += e.Message;
            _errMsg += " Line: ";
            _errMsg += e.Source;
        }

        private string _errMsg = "";     // A string for summary of error information

        /// <summary>
        /// Provides a string of known string of known error type.
        /// </summary>
        public string ErrorMassage
        {
            get
            {
                return _errMsg;
            }
        }
        /// <summary>
        /// Check existence of the Excel:
        /// If Exel exists - activates it and 
        /// immideately deactivates without closing or making visible. 
        /// </summary>
        /// <returns>True if Excel exists.</returns>
        public bool IsExcelExist
        {
            get
            {
                try
                {
                    // Setup instance of Excel and make it invisible
                    System.Type oExcelType = System.Type.GetTypeFromProgID("Excel.Application");
                    _excelApplication = System.Activator.CreateInstance(oExcelType);
                    // Kill it and release
                    _excelApplication.GetType().InvokeMember(
                        "Quit",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null,
                        _excelApplication,
                        null);
                    Marshal.ReleaseComObject(_excelApplication);
                    _excelApplication = null;
                    GC.Collect();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Create a file, activate Excel, paste the data, set few 
        /// parameters, save and exit.
        /// </summary>
        /// <param name="pFileName">A full path of file to save on.</param>
        /// <param name="pTableName">Decide which name will be available for late binding of data</param>
        /// <param name="startColumn">starting column</param>
        /// <param name="startRow">starting row</param>
        /// <param name="pColMunber">number of columns</param>
        /// <param name="pRowNumber">number of rows</param>
        public bool WriteDataFromClipboard(string pFileName, string pTableName, string startColumn, string startRow, int pColMunber, int pRowNumber)
        {
            // Switch to a fixed culture for the whole export. Every return path below restores the
            // caller's culture.
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // Paste expects the caller to have put the data on the clipboard already. This method
            // only places it on the sheet.
            bool success = ActivateExcel();
            if (success)
            {
                _excelSheet = _excelSheets.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    _excelSheets,
                    new object[] { 1 });
                // The height is one more than pRowNumber because the pasted block holds a header
                // row above the data rows.
                SetRange(startColumn + startRow, pColMunber, pRowNumber + 1);
                _excelRange.GetType().InvokeMember(
                    "Select",
                     BindingFlags.GetProperty,
                    null,
                    _excelRange,
                    null);
                try
                {
                    _excelSheet.GetType().InvokeMember(
                        "Paste",
                        BindingFlags.InvokeMethod,
                        null,
                        _excelSheet,
                        null);
                }
                catch (Exception exc)
                {
                    prvBuildErrorMessageFromException(exc);
                    success = false;
                }
            }

            // Formatting runs only after a paste that succeeded, so a failed paste never leads to
            // saving a half-filled workbook.
            if (success)
            {
                SetSheetName(pTableName);
                // A range one row high covers only the header row, so bold and auto-fit apply to
                // the headers alone.
                if (SetRange(startColumn + startRow, pColMunber, 1))
                {
                    RangeSetFontBoldValue(true);
                    RangeAutoFit();
                }
                // Same size as the pasted block (headers plus data), so the named table takes the
                // first row as its headers.
                if (SetRange(startColumn + startRow, pColMunber, pRowNumber + 1))
                {
                    RangeSetHorizontalAlignment(3);
                    prvCreateListObject("QuameRix");
                }
                success = SaveAndExitExcel(pFileName);
            }
            Thread.CurrentThread.CurrentCulture = oldCI;
            return success;
        }

        /// <summary>
        /// Create a file, activate Excel, paste the data, set few 
        /// parameters, save and exit.
        /// </summary>
        /// <param name="fileName">A full path of file to save on.</param>
        /// <param name="pTables">a data to save</param>
        /// <param name="startColumn">starting column</param>
        /// <param name="startRow">starting row</param>
        public bool WriteTablesToExcel(string fileName, Table[] pTables, string startColumn, string startRow)
        {
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            bool success = ActivateExcel();
            // Excel sheet indexes start at 1. cnt moves to the next sheet on each table, so table
            // i goes onto sheet i+1.
            int cnt = 1;                // start with 1

            if (success)
            {
                object cnt_obj = _excelSheets.GetType().InvokeMember("Count",
                              BindingFlags.GetProperty,
                              null,
                              _excelSheets,
                              null);
                int Nsheets = (int)cnt_obj;     // sheets count
                for (int i = 0; i < pTables.Length; i++)
                {
                    // A new workbook may hold fewer sheets than there are tables. A sheet is added
                    // only when cnt runs past the count read at the start, after the last one filled.
                    if (Nsheets < cnt)      // there is not enought sheet
                    {
                        _excelSheets.GetType().InvokeMember(
                            "Add",
                            BindingFlags.InvokeMethod,
                            null,
                            _excelSheets,
                            new object[] { Missing.Value, _excelSheet });
                    }
                    _excelSheet = _excelSheets.GetType().InvokeMember(
                        "Item",
                        BindingFlags.GetProperty,
                        null,
                        _excelSheets,
                        new object[] { cnt++ });
                    success = prvFillExcelWithTableData(pTables[i], startColumn, startRow);
                    // Stop at the first table that fails, so the workbook is never saved with a
                    // partly written table.
                    if (!success) break;
                }
                if (success)
                    success = SaveAndExitExcel(fileName);
            }
            Thread.CurrentThread.CurrentCulture = oldCI;
            return success;
        }

        /// <summary>
        /// Method starting a progress bar and adding 
        /// exported data to Excel sheet.
        /// </summary>
        /// <param name="fileName">File Name to export to.</param>
        /// <param name="pSdReader">An instance of file Reader.</param>
        /// <param name="startColumn">Starting column to export to.</param>
        /// <param name="startRow">Starting row to export to.</param>
        /// <param name="pOwner">The owner window for progress bar.</param>
        /// <param name="pErr">An Error instance.</param>
        public enExportReport WriteToExcel(string fileName, clsSdObjects pSdReader,
                            string startColumn, string startRow, frmSdToolMain pOwner, out Error pErr)
        {
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // Determine if more than maximum nuber data should be exported
            DialogResult eBehavior = DialogResult.No;
            // Both stay 0 unless the user picks a row range. With No they are not used, because
            // the whole file is exported.
            int firstDataRow = 0, nRows = 0;
            pErr = null;

            // Limit frame string lines for 20000!
            if (20000 < pSdReader.NumberOfDataRows)
            {
                // Below 65535 rows the user may still choose to export everything (No).
                if (pSdReader.NumberOfDataRows < 65535)
                {
                    eBehavior = MessageBox.Show(
                        pOwner,
                        "You are about to export " + string.Format("{0:###,###,###}", pSdReader.NumberOfDataRows) + " rows of data,"
                        + '\n'
                        + "exporting such amount of data could take a few minuets. " + '\n'
                        + "Whould you like to reduce amount of exported data?"
                        + '\n' + '\n'
                        + "       Yes - to specify start row and number of rows to export." + '\n'
                        + "       No - to export all data." + '\n'
                        + "       Cancel - to quit.",
                        "Export to Excel",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);
                }
                else
                {
                    // From 65535 rows up, only OK (pick a range) or Cancel is offered, so the
                    // whole-file branch can't be reached.
                    eBehavior = DialogResult.Cancel;
                    eBehavior = MessageBox.Show(
                        pOwner,
                        "The amount of data for export is too large. " + '\n' + "Please specify start row and number of rows to export.",
                        "Export to Excel",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Asterisk);
                }
                // Lets the form repaint after the message box closes and before the long-running
                // steps start.
                Application.DoEvents();

                if (DialogResult.Cancel == eBehavior)
                {
                    Thread.CurrentThread.CurrentCulture = oldCI;
                    return enExportReport.eER_Canceled;
                }
                else if (DialogResult.Yes == eBehavior
                        || DialogResult.OK == eBehavior)
                {
                    using (frmBoundsRetriever startFrm = new frmBoundsRetriever())
                    {
                        startFrm.TotalNumOfRows = pSdReader.NumberOfDataRows;
                        // Caps the range the user can pick at the same 20000 rows that trigger the
                        // prompt.
                        startFrm.MaxNumOfRows = 20000;
                        if (DialogResult.OK == startFrm.ShowDialog(pOwner))
                        {
                            firstDataRow = startFrm.StartRow;
                            nRows = startFrm.Count;
                            Application.DoEvents();
                        }
                        else
                        {
                            Thread.CurrentThread.CurrentCulture = oldCI;
                            return enExportReport.eER_Canceled;
                        }
                    }
                }
            }
            // Reset here, because the workers and the Excel helpers overwrite this result as they
            // fail or are cancelled.
            _exportResult = enExportReport.eER_NoError;

            // Save for use in another functions
            _startColumn = startColumn;
            _startRow = startRow;
            _sFilePath = fileName;

            // The last column is the start column plus (header count - 1). For example, start "B"
            // with 3 headers gives "D".
            _endColumn = prvComputeColumnLetter(pSdReader.ColHeaderNames.Length - 1);

            bool success = ActivateExcel();
            if (success)
            {
                // Set only after Excel has started. It is cleared again both in the completion
                // handler and after the dialog closes.
                _busy = true;                  // Indicating to outer classes that operation is in progress

                // Activate first sheet
                _excelSheet = _excelSheets.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    _excelSheets,
                    new object[] { 1 });
                _excelSheet.GetType().InvokeMember(
                    "Activate",
                    BindingFlags.InvokeMethod,
                    null,
                    _excelSheet,
                    null);

                // Prepare waiting form
                _waitForm = new frmProgress();
                _waitForm.Caption = "Export to Excel in progress";
                _waitForm.Note = "Writing data to: " + '\n' + _sFilePath;

                BackgroundWorker bw = new BackgroundWorker();
                bw.WorkerSupportsCancellation = true;
                bw.WorkerReportsProgress = true;
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                // No means the whole file, either because it is small enough to skip the prompt or
                // because the user chose it.
                if (DialogResult.No == eBehavior) //Export entire file
                {
                    // Reading every row moves the reader's position. It is stored here and
                    // restored once the dialog closes.
                    pSdReader.StoreCurrPosition();
                    bw.DoWork += new DoWorkEventHandler(BW_ExportEntireFile);
                    bw.RunWorkerAsync(pSdReader);
                }
                else // Export select data
                {
                    pOwner.Cursor = Cursors.WaitCursor;
                    // The range worker reads headers from _sdObjects, so it must be set before the
                    // worker starts.
                    _sdObjects = pSdReader;
                    // The rows are read on the UI thread before the worker starts. The worker only
                    // copies them into a grid.
                    var dataList = pSdReader.GetDataRows(firstDataRow, nRows);
                    pOwner.Cursor = Cursors.Default;
                    bw.DoWork += new DoWorkEventHandler(BW_ExportSpecifiedRows);
                    bw.RunWorkerAsync(dataList);
                }
                // Blocks until the completion handler hides the form. The export, the save and the
                // Excel shutdown have finished by the time this returns, or, after Cancel, once the
                // worker has ended.
                frmProgress waitForm = _waitForm;
                _waitForm.ShowDialog(pOwner);
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
                Thread.Sleep(200);
                _waitForm = null;
                waitForm.Dispose();
                _busy = false;
                if (DialogResult.No == eBehavior)
                    pSdReader.RestorePosition();
            }
            // _err holds the error from the last failing step, or null when no step failed.
            pErr = _err;
            Thread.CurrentThread.CurrentCulture = oldCI;
            return _exportResult;
        }
        /// <summary>
        /// Progress bar event handler.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Provides progress bar percentage showing</param>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            // No progress is pushed once cancellation has been asked for, so the bar is not
            // updated while the worker winds down.
            if (bw != null
                    && !bw.CancellationPending)
            {
                try
                {
                    // The form may already be gone when a late progress event arrives. Such
                    // failures are ignored.
                    _waitForm.progress.Invoke(new MethodInvoker(delegate ()
                    { _waitForm.progress.Value = e.ProgressPercentage; }));
                }
                catch { }
            }
        }
        /// <summary>
        /// D0 after progress bar finished.
        /// </summary>
        /// <param name="sender">Who is sending it</param>
        /// <param name="e">Arguments like errors etc.</param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _busy = false;
            if (!e.Cancelled)
            {
                // After a worker error or cancellation there is no grid here.
                // prvCopyFromGridPasteToExcel records a null grid as an error.
                DataGridView grid = e.Result as DataGridView;
                prvCopyFromGridPasteToExcel(grid);
                if (enExportReport.eER_NoError == _exportResult)
                {
                    // A range one row high is the header row: bold, then auto-fit to its widths.
                    if (SetRange(_startColumn, _startRow, 1, false))
                    {
                        RangeSetFontBoldValue(true);
                        RangeAutoFit();
                    }
                    // Headers plus all data rows, so the named table covers the whole pasted block
                    // with the first row as headers.
                    if (SetRange(_startColumn, _startRow, grid.RowCount + 1, false))
                    {
                        RangeSetHorizontalAlignment(3);
                        prvCreateListObject("DalreDex");
                        // Save happens only if the full range could be set. Otherwise Excel stays
                        // open until ExitExcel runs.
                        SaveAndExitExcel(_sFilePath);
                    }
                    grid.Dispose();
                }
                else
                    ExitExcel();             // Report error
            }
            else
                ExitExcel();
            // Hide ends the modal ShowDialog in WriteToExcel and lets it continue.
            if (_waitForm != null)
            {
                _waitForm.Hide();
                _waitForm = null;
            }
        }
        /// <summary>
        /// Start a progress bar task for exporting entire file.
        /// </summary>
        /// <param name="sender">A file reader.</param>
        /// <param name="e">Arguments, like progress bar.</param>
        private void BW_ExportEntireFile(object sender, DoWorkEventArgs e)
        {
            clsSdObjects bSdObj = e.Argument as clsSdObjects;
            BackgroundWorker bw = sender as BackgroundWorker;
            DataGridView toReturn = new DataGridView();    // Return a DataGridView
            toReturn.RowHeadersVisible = false;         // No need for row headers.
            string[] hedNames = bSdObj.ColHeaderNames;
            int progress = 0;
            int prevProgress = 0;                       // to see change in value
            toReturn.ColumnCount = hedNames.Length;

            for (int i = 0; i < toReturn.ColumnCount; i++)
            {
                toReturn.Columns[i].HeaderText = hedNames[i];
                toReturn.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The rows are created up front so Rows[j] exists for every index read below.
            toReturn.RowCount = bSdObj.NumberOfDataRows;
            int j = 0;
            string[] arr;
            // Reads until the reader returns null. Each array holds one row with one value per
            // header.
            while ((arr = bSdObj.GetNextDataRow) != null)
            {
                toReturn.Rows[j++].SetValues(arr);
                // Cancel is seen through the progress form's DialogResult, checked after each row.
                if (DialogResult.Cancel == _waitForm.DialogResult)
                {
                    _exportResult = enExportReport.eER_Canceled;
                    e.Cancel = true;
                    return;
                }
                // Only whole-percent changes are reported, which limits calls to the UI. For
                // example, row 150 of 300 reports 50.
                progress = (int)(100d * (float)j / (float)bSdObj.NumberOfDataRows);
                if (progress != prevProgress)
                    bw.ReportProgress(progress);
                prevProgress = progress;
            }
            e.Result = toReturn;
        }

        /// <summary>
        /// Start a progress bar task for exporting data rows selected by the user.
        /// </summary>
        /// <param name="sender">A list of string arrays each rapresents one data row.</param>
        /// <param name="e">Arguments, like progress bar.</param>
        private void BW_ExportSpecifiedRows(object sender, DoWorkEventArgs e)
        {
            List<string[]> dListUnmodified = e.Argument as List<string[]>;
            BackgroundWorker bw = sender as BackgroundWorker;
            DataGridView toReturn = new DataGridView();    // Return a DataGridView
            string[] hedNames = _sdObjects.ColHeaderNames;
            toReturn.RowHeadersVisible = false;         // No need for row headers.
            int progress = 0;
            int prevProgress = 0;                       // to see change in value

            toReturn.ColumnCount = hedNames.Length;
            for (int i = 0; i < toReturn.ColumnCount; i++)
            {
                toReturn.Columns[i].HeaderText = hedNames[i];
                toReturn.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The rows are created up front so Rows[j] exists for every index below.
            toReturn.RowCount = dListUnmodified.Count;
            for (int j = 0; j < dListUnmodified.Count; j++)
            {
                toReturn.Rows[j].SetValues(dListUnmodified[j]);
                if (DialogResult.Cancel == _waitForm.DialogResult)
                {
                    e.Cancel = true;
                    _exportResult = enExportReport.eER_Canceled;
                    return;
                }
                // Uses j before the row counts as done, so the last report is below 100. For
                // example, 10 rows top out at 90.
                progress = (int)(100d * (float)j / (float)dListUnmodified.Count);
                if (progress != prevProgress)
                    bw.ReportProgress(progress);
                prevProgress = progress;
            }
            e.Result = toReturn;
        }

        /// <summary>
        /// Prepare data for writing in Excel.
        /// </summary>
        /// <param name="pGrid">A Data grid view from which data should be taken from.</param>
        private void prvCopyFromGridPasteToExcel(DataGridView pGrid)
        {
            if (pGrid == null)
            {
                Exception exc = new Exception("Data source is unavailable");
                exc.Source = GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exc);
                _exportResult = enExportReport.eER_Error;
            }
            else
            {
                // All cells are selected, and the header text is included, so the clipboard block
                // starts with the header row.
                pGrid.SelectAll();
                pGrid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;

                // The selected cells are copied; a grid with no rows copies its header row alone, so
                // nothing the clipboard already held is pasted.
                if (pGrid.GetCellCount(System.Windows.Forms.DataGridViewElementStates.Selected) > 0)
                {
                    try
                    {
                        // Copy to clipboard.
                        Clipboard.Clear();
                        Clipboard.SetDataObject(pGrid.GetClipboardContent());
                    }
                    catch (System.Runtime.InteropServices.ExternalException ex)
                    {
                        ex.Source = GetType().ToString();
                        _err = new Error(enErrorType.eET_Abort, ex);
                        _exportResult = enExportReport.eER_Error;
                        return;
                    }
                }
                else
                {
                    Clipboard.SetText(String.Join("\t", pGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
                }
                // The height is rows + 1 for the header row. The range is selected because Paste
                // writes at the selection.
                SetRange(_startColumn, _startRow, pGrid.RowCount + 1, true);
                try
                {
                    _excelSheet.GetType().InvokeMember(
                        "Paste",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null,
                        _excelSheet,
                        null);
                }
                catch (Exception exc)
                {
                    exc.Source = GetType().ToString();
                    _err = new Error(enErrorType.eET_Abort, exc);
                    _exportResult = enExportReport.eER_Error;
                }
            }
        }
        /// <summary>
        /// Load exist file instead of create a new one.
        /// </summary>
        /// <param name="pFileName">A full path of existing file.</param>
        public void LoadExcel(string pFileName)
        {
            try
            {
                // Cleared first so ExitExcel/Dispose can release this instance later.
                _disposed = false;

                System.Type oExcelType = System.Type.GetTypeFromProgID("Excel.Application");
                _excelApplication = System.Activator.CreateInstance(oExcelType);

                _workBooks = _excelApplication.GetType().InvokeMember(
                    "Workbooks",
                    BindingFlags.GetProperty,
                    null,
                    _excelApplication,
                    null);
                // Open takes 15 optional arguments after the file name. Missing leaves each at
                // Excel's default.
                _workBook = _workBooks.GetType().InvokeMember(
                        "Open",
                        BindingFlags.InvokeMethod,
                        null,
                        _workBooks,
                        new object[] { pFileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                       Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                       Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value });

                // Visualize excel
                _excelApplication.GetType().InvokeMember(
                    "Visible",
                    BindingFlags.SetProperty,
                    null,
                    _excelApplication,
                    new object[] { true });
                _excelApplication.GetType().InvokeMember(
                    "UserControl",
                    BindingFlags.SetProperty,
                    null,
                    _excelApplication,
                    new object[] { true });
            }
            catch
            { }
        }

        /// <summary>
        /// Save the file.
        /// </summary>
        /// <param name="pFileName">A file name to save with.</param>
        protected virtual bool SaveAndExitExcel(string pFileName)
        {
            bool success = SaveExcel(pFileName);
            // Excel is shut down even when the save failed, so no hidden instance is left running.
            ExitExcel();
            return success;
        }

        protected virtual bool SaveExcel(string fileName)
        {
            // Alerts are turned off so SaveAs overwrites an existing file without a prompt that
            // would block the hidden instance.
            _excelApplication.GetType().InvokeMember(
                "DisplayAlerts",
                BindingFlags.SetProperty,
                null,
                _excelApplication,
                new object[] { 0 });
            try
            {
                _workBook.GetType().InvokeMember(
                "SaveAs",
                BindingFlags.InvokeMethod,
                null,
                _workBook,
                new object[] { fileName,
                                    Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, null
                });
                return true;
            }
            catch (Exception exc)
            {
                prvBuildErrorMessageFromException(exc);
                exc.Source = GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exc);
                _exportResult = enExportReport.eER_Error;
                return false;
            }
        }
        /// <summary>
        /// Close the workbooks, exit Excel and release all objects
        /// to prevent the case that Excel on the user PC is 
        /// not closed completely and causes problems later.
        /// </summary>
        protected virtual void ExitExcel()
        {
            try
            {
                // The first argument 0 means close without saving. The file was already written by
                // SaveAs.
                _workBook.GetType().InvokeMember(
                        "Close",
                        BindingFlags.InvokeMethod,
                        null,
                        _workBook,
                        new object[] { 0, Missing.Value, Missing.Value });
                _workBooks.GetType().InvokeMember(
                    "Close",
                    BindingFlags.InvokeMethod,
                    null,
                    _workBooks,
                    null);
                _excelApplication.GetType().InvokeMember(
                    "Quit",
                    BindingFlags.InvokeMethod,
                    null,
                    _excelApplication,
                    null);
            }
            catch (Exception exc)
            {
                prvBuildErrorMessageFromException(exc);
                exc.Source = GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exc);
                _exportResult = enExportReport.eER_Error;
            }
            // Called even after a failure above, so the COM references are released either way.
            Dispose();
        }
        /// <summary>
        /// Release all objects and garbage collect.
        /// </summary>
        private void Cleanup()
        {
            // Each release is guarded by its own try, because any reference may be null when a
            // step failed earlier.
            try { Marshal.ReleaseComObject(_excelRange); }
            catch { }
            try { Marshal.ReleaseComObject(_excelSheet); }
            catch { }
            try { Marshal.ReleaseComObject(_excelSheets); }
            catch { }
            try { Marshal.ReleaseComObject(_workBook); }
            catch { }
            try { Marshal.ReleaseComObject(_workBooks); }
            catch { }
            try { Marshal.ReleaseComObject(_excelApplication); }
            catch { }
            _excelRange = null;
            _excelSheet = null;
            _excelSheets = null;
            _workBook = null;
            _workBooks = null;
            _excelApplication = null;
            // Collects the runtime wrappers so the Excel process can end.
            GC.Collect();
        }
        /// <summary>
        /// Deter objects.
        /// </summary>
        private void Dispose()
        {
            // The _disposed guard keeps a second ExitExcel from releasing objects twice.
            // ActivateExcel and LoadExcel clear it again.
            if (!_disposed)
            {
                Cleanup();
                _disposed = true;
            }
        }
        /// <summary>
        /// Show in Excel what was saved.
        /// </summary>
        protected virtual void VisualizeExcel()
        {
            _excelApplication.GetType().InvokeMember(
                "Visible",
                BindingFlags.SetProperty,
                null,
                _excelApplication,
                new object[] { true });
            _excelApplication.GetType().InvokeMember(
                "UserControl",
                BindingFlags.SetProperty,
                null,
                _excelApplication,
                new object[] { true });
        }
        /// <summary>
        /// Provide a data of QuameRix as a list<string[]> and write to Excel.
        /// </summary>
        /// <param name="pTable">An QuameRix object.</param>
        /// <param name="startColumn">A calumn letter.</param>
        /// <param name="startRow">A row number.</param>
        /// <returns></returns>
        private bool prvFillExcelWithTableData(Table pTable, string startColumn, string startRow)
        {
            // One extra column holds the "Row" label ahead of the item headers, so the width is
            // NumberOfItems + 1.
            string[] headers = new string[pTable.NumberOfItems + 1];
            string[] itemHeaders = pTable.ColumnItemHeaders;
            bool success = false;

            // The headers are copied in starting at index 1, leaving index 0 for "Row".
            itemHeaders.CopyTo(headers, 1);
            headers[0] = "Row";

            SetSheetName(pTable.Name);
            success = SetRange(startColumn + startRow, pTable.NumberOfItems + 1, 1);
            if (!success)
                return false;      // Block of cell with headers
            success = RangeSetValues(headers);
            RangeSetFontBoldValue(true);
            // startRow must be a decimal number. Data starts on the row after the headers, for
            // example "1" gives 2.
            int strt = int.Parse(startRow);
            strt++;
            success = SetRange(startColumn + strt.ToString(), pTable.NumberOfItems + 1, pTable.NumberOfRows + 1);
            if (!success)
                return false;     // Block of Cell with data
            for (int i = 0; i < pTable.NumberOfRows; i++)
            {
                string[] dataArr;
                dataArr = pTable.RowValuesToStringArray(i, true, true);
                // Each data row is written on its own as a 1-row range. Row i goes to sheet row
                // strt + i.
                success = SetRange(startColumn + (i + strt).ToString(), pTable.NumberOfItems + 1, 1);
                if (!success)
                    break;
                success = RangeSetValues(dataArr);
                if (!success)
                    break;
            }
            if (!success)
                return false;
            RangeAutoFit();
            RangeSetHorizontalAlignment(3);     // Center text
            // The range is set again to headers plus data, so the named table spans the whole
            // block.
            success = SetRange(startColumn + startRow, pTable.NumberOfItems + 1, pTable.NumberOfRows + 1);
            if (!success)
                return false;
            prvCreateListObject("QuameRix");
            return true;
        }
        /// <summary>
        /// Set range of the location.
        /// </summary>
        /// <param name="pFromCellLoc">From cell location.
        ///  Writes only first cell of the sheet.
        /// </param>
        /// <param name="pWidth">A width of sheet.</param>
        /// <param name="pHeight">A Height to sheet.</param>
        private bool SetRange(string pFromCellLoc, int pWidth, int pHeight)
        {
            try
            {
                // Takes only the top-left cell, then Resize grows it to pHeight rows by pWidth
                // columns. Resize takes rows first.
                _excelRange = _excelSheet.GetType().InvokeMember(
                    "Range",
                    System.Reflection.BindingFlags.GetProperty,
                    null,
                    _excelSheet,
                    new object[2] { pFromCellLoc, Missing.Value });
                _excelRange = _excelRange.GetType().InvokeMember(
                    "Resize",
                    System.Reflection.BindingFlags.GetProperty,
                    null,
                    _excelRange,
                    new object[] { pHeight, pWidth });

                return true;
            }
            catch (Exception exc)
            {
                prvBuildErrorMessageFromException(exc);
                exc.Source = GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exc);
                _exportResult = enExportReport.eER_Error;
                return false;
            }
        }
        /// <summary>
        /// Set range of the location.
        /// </summary>
        /// <param name="pStartCol">From cell location column char.
        ///  Writes only first cell of the sheet.
        /// </param>
        /// <param name="pStartRow">From cell location row char.</param>
        /// <param name="pHeight">A Height to sheet.</param>
        /// <param name="pAndSelect">Activate and select the range if True.</param>
        private bool SetRange(string pStartCol, string pStartRow, int pHeight, bool pAndSelect)
        {
            try
            {
                // Builds an address such as "A1:D10" from start "A", row "1", height 10 and
                // _endColumn "D". The last row is start + height - 1.
                _excelRange = _excelSheet.GetType().InvokeMember(
                    "Range",
                    System.Reflection.BindingFlags.GetProperty,
                    null,
                    _excelSheet,
                    new object[1] { pStartCol + pStartRow + ":" + _endColumn
                                    + (int.Parse(pStartRow) + pHeight - 1).ToString() });
                _excelRange.GetType().InvokeMember(
                    "Activate",
                    BindingFlags.InvokeMethod,
                    null,
                    _excelRange,
                    null);
                if (pAndSelect)
                    _excelRange.GetType().InvokeMember(
                        "Select",
                         BindingFlags.GetProperty,
                        null,
                        _excelRange,
                        null);
                return true;
            }
            catch (Exception exc)
            {
                prvBuildErrorMessageFromException(exc);
                exc.Source = GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exc);
                _exportResult = enExportReport.eER_Error;
                return false;
            }
        }
        /// <summary>
        /// Convert number of columns to a string (A, B, C,...,AA,AB,...AZ,BA)
        /// </summary>
        /// <param name="pNumOfCols">A number of columns</param>
        /// <returns>A string symbol representing the column.</returns>
        private string prvComputeColumnLetter(int pNumOfCols)
        {
            // The result is offset by the start column, so index 0 here is the start column
            // itself.
            int startInd = prvComputeColumnIndex(_startColumn);
            pNumOfCols += startInd;
            StringBuilder res = new StringBuilder();
            int order = 0;

            // Uses base 26 with no zero digit. For example, 28 gives "AB", and 26 gives "Z".
            while (0 < pNumOfCols)
            {
                order = pNumOfCols % 26;
                int temp;
                // A remainder of 0 means the digit is Z (character 90). Subtracting 26 first keeps
                // the next division from adding an extra letter, so 26 gives "Z" and not "AZ".
                if (0 >= order)     // Z is on order
                {
                    temp = 90;
                    pNumOfCols -= 26;
                }
                else
                {
                    temp = 65 + (order - 1);
                }
                char ch = (char)temp;
                res.Insert(0, ch);
                pNumOfCols /= 26;
            }
            return res.ToString();
        }

        /// <summary>
        /// Recount the value of a string representing column from an array of chars
        /// on 26 base numbering to an element index.
        /// </summary>
        /// <param name="pColumn">A string of 26 numericator.</param>
        /// <returns>A index that represents column location.</returns>
        private int prvComputeColumnIndex(string pColumn)
        {
            // Only letters A to Z are expected. For example, "AB" gives 1*26 + 2 = 28, and "A"
            // gives 1.
            char[] chCols = pColumn.ToUpper().ToCharArray();
            int index = 0;

            for (int i = 0; i < chCols.Length; i++)
            {
                index += (1 + chCols[i] - 65) * (int)Math.Pow(26, (chCols.Length - 1 - i));
            }
            return index;
        }
        /// <summary>
        /// Prepare the Excel document, create object.
        /// </summary>
        private bool RangeSetValues(string[] pValues)
        {
            // first try to write array
            object[] oArr = new object[1];
            // The array is passed whole as one Value, so the range should be one row with
            // pValues.Length columns.
            oArr[0] = pValues;

            try
            {
                _excelRange.GetType().InvokeMember(
                    "Value",
                    BindingFlags.SetProperty,
                    null,
                    _excelRange,
                    oArr);
            }
            catch (Exception e)
            {
                /* on error try to write item by item */
                bool res = true;

                try
                {
                    object[] newarr = new object[1];

                    oArr = new object[2];       // For Column Row pare

                    // Cells indexes start at 1, so this writes row 1 of the range and columns
                    // 1..Length.
                    oArr[0] = 1;                // for Row number = 1
                    for (int i = 1; i < pValues.Length + 1; i++)
                    {
                        oArr[1] = i;            // for column number
                        object cel = _excelRange.GetType().InvokeMember(
                            "Cells",
                            BindingFlags.GetProperty,
                            null,
                            _excelRange,
                            oArr);
                        newarr[0] = pValues[i - 1];
                        cel.GetType().InvokeMember(
                            "Value",
                            BindingFlags.SetProperty,
                            null,
                            cel,
                            newarr);
                    }
                    // false here means the cell-by-cell write succeeded, so the first error is not
                    // reported.
                    res = false;
                }
                catch (Exception exc)
                {
                    prvBuildErrorMessageFromException(exc);
                    exc.Source = GetType().ToString();
                    _err = new Error(enErrorType.eET_Abort, exc);
                    _exportResult = enExportReport.eER_Error;
                    return false;
                }
                // Never reached with true as written: a failure in the loop returns from the catch
                // above.
                if (res)         //second try didn't work
                {
                    prvBuildErrorMessageFromException(e);
                    e.Source = GetType().ToString();
                    _err = new Error(enErrorType.eET_Abort, e);
                    _exportResult = enExportReport.eER_Error;
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Set the name of a sheet
        /// </summary>
        /// <param name="pName">A name of sheet.</param>
        private void SetSheetName(string pName)
        {
            object[] oArr = new object[1];
            oArr[0] = pName;
            _excelSheet.GetType().InvokeMember(
                "Name",
                BindingFlags.SetProperty,
                null,
                _excelSheet,
                oArr);
        }
        /// <summary>
        /// Set the bold value coordinated to decision parameter pBoldValue.
        /// </summary>
        /// <param name="pBoldValue">Bold value to set.</param>
        private void RangeSetFontBoldValue(bool pBoldValue)
        {
            // Bold applies to the whole range.
            object font = _excelRange.GetType().InvokeMember(
                "Font",
                BindingFlags.GetProperty,
                null,
                _excelRange,
                null);
            object[] oArr = new object[1];
            oArr[0] = pBoldValue;
            font.GetType().InvokeMember(
                "Bold",
                BindingFlags.SetProperty,
                null,
                font,
                oArr);
        }
        /// <summary>
        /// Ajust the cell to show all text.
        /// </summary>
        private void RangeAutoFit()
        {
            // Auto-fit works on the entire columns of the range, so it also widens for cells
            // outside it.
            object col = _excelRange.GetType().InvokeMember(
                    "EntireColumn",
                    BindingFlags.GetProperty,
                    null,
                    _excelRange,
                    null);
            col.GetType().InvokeMember(
                "AutoFit",
                BindingFlags.InvokeMethod,
                null,
                col,
                null);
        }
        /// <summary>
        /// Set the value of text allignment in range.
        /// </summary>
        /// <param name="pValue">Value of allignment
        /// General = 1. Left = 2, Center = 3, Right = 4,
        /// Follow = 5. Center across selection = 6.
        /// </param>
        private void RangeSetHorizontalAlignment(int pValue)
        {
            // Alignment is set on the entire columns, not only the range. For example, 3 is
            // Center.
            object col = _excelRange.GetType().InvokeMember(
                    "EntireColumn",
                    BindingFlags.GetProperty,
                    null,
                    _excelRange,
                    null);
            col.GetType().InvokeMember(
                "HorizontalAlignment",
                BindingFlags.SetProperty,
                null,
                col,
                new object[] { pValue });
        }
        /// <summary>
        /// Set the data set under a name.
        /// </summary>
        /// <param name="pName">A nema to lates refference.</param>
        private void prvCreateListObject(string pName)
        {
            // Errors are ignored, so a failed table name leaves the data in place without a named
            // table.
            try
            {
                object listObjs = _excelSheet.GetType().InvokeMember(
                    "ListObjects",
                    BindingFlags.GetProperty,
                    null,
                    _excelSheet,
                    null);
                // 1 is a range source and the second 1 marks the first row as headers.
                object listObj = listObjs.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    listObjs,
                    new object[] { 1, //XlListObjectSourceType.xlSrcRange,
                                            _excelRange,
                                            null, //LinkSource Not used
                                            1, //XlYesNoGuess.xlYes,
                                            null});
                listObj.GetType().InvokeMember(
                    "Name",
                    BindingFlags.SetProperty,
                    null,
                    listObj,
                    new object[] { pName });
            }
            catch {}
        }
    }
}
