/*
 * Writes the rows of a clsSdObjects reader to a CSV file on a BackgroundWorker while a modal
 * progress form is shown. When there are more than 65533 rows, ExportTo first offers a row range,
 * then opens the file with prvInitStream. It then starts one of two workers: BW_FullExport walks
 * the reader with GetNextDataRow between StoreCurrPosition and RestorePosition, and
 * BW_PartialExport writes rows fetched beforehand. Both workers write through the shared _sw, poll
 * the progress form's DialogResult to detect a cancel, and report percentages to
 * bw_ProgressChanged. bw_RunWorkerCompleted closes the streams, records any error, deletes the
 * file on cancel and hides the form, after which ExportTo returns _exportResult and _err.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace SdTools
{
    class clsCSVwriter
    {
        /// <summary>
        /// A field containing any of these characters is quoted so that it reads back as a single
        /// column.
        /// </summary>
        private static readonly char[] CSV_QUOTED_CHARS = new char[] { ',', '"', '\r', '\n' };
        private String _sFilePath;
        /// <summary>
        /// Set while the progress form is shown; the completion handler clears it, so ExportTo
        /// keeps a local copy for use after ShowDialog.
        /// </summary>
        private frmProgress _waitForm;
        private Error _err;
        private clsSdObjects _sdObjects;
        /// <summary>
        /// Starts as eER_NoError; prvInitStream, the workers and the completion handler overwrite
        /// it with eER_Error or eER_Canceled, and ExportTo returns it.
        /// </summary>
        private enExportReport _exportResult;
        private FileStream _fs;
        private StreamWriter _sw;

        public clsCSVwriter()
        {
            _err = null;
            _fs = null;
            _sw = null;
            _waitForm = null;
            _exportResult = enExportReport.eER_NoError;
        }

        public enExportReport ExportTo(String pFilePath, clsSdObjects pSdReader, Form pOwner, out Error pErr)
        {
            _sFilePath = pFilePath;
            _sdObjects = pSdReader;
            // Starts as No so that a table at or below the limit skips the prompt and takes the
            // full-export path.
            DialogResult lResult = DialogResult.No;
            int start = 0;
            int count = 0;
            pErr = null;
            // The limit is 65535 - 2 = 65533 data rows: 70,000 rows brings up the prompt, 65,533
            // rows does not.
            if (pSdReader.NumberOfDataRows > (ushort.MaxValue - 2))
            {   /* Due to limitations of the excel csv file import process the csv file needs to have less than 64k lines.
                 * So for an about 65K lines csv file will be generated in the given file path.
                 */
                lResult = MessageBox.Show(pOwner, "You are about to export " + string.Format("{0:###,###,###}", pSdReader.NumberOfDataRows) + " rows of data," + '\n' +
                                  "exporting such amount of data could take a few minuets. " + '\n' +
                                  "Whould you like to reduce amount of exported data?" + '\n' + '\n' +
                                  "       Yes - to specify start row and number of rows to export." + '\n' +
                                  "       No - to export all data." + '\n' +
                                  "       Cancel - to quit.",
                                  "Export to Excel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                Application.DoEvents();
                if (DialogResult.Cancel == lResult)
                {
                    return enExportReport.eER_Canceled;
                }
                else if (DialogResult.Yes == lResult)
                {
                    // The dialog caps the chosen range at 65533 rows of the total, and closing it
                    // without OK cancels before any file is created.
                    using (frmBoundsRetriever lBoundsRetriever = new frmBoundsRetriever())
                    {
                        lBoundsRetriever.TotalNumOfRows = pSdReader.NumberOfDataRows;
                        lBoundsRetriever.MaxNumOfRows = ushort.MaxValue - 2;
                        if (DialogResult.OK == lBoundsRetriever.ShowDialog(pOwner))
                        {
                            start = lBoundsRetriever.StartRow;
                            count = lBoundsRetriever.Count;
                            Application.DoEvents();
                        }
                        else
                        {
                            return enExportReport.eER_Canceled;
                        }
                    }
                }
            }
            // The file is created only after the user has chosen, so a cancel above leaves no
            // file; a failure here sets eER_Error and skips the worker and the progress form.
            prvInitStream();
            if (enExportReport.eER_NoError == _exportResult)
            {
                _waitForm = new frmProgress();
                _waitForm.Caption = "Export to CSV file in progress";
                _waitForm.Note = "Writing data to: " + '\n' + _sFilePath;
                BackgroundWorker bw = new BackgroundWorker();
                bw.WorkerSupportsCancellation = true;
                bw.WorkerReportsProgress = true;
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                if (DialogResult.No == lResult) // Export all
                {
                    // A full export moves the reader's own position through GetNextDataRow, so the
                    // position is saved here and restored once the worker has ended.
                    pSdReader.StoreCurrPosition();
                    bw.DoWork += new DoWorkEventHandler(BW_FullExport);
                    bw.RunWorkerAsync();
                }
                else // Export a par totaly recched
                {
                    // The chosen rows are fetched on this thread before the worker starts and are
                    // passed to it as the DoWork argument.
                    List<String[]> lExportList = pSdReader.GetDataRows(start, count);
                    Application.DoEvents();
                    bw.DoWork += new DoWorkEventHandler(BW_PartialExport);
                    bw.RunWorkerAsync(lExportList);
                }
                // here the bw thread is run in parallel
                // the below ShowDialog function will not return and
                // execution will be blocked untill the bw thread completed
                frmProgress lWaitForm = _waitForm;
                // ShowDialog returns when the completion handler hides the form or when the user
                // cancels.
                _waitForm.ShowDialog(pOwner);
                // Cancel closes the dialog while the worker may still be writing; wait for it.
                while (bw.IsBusy)
                {
                    Application.DoEvents();
                }
                Thread.Sleep(200);
                _waitForm = null; // Don't use any of _waitForm object members after this, _waitForm maight be deleted by _waitForm.ShowDialog(pOwner) return wirthin the bw Cancel or bw_RunWorkerCompleted functions
                lWaitForm.Dispose();
                //if canceled yes return prosess is running so the original seek position should be restored
                if (DialogResult.No == lResult)
                {
                    pSdReader.RestorePosition();
                }
                // End of if 
            }
            // _err is set by prvInitStream or bw_RunWorkerCompleted and stays null when nothing
            // failed.
            pErr = _err;
            return _exportResult;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file at the path. Either failure is stored in _err
        /// with eER_Error rather than thrown.
        /// </summary>
        private void prvInitStream()
        {
            //Create the Stream to the CSV file
            try { _fs = new FileStream(_sFilePath, FileMode.Create); }
            catch (Exception exp)
            {
                exp.Source = this.GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exp);
                _exportResult = enExportReport.eER_Error;
                return;
            }
            //Conect Stream to the StreamWriter
            try { _sw = new StreamWriter(_fs); }
            catch (Exception exp)
            {
                exp.Source = this.GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, exp);
                _exportResult = enExportReport.eER_Error;
            }
        }

        /// <summary>
        /// Closing the writer first pushes its buffered text into the file stream before that
        /// stream is closed.
        /// </summary>
        private void prvClose()
        {
            if (_sw != null)
            {
                _sw.Close();
                _sw.Dispose();
            }
            if (_fs != null)
            {
                _fs.Close();
                _fs.Dispose();
            }

        }

        /// <summary>
        /// A field holding a comma, quote or line break is quoted, its quotes doubled.
        /// </summary>
        private static string prvCsvField(string pField)
        {
            // For example, abc is returned as it is, a,b becomes "a,b" and say "hi" becomes "say
            // ""hi""". The field must not be null, because IndexOfAny is called on it.
            if (pField.IndexOfAny(CSV_QUOTED_CHARS) < 0)
            {
                return pField;
            }
            return "\"" + pField.Replace("\"", "\"\"") + "\"";
        }

        #region BackgroundWorker

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker tBGW = sender as BackgroundWorker;
            // No update is made once cancellation is pending, and any exception from the Invoke is
            // ignored, so a failed progress update does not end the export.
            if (tBGW != null && !tBGW.CancellationPending)
            {
                try
                {
                    _waitForm.progress.Invoke(
                       (MethodInvoker)(delegate()
                             {
                                 _waitForm.progress.Value = e.ProgressPercentage;
                             }));
                }
                catch { } // in there is a problem to com
            }
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing here flushes the last buffered rows and releases the file before a cancelled
            // export deletes it. A write that failed on the worker or in this last flush makes the
            // export an error.
            Exception lError = e.Error;
            try { prvClose(); } // close file stream and other I/O resources
            catch (Exception exp) { lError = lError ?? exp; }
            if (lError != null)
            {
                lError.Source = this.GetType().ToString();
                _err = new Error(enErrorType.eET_Abort, lError);
                _exportResult = enExportReport.eER_Error;
            }
            // e.Cancelled is true only when a worker set e.Cancel after seeing the Cancel result;
            // the file is deleted only after prvClose has released it.
            if (e.Cancelled)
            {
                File.Delete(_sFilePath);
            }
            if (_waitForm != null)
            {
                // Hiding the modal form ends its ShowDialog call in ExportTo.
                _waitForm.Completed();
                _waitForm.Hide();
                _waitForm = null;
            }
        }

        private void BW_FullExport(Object sender, DoWorkEventArgs e)
        {
            Application.DoEvents();
            BackgroundWorker bw = sender as BackgroundWorker;
            String[] columnNames = _sdObjects.ColHeaderNames;
            int lastPercentage = 0;
            int currPercentage = 0;
            int rowCounter = 0;

            // The header row goes first, and each name passes through prvCsvField just like the
            // data fields.
            _sw.WriteLine(String.Join(",", columnNames.Select(prvCsvField)));
            String[] nextDataRow;
            // GetNextDataRow returns null after the last row, which ends the loop.
            while ((nextDataRow = _sdObjects.GetNextDataRow) != null)
            {
                _sw.WriteLine(String.Join(",", nextDataRow.Select(prvCsvField)));
                rowCounter++;
                // The cancel check comes after a row is written, but a cancelled file is deleted
                // by the completion handler.
                if (_waitForm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    _exportResult = enExportReport.eER_Canceled;
                    e.Cancel = true;
                    return;
                }
                // The writer is flushed and progress is reported only when the whole percentage
                // changes. With 200,000 rows, row 2,000 gives 1 and rows 2,001 to 3,999 give no
                // report, so there are at most 100 reports.
                currPercentage = (int)(100d * (float)rowCounter / (float)_sdObjects.NumberOfDataRows);
                if (lastPercentage != currPercentage)
                {
                    _sw.Flush();
                    bw.ReportProgress(currPercentage);
                    Application.DoEvents();
                }
                lastPercentage = currPercentage;
            }
        }

        /// <summary>
        /// Runs the same loop as BW_FullExport over the list passed to RunWorkerAsync and leaves
        /// the reader's position untouched.
        /// </summary>
        private void BW_PartialExport(Object sender, DoWorkEventArgs e)
        {
            Application.DoEvents();
            List<String[]> lExportData = e.Argument as List<String[]>;
            BackgroundWorker bw = sender as BackgroundWorker;
            String[] columnNames = _sdObjects.ColHeaderNames;
            int lastPercentage = 0;
            int currPercentage = 0;
            _sw.WriteLine(String.Join(",", columnNames.Select(prvCsvField)));
            for (int i = 0; i < lExportData.Count; i++)
            {
                _sw.WriteLine(String.Join(",", lExportData[i].Select(prvCsvField)));
                if (_waitForm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    _exportResult = enExportReport.eER_Canceled;
                    e.Cancel = true;
                    return;
                }
                // The percentage uses the zero-based index of the row just written, so with 50
                // rows the last one gives 49 of 50, which is 98.
                currPercentage = (int)(100d * (float)i / (float)lExportData.Count);
                if (lastPercentage != currPercentage)
                {
                    _sw.Flush();
                    bw.ReportProgress(currPercentage);
                    Application.DoEvents();
                }
                lastPercentage = currPercentage;
            }
        }
        #endregion
    }
}
