/*
 * Estimates how long an SD card takes to fill. Each checked source (log, alarm history, eight
 * trends, data-table rows) adds a bytes-per-second rate, and the rates are summed. The selected
 * card size, minus any fixed data-table space, is divided by that sum and split into days, hours,
 * minutes and seconds. Validating handlers parse edits into the model objects (_log, _alarm,
 * _trends, and clsCalcTable objects kept in grdDT row Tags). Validated and CheckedChanged handlers
 * then call a prvShow method to redisplay rates and prvUpdateResults to recompute the fill time.
 * Print copies the form above the Print button into a bitmap and prints it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace SdTools
{
    public class frmSdCalc : Form
    {
        /// <summary>
        /// 0x40000000 is 1,073,741,824 bytes, so a combo value of 0.5 gives 536,870,912 usable
        /// bytes.
        /// </summary>
        private const int GIGA_BYTES = 0x40000000;
        /// <summary>
        /// Added to cboSdSize as boxed doubles, and prvCalcDaysHoursSeconds unboxes SelectedItem as
        /// double, so every entry must stay a double.
        /// </summary>
        private double[] _sdSizes;
        private clsCalcItem _alarm;
        private clsCalcItem _log;
        /// <summary>
        /// One model per trend grid row: _trends[i] pairs with grdTrends row i, so this length and
        /// the row count set in prvInitTrendsGrid must stay equal.
        /// </summary>
        private clsCalcTrend[] _trends;
        /// <summary>
        /// Snapshot made by CaptureScreen and drawn by printDoc_PrintPage; each capture disposes
        /// the previous bitmap before replacing it.
        /// </summary>
        private Bitmap memImage;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpSDtoFill;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.Label lblDaysVal;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Label lblSizeUnits;
        private System.Windows.Forms.ComboBox cboSdSize;
        private System.Windows.Forms.Label lblSdSize;
        private System.Windows.Forms.Label lblHoursVal;
        private System.Windows.Forms.Label lblSecondsVal;
        private System.Windows.Forms.Label lblWhat;
        private System.Windows.Forms.CheckBox chkTrends;
        private System.Windows.Forms.CheckBox chkDT;
        private System.Windows.Forms.CheckBox chkAlarmHist;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.Label lblMinutesVal;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblLogInterval;
        private System.Windows.Forms.TextBox txtLogInterval;
        private System.Windows.Forms.Label lblLogWrite;
        private System.Windows.Forms.Label lblLogTotal;
        private System.Windows.Forms.Label lblLogWriteUnits;
        private System.Windows.Forms.Label lblAHistWriteUnits;
        private System.Windows.Forms.Label lblAHistWrite;
        private System.Windows.Forms.Label lblAHistTotal;
        private System.Windows.Forms.TextBox txtAHistInterval;
        private System.Windows.Forms.Label lblAHistInterval;
        private System.Windows.Forms.Label lblDTUnits;
        private System.Windows.Forms.Label lblDTtotal;
        private System.Windows.Forms.Label lblDTtotalVal;
        private System.Windows.Forms.Label lblTrendsUnits;
        private System.Windows.Forms.Label lblTrendsTotal;
        private System.Windows.Forms.Label lblTrendsTotalVal;
        private System.Windows.Forms.DataGridView grdTrends;
        private System.Windows.Forms.Label lblLogIntervalUnit;
        private System.Windows.Forms.Label lblAHistIntervalUnit;
        private System.Windows.Forms.DataGridView grdDT;
        private System.Windows.Forms.Label lblDTFixedUnits;
        private System.Windows.Forms.Label lblDTFixedSize;
        private System.Windows.Forms.Label lblDTFixedSizeVal;
        private System.Windows.Forms.Button btnPrint;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrend;
        private System.Windows.Forms.DataGridViewComboBoxColumn colNumOfCurves;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrendBpS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewComboBoxColumn colWriteType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDT_Interval;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDT_BpS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixedSize;

        /// <summary>
        /// The models are built before prvFillSizeCombo because setting its SelectedIndex raises
        /// cboSdSize_SelectedIndexChanged, which runs prvUpdateResults. prvShowGUI runs last
        /// because it reads the models and both grids.
        /// </summary>
        public frmSdCalc()
        {
            InitializeComponent();

            _trends = new clsCalcTrend[8];

            for (int i = 0; i < _trends.Length; i++)
            {
                _trends[i] = new clsCalcTrend();
            }

            _alarm = new clsCalcItem(512u);
            _log = new clsCalcItem(512u);

            _sdSizes = new double[] {0.5, 1, 2, 4, 6, 8, 12, 16, 32 };

            prvFillSizeCombo();
            prvInitTrendsGrid();

            prvShowGUI();
        }

        /// <summary>
        /// grdTrends does not let users add or delete rows, so these eight rows stay fixed;
        /// colIndex shows 1-based numbers while _trends uses the 0-based row index.
        /// </summary>
        private void prvInitTrendsGrid()
        {
            grdTrends.RowCount = 8;

            for (int i = 1; i <= grdTrends.RowCount; i++)
            {
                grdTrends.Rows[i - 1].Cells["colIndex"].Value = i;
            }
        }

        /// <summary>
        /// Refreshes all four sections from the current check boxes; it does not recompute the fill
        /// time.
        /// </summary>
        private void prvShowGUI()
        {
            prvShowAlarmHist(chkAlarmHist.Checked);
            prvShowLog(chkLog.Checked);
            prvShowTrends(chkTrends.Checked);
            prvShowDT(chkDT.Checked);
        }

        /// <summary>
        /// Enables or disables the alarm-history controls together. It rewrites the text box from
        /// _alarm.Interval on every call, so a validated entry is redisplayed as the model holds
        /// it.
        /// </summary>
        private void prvShowAlarmHist(bool pEnabled)
        {
            // time interval
            lblAHistInterval.Enabled = pEnabled;
            txtAHistInterval.Enabled = pEnabled;
            lblAHistIntervalUnit.Enabled = pEnabled;
            txtAHistInterval.Text = _alarm.Interval.ToString();   // default value

            // bytes per second
            lblAHistWrite.Enabled = pEnabled;

            lblAHistTotal.Enabled = pEnabled;
            // A disabled section shows "0" rather than its model rate, matching prvUpdateResults,
            // which leaves unchecked sources out of the total.
            lblAHistTotal.Text = pEnabled ? _alarm.SizeBytePerSec.ToString() : "0";

            lblAHistWriteUnits.Enabled = pEnabled;
        }

        private void prvShowLog(bool pEnabled)
        {
            // time interval
            lblLogInterval.Enabled = pEnabled;
            txtLogInterval.Enabled = pEnabled;
            lblLogIntervalUnit.Enabled = pEnabled;
            txtLogInterval.Text = _log.Interval.ToString();     // default value

            // bytes per second
            lblLogWrite.Enabled = pEnabled;

            lblLogTotal.Enabled = pEnabled;
            lblLogTotal.Text = pEnabled ? _log.SizeBytePerSec.ToString() : "0";

            lblLogWriteUnits.Enabled = pEnabled;
        }

        /// <summary>
        /// Walks _trends and grid rows in step; disabling also clears the selection and repaints
        /// the column headers in the form colours so the grid looks inactive.
        /// </summary>
        private void prvShowTrends(bool pEnabled)
        {
            lblTrendsTotal.Enabled = pEnabled;

            lblTrendsTotalVal.Enabled = pEnabled;
            lblTrendsTotalVal.Text = pEnabled ? prvTrendsTotalBpS().ToString() : "0";
            
            lblTrendsUnits.Enabled  = pEnabled;

            // go on all trends -> CalcItems bytes per sec
            int i = 0;
            foreach (var trend in _trends)
            {
                // The cast to object lets the numeric rate and the string "0" share one
                // conditional expression.
                grdTrends.Rows[i++].Cells["colTrendBpS"].Value = pEnabled ? (object)trend.SizeBytePerSec : "0";
            }
            // show results
            Color headerBack = Color.DarkBlue;
            Color headerFore = Color.WhiteSmoke;
            if(!pEnabled)
            {
                grdTrends.ClearSelection();
                headerBack = this.BackColor;
                headerFore = Color.Black;
            }
            // The property returns the grid's own style object, so setting its colours changes the
            // headers in place; EnableHeadersVisualStyles is off, so these colours are drawn.
            DataGridViewCellStyle headersStyle = grdTrends.ColumnHeadersDefaultCellStyle;
            headersStyle.BackColor = headerBack;
            headersStyle.ForeColor = headerFore;
            grdTrends.Enabled = pEnabled;
        }

        /// <summary>
        /// A row shows its rate in colDT_BpS only when it is not fixed, and its FixedSize in
        /// colFixedSize only when it is fixed; the other cell shows "0".
        /// </summary>
        private void prvShowDT(bool pEnabled)
        {
            lblDTtotal.Enabled = pEnabled;

            lblDTtotalVal.Enabled = pEnabled;
            lblDTtotalVal.Text = pEnabled ? prvDTTotalBpS().ToString() : "0";

            lblDTFixedSize.Enabled = pEnabled;
            lblDTFixedSizeVal.Enabled = pEnabled;
            lblDTFixedSizeVal.Text = pEnabled ? prvDTFixed().ToString() : "0";
            lblDTFixedUnits.Enabled = pEnabled;

            lblDTUnits.Enabled = pEnabled;
            for (int row = 0; row < grdDT.Rows.Count; row++)
            {
                // The row without a Tag, the grid's empty entry row, reads as null and is skipped.
                clsCalcItem item = (clsCalcTable)grdDT.Rows[row].Tag;
                if (item != null)
                {
                    grdDT.Rows[row].Cells["colDT_BpS"].Value =
                        pEnabled && !item.IsFixed ? (object)item.SizeBytePerSec : "0";
                    grdDT.Rows[row].Cells["colFixedSize"].Value =
                        pEnabled && item.IsFixed ? (object)item.FixedSize : "0";
                }
            }
            // show results
            Color headerBack = Color.DarkBlue;
            Color headerFore = Color.WhiteSmoke;
            if (!pEnabled)
            {
                grdDT.ClearSelection();
                headerBack = this.BackColor;
                headerFore = Color.Black;
            }
            DataGridViewCellStyle headersStyle = grdDT.ColumnHeadersDefaultCellStyle;
            headersStyle.BackColor = headerBack;
            headersStyle.ForeColor = headerFore;
            headersStyle = grdDT.RowHeadersDefaultCellStyle;
            headersStyle.BackColor = headerBack;
            headersStyle.ForeColor = headerFore;
            grdDT.Enabled = pEnabled;
        }

        /// <summary>
        /// Sums all eight trend models whatever they hold; whether Trends is checked is decided by
        /// the callers.
        /// </summary>
        private double prvTrendsTotalBpS()
        {
            double trendsTotalBpS = 0;
            foreach (var trend in _trends)
            {
                trendsTotalBpS += trend.SizeBytePerSec;
            }
            return trendsTotalBpS;
        }

        /// <summary>
        /// Adds SizeBytePerSec of every tagged data-table row.
        /// </summary>
        private double prvDTTotalBpS()
        {
            double dtTotalBpS = 0;
            for (int row = 0; row < grdDT.Rows.Count; row++)
            {
                clsCalcItem item = (clsCalcTable)grdDT.Rows[row].Tag;
                if (item != null)
                {
                    dtTotalBpS += item.SizeBytePerSec;
                }
            }
            return dtTotalBpS;
        }

        /// <summary>
        /// Total bytes held by data tables, subtracted from the card capacity when Data Tables is
        /// checked.
        /// </summary>
        private double prvDTFixed()
        {
            double fixedSize = 0;
            for (int row = 0; row < grdDT.Rows.Count; row++)
            {
                clsCalcItem item = (clsCalcTable)grdDT.Rows[row].Tag;
                if (item != null)
                {
                    fixedSize += item.FixedSize;
                }
            }
            return fixedSize;
        }

        /// <summary>
        /// Only checked sources count, even if unchecked models still hold values; for example Log
        /// at 10 B/s plus Trends at 20 B/s with the rest unchecked gives 30.
        /// </summary>
        private void prvUpdateResults()
        {
            // run on all checked options and check for enabled/disabled option to calc total Size
            double totalSize = 0;

            if(chkAlarmHist.Checked)
            {
                totalSize += _alarm.SizeBytePerSec;
            }

            if (chkLog.Checked)
            {
                totalSize += _log.SizeBytePerSec;
            }

            if (chkTrends.Checked)
            {
                totalSize += prvTrendsTotalBpS();
            }

            if (chkDT.Checked)
            {
                totalSize += prvDTTotalBpS();
            }

            prvCalcDaysHoursSeconds(totalSize);
        }

        /// <summary>
        /// Usable bytes are the card size times GIGA_BYTES minus the space held by fixed-size data
        /// tables when Data Tables is checked. For example, 1 GB at 512 bytes/sec with no fixed
        /// tables gives 1,073,741,824 / 512 = 2,097,152 s, shown as 24 days, 6 hours, 32 minutes
        /// and 32 seconds.
        /// </summary>
        private void prvCalcDaysHoursSeconds(double pBytesPerSec)
        {
            // calc Usable = converted GB-to-Bytes minus ...
            double usable = GIGA_BYTES * (double)cboSdSize.SelectedItem - (chkDT.Checked ? prvDTFixed() : 0);

            // All parts stay 0 when the summed rate is 0, so an empty selection shows 0 everywhere
            // instead of dividing by zero.
            ulong secs = 0;
            ulong days = 0;
            ulong hours = 0;
            ulong minutes = 0;

            // no need to calc if total size = 0
            if(pBytesPerSec > 0)
            {
                // The cast truncates: 0.5 GB at 1000 B/s gives 536,870,912 / 1000 = 536,870 s.
                // That is 6 days (518,400 s), leaving 18,470, which is 5 hours and 470 s, or 7
                // minutes and 50 seconds.
                secs = (ulong) (usable / pBytesPerSec);
                days = secs / (24 * 3600);
                hours = (secs - days * 24 * 3600) / 3600;
                minutes = (secs - days * 24 * 3600 - hours * 3600) / 60;
            }

            lblDaysVal.Text = days.ToString();
            lblHoursVal.Text = hours.ToString();
            lblMinutesVal.Text = minutes.ToString();
            // Days, hours and minutes all remove whole multiples of 60, so the remainder mod 60 is
            // the leftover seconds.
            lblSecondsVal.Text = (secs % 60).ToString();
        }

        /// <summary>
        /// Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which fills the result
        /// labels for the first time.
        /// </summary>
        private void prvFillSizeCombo()
        {
            for (int i = 0; i < _sdSizes.Length; i++)
            {
                cboSdSize.Items.Add(_sdSizes[i]);
            }
            cboSdSize.SelectedIndex = 0;
        }

        private void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            prvShowLog(chkLog.Checked);
            prvUpdateResults();
        }

        private void chkAlarmHist_CheckedChanged(object sender, EventArgs e)
        {
            prvShowAlarmHist(chkAlarmHist.Checked);
            prvUpdateResults();
        }

        /// <summary>
        /// On empty or unparsable text the box is restored from _log.Interval and Cancel keeps
        /// focus there, so Validated does not run. Any value float.TryParse accepts in the current
        /// culture is stored, and the text box takes at most four characters.
        /// </summary>
        private void txtLogInterval_Validating(object sender, CancelEventArgs e)
        {
            if(String.IsNullOrEmpty(txtLogInterval.Text))
            {
                txtLogInterval.Text = _log.Interval.ToString();
                e.Cancel = true;
            }
            else
            {
                float interval = 0;

                if(float.TryParse(txtLogInterval.Text, out interval))
                {
                    _log.Interval = interval;
                }
                else
                {
                    txtLogInterval.Text = _log.Interval.ToString();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs only when Validating did not cancel; it redisplays the log rate from the updated
        /// model, then recomputes the fill time.
        /// </summary>
        private void txtLogInterval_Validated(object sender, EventArgs e)
        {
            prvShowLog(chkLog.Checked);
            prvUpdateResults();
        }

        /// <summary>
        /// Same rules as txtLogInterval_Validating, applied to _alarm.
        /// </summary>
        private void txtAHistInterval_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtAHistInterval.Text))
            {
                txtAHistInterval.Text = _alarm.Interval.ToString();
                e.Cancel = true;
            }
            else
            {
                float interval = 0;

                if (float.TryParse(txtAHistInterval.Text, out interval))
                {
                    _alarm.Interval = interval;
                }
                else
                {
                    txtAHistInterval.Text = _alarm.Interval.ToString();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs only after an accepted alarm interval; it redisplays the alarm rate, then
        /// recomputes the fill time.
        /// </summary>
        private void txtAHistInterval_Validated(object sender, EventArgs e)
        {
            prvShowAlarmHist(chkAlarmHist.Checked);
            prvUpdateResults();
        }

        private void cboSdSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            prvUpdateResults();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            prvUpdateResults();
        }

        private void chkTrends_CheckedChanged(object sender, EventArgs e)
        {
            prvShowTrends(chkTrends.Checked);
            prvUpdateResults();
        }

        /// <summary>
        /// DataGridView raises this whenever a cell loses focus, edited or not, so the totals are
        /// recomputed on each cell move.
        /// </summary>
        private void grdTrends_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            prvShowTrends(chkTrends.Checked);
            prvUpdateResults();
        }

        /// <summary>
        /// Column indexes follow the AddRange order in InitializeComponent: 2 is colNumOfCurves and
        /// 3 is colInterval, so reordering columns changes what these cases update. e.RowIndex
        /// indexes _trends directly.
        /// </summary>
        private void grdTrends_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                // Num Of Curves column
                case 2:
                    _trends[e.RowIndex].NumOfCurves = int.Parse(e.FormattedValue.ToString());
                    break;
                // Interval column
                case 3:
                    float interval = 0;
                    if (float.TryParse((string)e.FormattedValue, out interval))
                    {
                        _trends[e.RowIndex].Interval = interval;
                    }
                    else
                    {
                        // Cancel keeps the cell in edit mode and leaves the trend's previous
                        // Interval in place.
                        e.Cancel = true;
                    }                    
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Column indexes follow the AddRange order: 1 is colSize, 2 is colWriteType, 3 is
        /// colDT_Interval.
        /// </summary>
        private void grdDT_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // the last row has no tag, thus no need to validate the column
            if(e.RowIndex >= grdDT.Rows.Count - 1)
            {
                return;
            }
            
            clsCalcTable tableItem = (clsCalcTable)grdDT.Rows[e.RowIndex].Tag;

            switch (e.ColumnIndex)
            {
                // Size column
                case 1:
                    uint size = 0;
                    if (uint.TryParse(e.FormattedValue.ToString(), out size))
                    {
                        tableItem.Size = size;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;
                // Write Option column
                case 2:
                    // string.Compare is case-sensitive, so only the exact text "Append" clears
                    // IsFixed; "Overwrite" or anything else sets it.
                    tableItem.IsFixed = (string.Compare("Append", e.FormattedValue.ToString()) == 0) ? false : true;
                    break;
                // Interval column
                case 3:
                    float interval = 0;
                    if (float.TryParse((string)e.FormattedValue, out interval))
                    {
                        tableItem.Interval = interval;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    break;
                default:
                    break;
            }
            // only if no problem occured, save back item's new values
            if (!e.Cancel)
            {
                grdDT.Rows[e.RowIndex].Tag = tableItem;
            }
        }

        private void grdDT_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            prvShowDT(chkDT.Checked);
            prvUpdateResults();
        }

        private void chkDT_CheckedChanged(object sender, EventArgs e)
        {
            prvShowDT(chkDT.Checked);
            prvUpdateResults();
        }

        /// <summary>
        /// The reported row is the grid's new empty entry row; the row above it, the one the user
        /// started filling, gets the new model. That keeps the last row untagged, as
        /// grdDT_CellValidating and the totals expect.
        /// </summary>
        private void grdDT_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // set tag for each new row
            grdDT.Rows[e.RowIndex - 1].Tag = new clsCalcTable();
        }

        /// <summary>
        /// Removed rows take their Tags with them, so redisplaying and recomputing drops their
        /// rates and fixed sizes.
        /// </summary>
        private void grdDT_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            prvShowDT(chkDT.Checked);
            prvUpdateResults();
        }

        /// <summary>
        /// The capture must come first because PrintPage only draws the stored memImage.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            CaptureScreen();
            printDoc.Print();
        }

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Copies the client area's full width, from the top down to 2 pixels above the Print
        /// button, so the buttons are left out. Each device context is released before its Graphics
        /// is disposed, since GetHdc locks the Graphics until ReleaseHdc.
        /// </summary>
        private void CaptureScreen()
        {
            Graphics myGraphics = this.CreateGraphics();
            Size s = this.Size;
            if (memImage != null)
            {
                memImage.Dispose();
            }
            memImage = new Bitmap(s.Width, s.Height, myGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memImage);
            IntPtr dc1 = myGraphics.GetHdc();
            IntPtr dc2 = memoryGraphics.GetHdc();
            BitBlt(dc2, 0, 0, this.ClientRectangle.Width, btnPrint.Top - 2, dc1, 0, 0, 13369376);
            myGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);
            memoryGraphics.Dispose();
            myGraphics.Dispose();
        }

        /// <summary>
        /// Draws the snapshot at the page's top-left corner; HasMorePages is never set, so one page
        /// prints.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(memImage, 0, 0);
        }

        /// <summary>
        /// Clears the highlighted cell once focus leaves the grid.
        /// </summary>
        private void grdDT_Leave(object sender, EventArgs e)
        {
            grdDT.ClearSelection();
        }

        private void grdTrends_Leave(object sender, EventArgs e)
        {
            grdTrends.ClearSelection();
        }

        /// <summary>
        /// Moving focus to the combo makes a focused interval box or grid validate, which stores
        /// its edit and recomputes the fill time.
        /// </summary>
        private void frmSdCalc_Click(object sender, EventArgs e)
        {
            cboSdSize.Select();
        }

        /// <summary>
        /// Enter moves focus away, which validates the box and triggers the same recompute as
        /// leaving it.
        /// </summary>
        private void txtLogInterval_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:       
                    cboSdSize.Select();
                    break;
                default:
                    break;
            }
        }

        private void txtAHistInterval_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    cboSdSize.Select();
                    break;
                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No check box is set here, so every source starts unchecked and the first result is all
        /// zeros. grdDT lets users add rows, which creates the untagged entry row; grdTrends does
        /// not.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSdCalc));
            this.btnClose = new System.Windows.Forms.Button();
            this.grpSDtoFill = new System.Windows.Forms.GroupBox();
            this.lblMinutesVal = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblSecondsVal = new System.Windows.Forms.Label();
            this.lblHoursVal = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.lblDaysVal = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblSizeUnits = new System.Windows.Forms.Label();
            this.cboSdSize = new System.Windows.Forms.ComboBox();
            this.lblSdSize = new System.Windows.Forms.Label();
            this.lblWhat = new System.Windows.Forms.Label();
            this.chkTrends = new System.Windows.Forms.CheckBox();
            this.chkDT = new System.Windows.Forms.CheckBox();
            this.chkAlarmHist = new System.Windows.Forms.CheckBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.lblLogInterval = new System.Windows.Forms.Label();
            this.txtLogInterval = new System.Windows.Forms.TextBox();
            this.lblLogWrite = new System.Windows.Forms.Label();
            this.lblLogTotal = new System.Windows.Forms.Label();
            this.lblLogWriteUnits = new System.Windows.Forms.Label();
            this.lblAHistWriteUnits = new System.Windows.Forms.Label();
            this.lblAHistWrite = new System.Windows.Forms.Label();
            this.lblAHistTotal = new System.Windows.Forms.Label();
            this.txtAHistInterval = new System.Windows.Forms.TextBox();
            this.lblAHistInterval = new System.Windows.Forms.Label();
            this.lblDTUnits = new System.Windows.Forms.Label();
            this.lblDTtotal = new System.Windows.Forms.Label();
            this.lblDTtotalVal = new System.Windows.Forms.Label();
            this.lblTrendsUnits = new System.Windows.Forms.Label();
            this.lblTrendsTotal = new System.Windows.Forms.Label();
            this.lblTrendsTotalVal = new System.Windows.Forms.Label();
            this.grdTrends = new System.Windows.Forms.DataGridView();
            this.lblLogIntervalUnit = new System.Windows.Forms.Label();
            this.lblAHistIntervalUnit = new System.Windows.Forms.Label();
            this.grdDT = new System.Windows.Forms.DataGridView();
            this.lblDTFixedUnits = new System.Windows.Forms.Label();
            this.lblDTFixedSize = new System.Windows.Forms.Label();
            this.lblDTFixedSizeVal = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.colTableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWriteType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDT_Interval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDT_BpS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFixedSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumOfCurves = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrendBpS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSDtoFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDT)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(464, 508);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(79, 25);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // grpSDtoFill
            // 
            this.grpSDtoFill.Controls.Add(this.lblMinutesVal);
            this.grpSDtoFill.Controls.Add(this.lblMinutes);
            this.grpSDtoFill.Controls.Add(this.lblSecondsVal);
            this.grpSDtoFill.Controls.Add(this.lblHoursVal);
            this.grpSDtoFill.Controls.Add(this.lblDays);
            this.grpSDtoFill.Controls.Add(this.lblHours);
            this.grpSDtoFill.Controls.Add(this.lblDaysVal);
            this.grpSDtoFill.Controls.Add(this.lblSeconds);
            this.grpSDtoFill.Controls.Add(this.lblSizeUnits);
            this.grpSDtoFill.Controls.Add(this.cboSdSize);
            this.grpSDtoFill.Controls.Add(this.lblSdSize);
            this.grpSDtoFill.Location = new System.Drawing.Point(10, 452);
            this.grpSDtoFill.Name = "grpSDtoFill";
            this.grpSDtoFill.Size = new System.Drawing.Size(532, 47);
            this.grpSDtoFill.TabIndex = 8;
            this.grpSDtoFill.TabStop = false;
            this.grpSDtoFill.Text = "How long it will take to fill the SD card";
            // 
            // lblMinutesVal
            // 
            this.lblMinutesVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblMinutesVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMinutesVal.Location = new System.Drawing.Point(403, 21);
            this.lblMinutesVal.Name = "lblMinutesVal";
            this.lblMinutesVal.Size = new System.Drawing.Size(22, 18);
            this.lblMinutesVal.TabIndex = 14;
            this.lblMinutesVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(358, 24);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(47, 13);
            this.lblMinutes.TabIndex = 13;
            this.lblMinutes.Text = "Minutes:";
            // 
            // lblSecondsVal
            // 
            this.lblSecondsVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblSecondsVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSecondsVal.Location = new System.Drawing.Point(482, 21);
            this.lblSecondsVal.Name = "lblSecondsVal";
            this.lblSecondsVal.Size = new System.Drawing.Size(22, 18);
            this.lblSecondsVal.TabIndex = 12;
            this.lblSecondsVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHoursVal
            // 
            this.lblHoursVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblHoursVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHoursVal.Location = new System.Drawing.Point(328, 21);
            this.lblHoursVal.Name = "lblHoursVal";
            this.lblHoursVal.Size = new System.Drawing.Size(22, 18);
            this.lblHoursVal.TabIndex = 11;
            this.lblHoursVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(194, 24);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(34, 13);
            this.lblDays.TabIndex = 10;
            this.lblDays.Text = "Days:";
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(292, 24);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(38, 13);
            this.lblHours.TabIndex = 9;
            this.lblHours.Text = "Hours:";
            // 
            // lblDaysVal
            // 
            this.lblDaysVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblDaysVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDaysVal.Location = new System.Drawing.Point(228, 21);
            this.lblDaysVal.Name = "lblDaysVal";
            this.lblDaysVal.Size = new System.Drawing.Size(55, 18);
            this.lblDaysVal.TabIndex = 8;
            this.lblDaysVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(432, 24);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(52, 13);
            this.lblSeconds.TabIndex = 6;
            this.lblSeconds.Text = "Seconds:";
            // 
            // lblSizeUnits
            // 
            this.lblSizeUnits.AutoSize = true;
            this.lblSizeUnits.Location = new System.Drawing.Point(115, 24);
            this.lblSizeUnits.Name = "lblSizeUnits";
            this.lblSizeUnits.Size = new System.Drawing.Size(22, 13);
            this.lblSizeUnits.TabIndex = 2;
            this.lblSizeUnits.Text = "GB";
            // 
            // cboSdSize
            // 
            this.cboSdSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSdSize.FormattingEnabled = true;
            this.cboSdSize.Location = new System.Drawing.Point(73, 19);
            this.cboSdSize.Name = "cboSdSize";
            this.cboSdSize.Size = new System.Drawing.Size(40, 21);
            this.cboSdSize.TabIndex = 0;
            this.cboSdSize.SelectedIndexChanged += new System.EventHandler(this.cboSdSize_SelectedIndexChanged);
            // 
            // lblSdSize
            // 
            this.lblSdSize.AutoSize = true;
            this.lblSdSize.Location = new System.Drawing.Point(25, 24);
            this.lblSdSize.Name = "lblSdSize";
            this.lblSdSize.Size = new System.Drawing.Size(46, 13);
            this.lblSdSize.TabIndex = 0;
            this.lblSdSize.Text = "SD size:";
            // 
            // lblWhat
            // 
            this.lblWhat.AutoSize = true;
            this.lblWhat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWhat.Location = new System.Drawing.Point(12, 9);
            this.lblWhat.Name = "lblWhat";
            this.lblWhat.Size = new System.Drawing.Size(192, 13);
            this.lblWhat.TabIndex = 4;
            this.lblWhat.Text = "Select what will be written to SD";
            // 
            // chkTrends
            // 
            this.chkTrends.AutoSize = true;
            this.chkTrends.Location = new System.Drawing.Point(16, 223);
            this.chkTrends.Name = "chkTrends";
            this.chkTrends.Size = new System.Drawing.Size(59, 17);
            this.chkTrends.TabIndex = 6;
            this.chkTrends.Text = "Trends";
            this.chkTrends.UseVisualStyleBackColor = true;
            this.chkTrends.CheckedChanged += new System.EventHandler(this.chkTrends_CheckedChanged);
            // 
            // chkDT
            // 
            this.chkDT.AutoSize = true;
            this.chkDT.Location = new System.Drawing.Point(16, 80);
            this.chkDT.Name = "chkDT";
            this.chkDT.Size = new System.Drawing.Size(84, 17);
            this.chkDT.TabIndex = 4;
            this.chkDT.Text = "Data Tables";
            this.chkDT.UseVisualStyleBackColor = true;
            this.chkDT.CheckedChanged += new System.EventHandler(this.chkDT_CheckedChanged);
            // 
            // chkAlarmHist
            // 
            this.chkAlarmHist.AutoSize = true;
            this.chkAlarmHist.Location = new System.Drawing.Point(16, 57);
            this.chkAlarmHist.Name = "chkAlarmHist";
            this.chkAlarmHist.Size = new System.Drawing.Size(87, 17);
            this.chkAlarmHist.TabIndex = 2;
            this.chkAlarmHist.Text = "Alarm History";
            this.chkAlarmHist.UseVisualStyleBackColor = true;
            this.chkAlarmHist.CheckedChanged += new System.EventHandler(this.chkAlarmHist_CheckedChanged);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(16, 34);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(44, 17);
            this.chkLog.TabIndex = 0;
            this.chkLog.Text = "Log";
            this.chkLog.UseVisualStyleBackColor = true;
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // lblLogInterval
            // 
            this.lblLogInterval.AutoSize = true;
            this.lblLogInterval.Location = new System.Drawing.Point(113, 34);
            this.lblLogInterval.Name = "lblLogInterval";
            this.lblLogInterval.Size = new System.Drawing.Size(45, 13);
            this.lblLogInterval.TabIndex = 13;
            this.lblLogInterval.Text = "Interval:";
            // 
            // txtLogInterval
            // 
            this.txtLogInterval.Location = new System.Drawing.Point(164, 29);
            this.txtLogInterval.MaxLength = 4;
            this.txtLogInterval.Name = "txtLogInterval";
            this.txtLogInterval.Size = new System.Drawing.Size(39, 20);
            this.txtLogInterval.TabIndex = 1;
            this.txtLogInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLogInterval.Validated += new System.EventHandler(this.txtLogInterval_Validated);
            this.txtLogInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLogInterval_KeyUp);
            this.txtLogInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtLogInterval_Validating);
            // 
            // lblLogWrite
            // 
            this.lblLogWrite.AutoSize = true;
            this.lblLogWrite.Location = new System.Drawing.Point(297, 32);
            this.lblLogWrite.Name = "lblLogWrite";
            this.lblLogWrite.Size = new System.Drawing.Size(34, 13);
            this.lblLogWrite.TabIndex = 16;
            this.lblLogWrite.Text = "Total:";
            // 
            // lblLogTotal
            // 
            this.lblLogTotal.BackColor = System.Drawing.SystemColors.Control;
            this.lblLogTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLogTotal.Location = new System.Drawing.Point(332, 29);
            this.lblLogTotal.Name = "lblLogTotal";
            this.lblLogTotal.Size = new System.Drawing.Size(58, 18);
            this.lblLogTotal.TabIndex = 15;
            this.lblLogTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLogWriteUnits
            // 
            this.lblLogWriteUnits.AutoSize = true;
            this.lblLogWriteUnits.Location = new System.Drawing.Point(393, 32);
            this.lblLogWriteUnits.Name = "lblLogWriteUnits";
            this.lblLogWriteUnits.Size = new System.Drawing.Size(60, 13);
            this.lblLogWriteUnits.TabIndex = 17;
            this.lblLogWriteUnits.Text = "Bytes/Sec.";
            // 
            // lblAHistWriteUnits
            // 
            this.lblAHistWriteUnits.AutoSize = true;
            this.lblAHistWriteUnits.Location = new System.Drawing.Point(393, 57);
            this.lblAHistWriteUnits.Name = "lblAHistWriteUnits";
            this.lblAHistWriteUnits.Size = new System.Drawing.Size(60, 13);
            this.lblAHistWriteUnits.TabIndex = 22;
            this.lblAHistWriteUnits.Text = "Bytes/Sec.";
            // 
            // lblAHistWrite
            // 
            this.lblAHistWrite.AutoSize = true;
            this.lblAHistWrite.Location = new System.Drawing.Point(297, 57);
            this.lblAHistWrite.Name = "lblAHistWrite";
            this.lblAHistWrite.Size = new System.Drawing.Size(34, 13);
            this.lblAHistWrite.TabIndex = 21;
            this.lblAHistWrite.Text = "Total:";
            // 
            // lblAHistTotal
            // 
            this.lblAHistTotal.BackColor = System.Drawing.SystemColors.Control;
            this.lblAHistTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAHistTotal.Location = new System.Drawing.Point(332, 54);
            this.lblAHistTotal.Name = "lblAHistTotal";
            this.lblAHistTotal.Size = new System.Drawing.Size(58, 18);
            this.lblAHistTotal.TabIndex = 20;
            this.lblAHistTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAHistInterval
            // 
            this.txtAHistInterval.Location = new System.Drawing.Point(164, 54);
            this.txtAHistInterval.MaxLength = 4;
            this.txtAHistInterval.Name = "txtAHistInterval";
            this.txtAHistInterval.Size = new System.Drawing.Size(39, 20);
            this.txtAHistInterval.TabIndex = 3;
            this.txtAHistInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAHistInterval.Validated += new System.EventHandler(this.txtAHistInterval_Validated);
            this.txtAHistInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAHistInterval_KeyUp);
            this.txtAHistInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtAHistInterval_Validating);
            // 
            // lblAHistInterval
            // 
            this.lblAHistInterval.AutoSize = true;
            this.lblAHistInterval.Location = new System.Drawing.Point(113, 59);
            this.lblAHistInterval.Name = "lblAHistInterval";
            this.lblAHistInterval.Size = new System.Drawing.Size(45, 13);
            this.lblAHistInterval.TabIndex = 18;
            this.lblAHistInterval.Text = "Interval:";
            // 
            // lblDTUnits
            // 
            this.lblDTUnits.AutoSize = true;
            this.lblDTUnits.Location = new System.Drawing.Point(215, 202);
            this.lblDTUnits.Name = "lblDTUnits";
            this.lblDTUnits.Size = new System.Drawing.Size(60, 13);
            this.lblDTUnits.TabIndex = 25;
            this.lblDTUnits.Text = "Bytes/Sec.";
            // 
            // lblDTtotal
            // 
            this.lblDTtotal.AutoSize = true;
            this.lblDTtotal.Location = new System.Drawing.Point(119, 202);
            this.lblDTtotal.Name = "lblDTtotal";
            this.lblDTtotal.Size = new System.Drawing.Size(34, 13);
            this.lblDTtotal.TabIndex = 24;
            this.lblDTtotal.Text = "Total:";
            // 
            // lblDTtotalVal
            // 
            this.lblDTtotalVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblDTtotalVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDTtotalVal.Location = new System.Drawing.Point(154, 199);
            this.lblDTtotalVal.Name = "lblDTtotalVal";
            this.lblDTtotalVal.Size = new System.Drawing.Size(58, 19);
            this.lblDTtotalVal.TabIndex = 23;
            this.lblDTtotalVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrendsUnits
            // 
            this.lblTrendsUnits.AutoSize = true;
            this.lblTrendsUnits.Location = new System.Drawing.Point(480, 428);
            this.lblTrendsUnits.Name = "lblTrendsUnits";
            this.lblTrendsUnits.Size = new System.Drawing.Size(60, 13);
            this.lblTrendsUnits.TabIndex = 28;
            this.lblTrendsUnits.Text = "Bytes/Sec.";
            // 
            // lblTrendsTotal
            // 
            this.lblTrendsTotal.AutoSize = true;
            this.lblTrendsTotal.Location = new System.Drawing.Point(384, 428);
            this.lblTrendsTotal.Name = "lblTrendsTotal";
            this.lblTrendsTotal.Size = new System.Drawing.Size(34, 13);
            this.lblTrendsTotal.TabIndex = 27;
            this.lblTrendsTotal.Text = "Total:";
            // 
            // lblTrendsTotalVal
            // 
            this.lblTrendsTotalVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblTrendsTotalVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTrendsTotalVal.Location = new System.Drawing.Point(419, 425);
            this.lblTrendsTotalVal.Name = "lblTrendsTotalVal";
            this.lblTrendsTotalVal.Size = new System.Drawing.Size(58, 18);
            this.lblTrendsTotalVal.TabIndex = 26;
            this.lblTrendsTotalVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grdTrends
            // 
            this.grdTrends.AllowUserToAddRows = false;
            this.grdTrends.AllowUserToDeleteRows = false;
            this.grdTrends.AllowUserToResizeRows = false;
            this.grdTrends.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grdTrends.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTrends.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTrends.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTrends.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colTrend,
            this.colNumOfCurves,
            this.colInterval,
            this.colTrendBpS});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTrends.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdTrends.EnableHeadersVisualStyles = false;
            this.grdTrends.Location = new System.Drawing.Point(19, 246);
            this.grdTrends.MultiSelect = false;
            this.grdTrends.Name = "grdTrends";
            this.grdTrends.RowHeadersVisible = false;
            this.grdTrends.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdTrends.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdTrends.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTrends.Size = new System.Drawing.Size(359, 198);
            this.grdTrends.TabIndex = 7;
            this.grdTrends.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTrends_CellValidated);
            this.grdTrends.Leave += new System.EventHandler(this.grdTrends_Leave);
            this.grdTrends.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdTrends_CellValidating);
            // 
            // lblLogIntervalUnit
            // 
            this.lblLogIntervalUnit.AutoSize = true;
            this.lblLogIntervalUnit.Location = new System.Drawing.Point(205, 34);
            this.lblLogIntervalUnit.Name = "lblLogIntervalUnit";
            this.lblLogIntervalUnit.Size = new System.Drawing.Size(47, 13);
            this.lblLogIntervalUnit.TabIndex = 31;
            this.lblLogIntervalUnit.Text = "seconds";
            // 
            // lblAHistIntervalUnit
            // 
            this.lblAHistIntervalUnit.AutoSize = true;
            this.lblAHistIntervalUnit.Location = new System.Drawing.Point(205, 59);
            this.lblAHistIntervalUnit.Name = "lblAHistIntervalUnit";
            this.lblAHistIntervalUnit.Size = new System.Drawing.Size(47, 13);
            this.lblAHistIntervalUnit.TabIndex = 32;
            this.lblAHistIntervalUnit.Text = "seconds";
            // 
            // grdDT
            // 
            this.grdDT.AllowUserToResizeRows = false;
            this.grdDT.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grdDT.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdDT.ColumnHeadersHeight = 18;
            this.grdDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdDT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTableName,
            this.colSize,
            this.colWriteType,
            this.colDT_Interval,
            this.colDT_BpS,
            this.colFixedSize});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdDT.DefaultCellStyle = dataGridViewCellStyle4;
            this.grdDT.EnableHeadersVisualStyles = false;
            this.grdDT.Location = new System.Drawing.Point(19, 103);
            this.grdDT.MultiSelect = false;
            this.grdDT.Name = "grdDT";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDT.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdDT.RowHeadersWidth = 30;
            this.grdDT.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdDT.ShowCellErrors = false;
            this.grdDT.Size = new System.Drawing.Size(515, 93);
            this.grdDT.TabIndex = 5;
            this.grdDT.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDT_CellValidated);
            this.grdDT.Leave += new System.EventHandler(this.grdDT_Leave);
            this.grdDT.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdDT_CellValidating);
            this.grdDT.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDT_RowsAdded);
            this.grdDT.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDT_RowsRemoved);
            // 
            // lblDTFixedUnits
            // 
            this.lblDTFixedUnits.AutoSize = true;
            this.lblDTFixedUnits.Location = new System.Drawing.Point(500, 202);
            this.lblDTFixedUnits.Name = "lblDTFixedUnits";
            this.lblDTFixedUnits.Size = new System.Drawing.Size(33, 13);
            this.lblDTFixedUnits.TabIndex = 36;
            this.lblDTFixedUnits.Text = "Bytes";
            // 
            // lblDTFixedSize
            // 
            this.lblDTFixedSize.AutoSize = true;
            this.lblDTFixedSize.Location = new System.Drawing.Point(376, 202);
            this.lblDTFixedSize.Name = "lblDTFixedSize";
            this.lblDTFixedSize.Size = new System.Drawing.Size(62, 13);
            this.lblDTFixedSize.TabIndex = 35;
            this.lblDTFixedSize.Text = "Total Fixed:";
            // 
            // lblDTFixedSizeVal
            // 
            this.lblDTFixedSizeVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblDTFixedSizeVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDTFixedSizeVal.Location = new System.Drawing.Point(439, 199);
            this.lblDTFixedSizeVal.Name = "lblDTFixedSizeVal";
            this.lblDTFixedSizeVal.Size = new System.Drawing.Size(58, 19);
            this.lblDTFixedSizeVal.TabIndex = 34;
            this.lblDTFixedSizeVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(236, 508);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(79, 25);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // printDoc
            // 
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // colTableName
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTableName.DefaultCellStyle = dataGridViewCellStyle6;
            this.colTableName.HeaderText = "Table Name";
            this.colTableName.MaxInputLength = 20;
            this.colTableName.Name = "colTableName";
            this.colTableName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTableName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTableName.Width = 71;
            // 
            // colSize
            // 
            this.colSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = "0";
            this.colSize.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSize.HeaderText = "Size (bytes)";
            this.colSize.MaxInputLength = 7;
            this.colSize.Name = "colSize";
            this.colSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSize.Width = 67;
            // 
            // colWriteType
            // 
            this.colWriteType.AutoComplete = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.NullValue = "Append";
            this.colWriteType.DefaultCellStyle = dataGridViewCellStyle8;
            this.colWriteType.HeaderText = "Write Option";
            this.colWriteType.Items.AddRange(new object[] {
            "Append",
            "Overwrite"});
            this.colWriteType.Name = "colWriteType";
            this.colWriteType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colWriteType.Width = 72;
            // 
            // colDT_Interval
            // 
            this.colDT_Interval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.colDT_Interval.DefaultCellStyle = dataGridViewCellStyle9;
            this.colDT_Interval.DividerWidth = 5;
            this.colDT_Interval.HeaderText = "Interval (sec)";
            this.colDT_Interval.MaxInputLength = 4;
            this.colDT_Interval.Name = "colDT_Interval";
            this.colDT_Interval.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDT_Interval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDT_Interval.Width = 79;
            // 
            // colDT_BpS
            // 
            this.colDT_BpS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            this.colDT_BpS.DefaultCellStyle = dataGridViewCellStyle10;
            this.colDT_BpS.HeaderText = "Bytes/Sec.";
            this.colDT_BpS.MaxInputLength = 0;
            this.colDT_BpS.Name = "colDT_BpS";
            this.colDT_BpS.ReadOnly = true;
            this.colDT_BpS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDT_BpS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDT_BpS.Width = 66;
            // 
            // colFixedSize
            // 
            this.colFixedSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            this.colFixedSize.DefaultCellStyle = dataGridViewCellStyle11;
            this.colFixedSize.HeaderText = "Fixed Size";
            this.colFixedSize.MaxInputLength = 0;
            this.colFixedSize.Name = "colFixedSize";
            this.colFixedSize.ReadOnly = true;
            this.colFixedSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFixedSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFixedSize.Width = 61;
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle12;
            this.colIndex.HeaderText = "#";
            this.colIndex.MaxInputLength = 0;
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 20;
            // 
            // colTrend
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.NullValue = null;
            this.colTrend.DefaultCellStyle = dataGridViewCellStyle13;
            this.colTrend.HeaderText = "Trend Name";
            this.colTrend.MaxInputLength = 20;
            this.colTrend.Name = "colTrend";
            this.colTrend.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTrend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTrend.Width = 72;
            // 
            // colNumOfCurves
            // 
            this.colNumOfCurves.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = "0";
            this.colNumOfCurves.DefaultCellStyle = dataGridViewCellStyle14;
            this.colNumOfCurves.HeaderText = "Curves Count";
            this.colNumOfCurves.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.colNumOfCurves.MaxDropDownItems = 5;
            this.colNumOfCurves.Name = "colNumOfCurves";
            this.colNumOfCurves.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNumOfCurves.Width = 77;
            // 
            // colInterval
            // 
            this.colInterval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.Format = "N3";
            dataGridViewCellStyle15.NullValue = "0";
            this.colInterval.DefaultCellStyle = dataGridViewCellStyle15;
            this.colInterval.DividerWidth = 5;
            this.colInterval.HeaderText = "Interval (sec)";
            this.colInterval.MaxInputLength = 4;
            this.colInterval.Name = "colInterval";
            this.colInterval.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colInterval.Width = 79;
            // 
            // colTrendBpS
            // 
            this.colTrendBpS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.NullValue = "0";
            this.colTrendBpS.DefaultCellStyle = dataGridViewCellStyle16;
            this.colTrendBpS.HeaderText = "Bytes/Sec.";
            this.colTrendBpS.MaxInputLength = 0;
            this.colTrendBpS.Name = "colTrendBpS";
            this.colTrendBpS.ReadOnly = true;
            this.colTrendBpS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTrendBpS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTrendBpS.Width = 66;
            // 
            // frmSdCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(550, 538);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblDTFixedUnits);
            this.Controls.Add(this.lblDTFixedSize);
            this.Controls.Add(this.lblDTFixedSizeVal);
            this.Controls.Add(this.grdDT);
            this.Controls.Add(this.lblAHistIntervalUnit);
            this.Controls.Add(this.lblLogIntervalUnit);
            this.Controls.Add(this.grdTrends);
            this.Controls.Add(this.lblTrendsUnits);
            this.Controls.Add(this.lblTrendsTotal);
            this.Controls.Add(this.lblTrendsTotalVal);
            this.Controls.Add(this.lblDTUnits);
            this.Controls.Add(this.lblDTtotal);
            this.Controls.Add(this.lblDTtotalVal);
            this.Controls.Add(this.lblAHistWriteUnits);
            this.Controls.Add(this.lblAHistWrite);
            this.Controls.Add(this.lblAHistTotal);
            this.Controls.Add(this.txtAHistInterval);
            this.Controls.Add(this.lblAHistInterval);
            this.Controls.Add(this.lblLogWriteUnits);
            this.Controls.Add(this.lblLogWrite);
            this.Controls.Add(this.lblLogTotal);
            this.Controls.Add(this.txtLogInterval);
            this.Controls.Add(this.lblLogInterval);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.chkAlarmHist);
            this.Controls.Add(this.chkDT);
            this.Controls.Add(this.chkTrends);
            this.Controls.Add(this.lblWhat);
            this.Controls.Add(this.grpSDtoFill);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSdCalc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Time to Fill SD Card Calculator";
            this.Click += new System.EventHandler(this.frmSdCalc_Click);
            this.grpSDtoFill.ResumeLayout(false);
            this.grpSDtoFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
