using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Thumbnail view of the book grid: one image cell per book, numColl columns wide and
    /// tbThumb pixels a side. Each cell's Tag is its Book_Id; MainForm's CellFormatting loads the
    /// image when the cell is shown.
    /// </summary>
    static class Customize
    {
        public static void ThumbnailView_Build(string filter, string sort, ref DataGridView dgvBook, ref NumericUpDown numColl, ref TrackBar tbThumb)
        {
            DataView dv = new DataView(Program.ds.Books, filter, sort, DataViewRowState.CurrentRows);
            int columns = Math.Max(1, Convert.ToInt32(numColl.Value));

            dgvBook.SuspendLayout();
            dgvBook.DataSource = null;
            dgvBook.Columns.Clear();
            // Mono's grid keeps the table view's first shown column (a private index) after the
            // columns are cleared and then reads past the fewer thumbnail columns; it starts at 0.
            FieldInfo firstColumn = typeof(DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance);
            if (firstColumn != null)
                firstColumn.SetValue(dgvBook, 0);
            dgvBook.ColumnHeadersVisible = false;
            dgvBook.RowHeadersVisible = false;
            dgvBook.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvBook.CellBorderStyle = DataGridViewCellBorderStyle.None;
            for (int i = 0; i < columns; i++)
            {
                DataGridViewImageColumn col = new DataGridViewImageColumn();
                col.Width = tbThumb.Value;
                col.ImageLayout = DataGridViewImageCellLayout.Zoom;
                col.DefaultCellStyle.NullValue = null;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvBook.Columns.Add(col);
            }
            int rows = (dv.Count + columns - 1) / columns;
            if (rows > 0)
                dgvBook.Rows.Add(rows);
            // the heights are set per row: the row template is the table view's too
            foreach (DataGridViewRow row in dgvBook.Rows)
                row.Height = tbThumb.Value;
            for (int i = 0; i < dv.Count; i++)
            {
                DataGridViewCell cell = dgvBook.Rows[i / columns].Cells[i % columns];
                cell.Tag = dv[i]["Book_Id"];
                cell.ToolTipText = dv[i]["Title"].ToString();
            }
            dgvBook.ResumeLayout();
        }

        /// <summary>
        /// The image with a grey shadow below and to the right of it.
        /// </summary>
        public static Image DropShadowImage(Image image)
        {
            const int offset = 4;
            Bitmap bmp = new Bitmap(image.Width + offset, image.Height + offset);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                using (Brush shadow = new SolidBrush(Color.FromArgb(128, Color.Gray)))
                    g.FillRectangle(shadow, offset, offset, image.Width, image.Height);
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return bmp;
        }
    }
}
