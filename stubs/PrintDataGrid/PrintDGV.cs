// Stand-in for the outside grid-printing code SD Tools calls (PrintDataGrid.PrintDGV), written
// from that one call: it prints a DataGridView as it is shown, the column headers and the rows
// on screen, page by page, through a print preview from which the user prints.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintDataGrid
{
    public static class PrintDGV
    {
        private static DataGridView _grid;
        private static int _nextRow;

        public static void Print_DataGridView(DataGridView pGrid)
        {
            _grid = pGrid;
            using (PrintDocument t_Doc = new PrintDocument())
            using (PrintPreviewDialog t_Preview = new PrintPreviewDialog())
            {
                t_Doc.DocumentName = pGrid.FindForm() != null ? pGrid.FindForm().Text : "Grid";
                t_Doc.BeginPrint += delegate { _nextRow = 0; };
                t_Doc.PrintPage += prvPrintPage;
                t_Preview.Document = t_Doc;
                t_Preview.ShowDialog(pGrid.FindForm());
            }
        }

        /// <summary>
        /// One page: the headers, then as many rows as fit; the columns keep their widths on
        /// screen, shrunk together when the grid is wider than the paper.
        /// </summary>
        private static void prvPrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle t_Bounds = e.MarginBounds;
            int t_GridWidth = 0;
            foreach (DataGridViewColumn t_Col in _grid.Columns)
            {
                if (t_Col.Visible) t_GridWidth += t_Col.Width;
            }
            float t_Scale = Math.Min(1f, (float)t_Bounds.Width / Math.Max(1, t_GridWidth));
            using (Font t_Font = new Font(_grid.Font.FontFamily, _grid.Font.Size * t_Scale))
            using (Font t_HeaderFont = new Font(t_Font, FontStyle.Bold))
            {
                float t_Height = Math.Max(t_HeaderFont.GetHeight(e.Graphics), t_Font.GetHeight(e.Graphics)) + 4;
                float t_Y = t_Bounds.Top;
                prvPrintLine(e.Graphics, t_HeaderFont, t_Bounds.Left, t_Y, t_Height, t_Scale, -1);
                t_Y += t_Height;
                while (_nextRow < _grid.RowCount && t_Y + t_Height <= t_Bounds.Bottom)
                {
                    prvPrintLine(e.Graphics, t_Font, t_Bounds.Left, t_Y, t_Height, t_Scale, _nextRow++);
                    t_Y += t_Height;
                }
            }
            e.HasMorePages = _nextRow < _grid.RowCount;
        }

        /// <summary>
        /// The headers (row -1) or one row, a framed cell a column.
        /// </summary>
        private static void prvPrintLine(Graphics pGraphics, Font pFont, float pX, float pY, float pHeight, float pScale, int pRow)
        {
            foreach (DataGridViewColumn t_Col in _grid.Columns)
            {
                if (!t_Col.Visible) continue;
                RectangleF t_Cell = new RectangleF(pX, pY, t_Col.Width * pScale, pHeight);
                object t_Value = pRow < 0 ? t_Col.HeaderText : _grid.Rows[pRow].Cells[t_Col.Index].FormattedValue;
                pGraphics.DrawString(Convert.ToString(t_Value), pFont, Brushes.Black, t_Cell,
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                pGraphics.DrawRectangle(Pens.Gray, t_Cell.X, t_Cell.Y, t_Cell.Width, t_Cell.Height);
                pX += t_Cell.Width;
            }
        }
    }
}
