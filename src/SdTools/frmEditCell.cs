using System;
using System.Drawing;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Edits the items of one cell: one line per item. Apply and OK write the items into the
    /// row given and the rows after it, then call ApplyCallBack; Cancel writes nothing.
    /// </summary>
    public partial class frmEditCell : Form
    {
        private Table _table;
        private int _col;
        private int _row;
        private int _numOfRows;
        private TextBox[] _items;
        private ApplayFunc _applyCallBack;

        public frmEditCell(Table pTable, int pCol, int pRow, int pNumOfRows)
        {
            InitializeComponent();
            _table = pTable;
            _col = pCol;
            _row = pRow;
            _numOfRows = pNumOfRows;

            tblColumn t_Col = pTable.Fields[pCol];
            lblTitle.Text = t_Col.Descriptions[0];
            string[] t_Labels = t_Col.ItemDescriptions;
            // A string column holds one item, whatever its number of items.
            _items = new TextBox[enFieldTypes.eFT_String == (enFieldTypes)t_Col.Type ? 1 : t_Col.NumberOfItems];
            for (int n = 0; n < _items.Length; n++)
            {
                Label t_Label = new Label();
                t_Label.AutoSize = true;
                t_Label.Location = new Point(3, 6 + n * 26);
                t_Label.Text = t_Labels[n];
                _items[n] = new TextBox();
                _items[n].Location = new Point(160, 3 + n * 26);
                _items[n].Size = new Size(150, 20);
                _items[n].MaxLength = t_Col.EditLength;
                _items[n].Text = pTable.GetValueOfItemInCell(pRow, pCol, n).ToString();
                pnlItems.Controls.Add(t_Label);
                pnlItems.Controls.Add(_items[n]);
            }
        }

        /// <summary>
        /// Called after the items were written into the table.
        /// </summary>
        public ApplayFunc ApplyCallBack
        {
            set { _applyCallBack = value; }
        }

        private void prvApply()
        {
            for (int r = _row; r < _row + _numOfRows; r++)
            {
                for (int n = 0; n < _items.Length; n++)
                {
                    _table.SetValueOfItemInCell(r, _col, n, _items[n].Text);
                }
            }
            _applyCallBack();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            prvApply();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            prvApply();
            DialogResult = DialogResult.OK;
        }
    }
}
