using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// A list of the catalogue (publishers, series, authors): a grid over its table of Program.ds
    /// with find, new, edit and delete. Each list's form gives its table, id column, texts, editor
    /// and table adapter.
    /// </summary>
    public partial class ListManaged : System.Windows.Forms.Form
    {
        private readonly DataTable table;
        private readonly string idColumn, text, usedMessage, errorMessage;
        private readonly int nameWidth;
        private readonly Func<BindingSource, Form> editor;
        private readonly Action save;

        protected ListManaged(DataTable table, string idColumn, string text, int nameWidth, string usedMessage,
            string errorMessage, Func<BindingSource, Form> editor, Action save)
        {
            InitializeComponent();
            this.table = table;
            this.idColumn = idColumn;
            this.text = text;
            this.nameWidth = nameWidth;
            this.usedMessage = usedMessage;
            this.errorMessage = errorMessage;
            this.editor = editor;
            this.save = save;
            this.tscmbCriteria.Items.AddRange(new object[] { "Name", idColumn });
            // Mono sizes a tool strip text box by its text alone; the minimum keeps the designed width.
            this.tstxtFind.TextBox.MinimumSize = new Size(150, 0);
            this.bd.DataSource = table;
        }

        private void ListManaged_Load(object sender, EventArgs e)
        {
            // The grid columns are generated from the bound table, so binding comes before every
            // lookup by column name below.
            this.dgv.DataSource = this.bd;
            this.tscmbCriteria.SelectedIndex = 0;

            if (table.Columns.Contains("Image"))
            {
                // Mono's grid makes no column for a byte[] field, so there the picture column is added here.
                if (this.dgv.Columns["Image"] == null)
                    this.dgv.Columns.Add(new DataGridViewImageColumn() { Name = "Image", DataPropertyName = "Image" });
                DataGridViewImageColumn dgvimgcol_img = (DataGridViewImageColumn)this.dgv.Columns["Image"];
                dgvimgcol_img.Resizable                                                 = DataGridViewTriState.False;
                dgvimgcol_img.DefaultCellStyle.Alignment                                = DataGridViewContentAlignment.MiddleCenter;
                dgvimgcol_img.ImageLayout                                               = DataGridViewImageCellLayout.Zoom;
                dgvimgcol_img.DefaultCellStyle.Padding                                  = new Padding(3);
                // A null NullValue leaves rows without an image blank instead of drawing the grid's
                // placeholder picture.
                dgvimgcol_img.DefaultCellStyle.NullValue                                = null;
                dgvimgcol_img.Width                                                     = 60;
            }

            this.Text = text;
            this.dgv.Columns[idColumn].DisplayIndex                                 = 0;
            this.dgv.Columns[idColumn].Width                                        = this.dgv.Columns[idColumn].HeaderCell.PreferredSize.Width;
            this.dgv.Columns[idColumn].Resizable                                    = DataGridViewTriState.False;
            this.dgv.Columns[idColumn].DefaultCellStyle.Alignment                   = DataGridViewContentAlignment.MiddleRight;
            this.dgv.Columns["Name"].DisplayIndex                                   = 1;
            this.dgv.Columns["Name"].Width                                          = nameWidth;
            Font font                                                               = this.dgv.DefaultCellStyle.Font;
            this.dgv.Columns["Name"].DefaultCellStyle.Font                          = new Font(font, FontStyle.Bold);
            this.dgv.Columns["Used"].Width                                          = 50;
            this.dgv.Columns["Used"].Resizable                                      = DataGridViewTriState.False;
            this.dgv.Columns["Used"].DefaultCellStyle.Alignment                     = DataGridViewContentAlignment.MiddleCenter;

            this.bd.Sort                                                            = "Name ASC";
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            this.dgv.Focus();
            if (this.bd.Position != -1)
            {
                this.dgv.Rows[this.bd.Position].Selected                            = true;
                this.dgv.FirstDisplayedScrollingRowIndex                            = this.bd.Position;
            }
        }

        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            tsbtnEdit_Click(sender, e);
        }

        protected void tsbtnEdit_Click(object sender, EventArgs e)
        {
            if (this.bd.Current == null)
                return;

            using (Form frm = editor(this.bd))
            {
                frm.Icon = this.Icon;
                frm.ShowDialog(this);
                this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        protected void tsbtnNew_Click(object sender, EventArgs e)
        {
            // AddNew creates the row (Mono leaves the position where it was, so it is made current
            // here); the editor sees it as new and cancels it again when closed without OK.
            this.bd.Position = this.bd.IndexOf(this.bd.AddNew());
            using (Form frm = editor(this.bd))
            {
                frm.Icon = this.Icon;
                frm.ShowDialog(this);
                // Mono's grid keeps a blank row for each added row, saved or cancelled; rebuilding
                // its rows drops it.
                this.bd.ResetBindings(false);
                this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        protected void tsbtnDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this holds at most one row.
            if (this.dgv.SelectedRows.Count == 0)
                return;

            DataRowView drv = (DataRowView)this.dgv.SelectedRows[0].DataBoundItem;
            // Only an entry that no book uses may be removed.
            if (Convert.ToInt32(drv.Row["Used"]) != 0)
            {
                string tx = string.Format(usedMessage.Replace("\\r\\n", "\r\n"), drv.Row["Name"].ToString());
                MessageBox.Show(tx, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.bd.Remove(drv);
            try
            {
                save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(errorMessage.Replace("\\r\\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Brings the removed row back.
                table.RejectChanges();
            }
            // As after New, Mono's grid may keep a blank row in place of the removed one; rebuilt,
            // it highlights the current row, the one Edit opens.
            this.bd.ResetBindings(false);
            if (this.bd.Position != -1)
                this.dgv.Rows[this.bd.Position].Selected = true;
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }

        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono's image cell cannot convert null or DBNull, so an entry without a picture shows none.
            if (this.dgv.Columns[e.ColumnIndex].Name == "Image" && (e.Value == null || Convert.IsDBNull(e.Value)))
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
            if (this.dgv.Columns[e.ColumnIndex].Name == "Used")
            {
                if (Convert.IsDBNull(e.Value) || e.Value == null)
                    return;

                // Entries no book uses get their name painted red.
                if (Convert.ToInt32(e.Value) == 0)
                {
                    DataGridViewCell celda = this.dgv.Rows[e.RowIndex].Cells["Name"];
                    celda.Style.ForeColor = Color.Red;
                    celda.Style.SelectionForeColor = Color.Red;
                }
            }
        }

        private void dgv_Scroll(object sender, ScrollEventArgs e)
        {
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }

        private void dgv_Sorted(object sender, EventArgs e)
        {
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }

        private void tstxtFind_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
               e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
               e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown ||
               e.KeyCode == Keys.Home || e.KeyCode == Keys.End ||
               e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Tab ||
               e.KeyCode == Keys.Menu)
            {
                return;
            }

            string findtxt = this.tstxtFind.Text;
            // The criterion is a column name; the id column takes whole numbers only.
            string criteria = this.tscmbCriteria.SelectedItem.ToString();
            int id;
            if (criteria == idColumn && !int.TryParse(findtxt, out id))
                return;

            if (!string.IsNullOrEmpty(findtxt))
            {
                // Find looks for an equal value, so a name matches only once typed in full.
                int index = this.bd.Find(criteria, findtxt);
                if (index != -1)
                    this.bd.Position = index;
            }
        }

        private void tscmbCriteria_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            tstxtFind_KeyUp(this, new KeyEventArgs(Keys.Enter));
        }
    }
}
