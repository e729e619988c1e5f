using System;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Asks which rows to export: the first row (as in the "Row #" column) and how many.
    /// </summary>
    public partial class frmBoundsRetriever : Form
    {
        private int _maxNumOfRows;

        public frmBoundsRetriever()
        {
            InitializeComponent();
        }

        public int TotalNumOfRows
        {
            set
            {
                numStartRow.Maximum = Math.Max(0, value - 1);
                lblTotal.Text = "Rows in file: " + value.ToString();
                prvSetCountLimit();
            }
        }

        public int MaxNumOfRows
        {
            set
            {
                _maxNumOfRows = value;
                prvSetCountLimit();
            }
        }

        public int StartRow
        {
            get { return (int)numStartRow.Value; }
        }

        public int Count
        {
            get { return (int)numCount.Value; }
        }

        /// <summary>
        /// The count stops at the end of the file and at the maximum.
        /// </summary>
        private void prvSetCountLimit()
        {
            numCount.Maximum = Math.Max(1, Math.Min(_maxNumOfRows, numStartRow.Maximum + 1 - numStartRow.Value));
            numCount.Value = numCount.Maximum;
        }

        private void numStartRow_ValueChanged(object sender, EventArgs e)
        {
            prvSetCountLimit();
        }
    }
}
