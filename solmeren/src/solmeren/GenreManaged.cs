/*
 * Shows the Genre table of Program.ds in a read-only grid through the BindingSource bd, and lets
 * the user add, edit, delete and find genres. The constructor binds bd, and Load then binds the
 * grid, lays out its columns and sorts the rows by name. New and edit open GenreEdit on bd's
 * current row. Delete checks for subgenres and the Used count, removes the row, then writes the
 * pending Genre changes through a table adapter and accepts or rejects them. The row named
 * "Genres" can never be edited or deleted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace solmeren
{
    public partial class GenreManaged : System.Windows.Forms.Form
    {
        public GenreManaged()
        {
            // bd is created by its field initializer, so it already exists here, before
            // InitializeComponent runs.
            this.bd.DataSource = Program.ds.Genre;

            InitializeComponent();
            // Mono sizes a tool strip text box by its text alone; the minimum keeps the designed width.
            this.tstxtFind.TextBox.MinimumSize = new Size(150, 0);
        }

        private void GenreManaged_Load(object sender, EventArgs e)
        {
            Program.ConvertDataBase();

            // Binding creates the grid columns from the Genre table, and every lookup by column
            // name below depends on those columns.
            this.dgv.DataSource = this.bd;
            // Mono's grid makes no column for a byte[] field, so there the picture column is added here.
            if (this.dgv.Columns["Image"] == null)
                this.dgv.Columns.Add(new DataGridViewImageColumn() { Name = "Image", DataPropertyName = "Image" });
            // Setting this raises SelectedIndexChanged, which runs a search with the still-empty
            // find box, so the position does not move.
            this.tscmbCriteria.SelectedIndex = 0;

            this.dgv.Columns["Image"].Resizable = DataGridViewTriState.False;
            // The cast needs the Image column to be a DataGridViewImageColumn, which the line
            // above guarantees if the column was missing.
            DataGridViewImageColumn dgvimgcol_img = (DataGridViewImageColumn)this.dgv.Columns["Image"];
            dgvimgcol_img.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvimgcol_img.ImageLayout = DataGridViewImageCellLayout.Zoom;
            dgvimgcol_img.DefaultCellStyle.Padding = new Padding(3);
            // A null NullValue draws an empty cell for a genre without a picture instead of the
            // column's default image.
            dgvimgcol_img.DefaultCellStyle.NullValue = null;
            
            this.Text = StringResources.Managed_Genre_Text;
            this.dgv.Columns["Parent_Id"].Visible                                   = false;
            this.dgv.Columns["Parent"].DisplayIndex                                 = 2;
            this.dgv.Columns["Parent"].Width                                        = 150;
            this.dgv.Columns["Image"].DisplayIndex                                  = 3;
            this.dgv.Columns["Image"].Width                                         = 60;
            this.dgv.Columns["Used"].DisplayIndex                                   = 4;
            this.dgv.Columns["Used"].Width                                          = 50;
            this.dgv.Columns["Used"].Resizable                                      = DataGridViewTriState.False;
            this.dgv.Columns["Used"].DefaultCellStyle.Alignment                     = DataGridViewContentAlignment.MiddleCenter;
            this.dgv.Columns["Genre_Links"].Visible                                 = false;
            this.dgv.Columns["About"].DisplayIndex                                  = 6;
            this.dgv.Columns["About"].FillWeight                                    = 100;
            this.dgv.MultiSelect                                                    = false;
            this.dgv.Columns["Gen_Id"].DisplayIndex                                 = 0;
            // The width is taken from the header's preferred size, so the column is just wide
            // enough for its header text.
            this.dgv.Columns["Gen_Id"].Width                                        = this.dgv.Columns["Gen_Id"].HeaderCell.PreferredSize.Width;
            this.dgv.Columns["Gen_Id"].Resizable                                    = DataGridViewTriState.False;
            this.dgv.Columns["Gen_Id"].DefaultCellStyle.Alignment                   = DataGridViewContentAlignment.MiddleRight;
            this.dgv.Columns["Name"].DisplayIndex                                   = 1;
            this.dgv.Columns["Name"].Width                                          = 150;
            Font font                                                               = this.dgv.DefaultCellStyle.Font;
            this.dgv.Columns["Name"].DefaultCellStyle.Font                          = new Font(font, FontStyle.Bold);
            
            // bd.Position and the grid's row indexes refer to this name-sorted view from here on.
            this.bd.Sort                                                            = "Name ASC";
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            this.dgv.Focus();
            // Position is -1 when the table is empty, and the guard keeps Rows[-1] from being
            // read.
            if (this.bd.Position != -1)
            {
                this.dgv.Rows[this.bd.Position].Selected                            = true;
                this.dgv.FirstDisplayedScrollingRowIndex                            = this.bd.Position;
            }
        
        }

        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 is the column header, and the "Genres" row is never opened for
            // editing.
            if(e.RowIndex == -1 || this.dgv.Rows[e.RowIndex].Cells["Name"].Value.ToString() == "Genres")
                return;

            // GenreEdit works on bd's current row, which the full-row selection of the clicked row
            // sets.
            using (GenreEdit frm = new GenreEdit(this.bd, false))
            {
                frm.Icon = this.Icon;
                frm.ShowDialog();
                // The edited text or picture may change row heights, so the visible rows are sized
                // again.
                this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            if (this.bd.Current == null)
                return;

            // Edit and delete both refuse the "Genres" row.
            if (((DataRowView)this.bd.Current).Row["Name"].ToString() == "Genres")
                return;

            using (GenreEdit frm = new GenreEdit(this.bd, false))
            {
                frm.Icon = this.Icon;
                frm.ShowDialog();
                this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        private void tsbNewGenre_Click(object sender, EventArgs e)
        {
            // AddNew creates the row and makes it current before the editor opens.
            // Mono's AddNew leaves the position where it was, so the new row is made current here.
            this.bd.Position = this.bd.IndexOf(this.bd.AddNew());
            using (GenreEdit frm = new GenreEdit(this.bd, true))
            {
                frm.Icon = this.Icon;
                frm.ShowDialog();
                // Mono's grid keeps a blank row for each added row, saved or cancelled; rebuilding
                // its rows drops it.
                this.bd.ResetBindings(false);
                this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            if (this.bd.Current == null)
                return;

            if (((DataRowView)this.bd.Current).Row["Name"].ToString() == "Genres")
                return;

            // MultiSelect is false, so this holds at most one row.
            DataGridViewSelectedRowCollection selrows = this.dgv.SelectedRows;
            if (selrows.Count == 0) return;

            foreach (DataGridViewRow r in selrows)
            {
                DataRowView dgv_dr = (DataRowView)r.DataBoundItem;
                // For example, Gen_Id 7 gives the filter "Parent_Id = 7", and any row it returns
                // is a subgenre of this genre.
                DataRow[] dr = Program.ds.Genre.Select("Parent_Id = " + dgv_dr.Row["Gen_Id"].ToString());
                if(dr != null && dr.Length > 0)
                {
                    //genres is a parent of subgenres
                    string tx = string.Format(StringResources.Managed_genreused.Replace("\\r\\n", "\r\n"), dgv_dr.Row["Name"].ToString());
                    // The resource text holds a literal backslash-r-backslash-n, and Replace turns
                    // it into a real line break.
                    MessageBox.Show(tx, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning here leaves the loop before the save step, so nothing is written.
                    return;
                }
                else
                {
                    // A Used value of 0 means nothing refers to the genre. Removing the
                    // DataRowView marks its row as deleted in the dataset, which HasChanges then
                    // reports.
                    if (Convert.ToInt32(dgv_dr.Row["Used"]) == 0)
                    {
                        this.bd.Remove(dgv_dr);
                    }
                    else
                    {
                        //genres is a parent of books or wiki-links
                        string texto = string.Format(StringResources.Managed_genreused.Replace("\\r\\n", "\r\n"), dgv_dr.Row["Name"].ToString());
                        MessageBox.Show(texto, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            // If every selected genre was refused, there is nothing to write.
            if (!Program.ds.HasChanges()) return;

            // GetChanges returns a separate set holding only the changed rows, or null when none
            // are pending.
            using (DataSet1 deletions = Program.ds.GetChanges() as DataSet1)
            {
                if (deletions == null)
                    return;

                using (DataSet1.GenreDataTable newTable = deletions.Tables["Genre"] as DataSet1.GenreDataTable)
                {
                    try
                    {
                        // Any other pending Genre change goes out with the deletion and is then
                        // accepted or rejected together with it.
                        GenreDataTableAdapter tableAdapterGenre = new GenreDataTableAdapter(Program.strFile);
                        tableAdapterGenre.Update(newTable);
                        // Accepting on the live table commits the deletion, so a later GetChanges
                        // no longer includes it.
                        Program.ds.Genre.AcceptChanges();
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(StringResources.Managed_errorsavegenre.Replace("\\r\\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Rejecting restores the deleted row, and it shows in the grid again.
                        Program.ds.Genre.RejectChanges();
                    }
                }
            }
            // Rows may have shifted after a removal, so the visible rows are sized again.
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }

        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono's image cell cannot convert null or DBNull, so a genre without a picture shows none.
            if (this.dgv.Columns[e.ColumnIndex].Name == "Image" && (e.Value == null || Convert.IsDBNull(e.Value)))
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
            // The Used column only decides how the Name cell of the same row is coloured.
            if (this.dgv.Columns[e.ColumnIndex].Name == "Used")
            {
                // Rows with no Used value are left with their current style.
                if (Convert.IsDBNull(this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) || this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    return;

                // A genre that nothing uses gets a red name, both normally and when selected. The
                // style is set on the cell itself, so it stays after formatting.
                if (Convert.ToInt32(this.dgv.Rows[e.RowIndex].Cells["Used"].Value) == 0)
                {
                    DataGridViewCell celda = this.dgv.Rows[e.RowIndex].Cells["Name"];
                    celda.Style.ForeColor = Color.Red;
                    celda.Style.SelectionForeColor = Color.Red;
                }
            }
            
        }

        /// <summary>
        /// AutoResizeRows with DisplayedCells only sizes rows that are visible, so rows that scroll
        /// into view are sized here.
        /// </summary>
        private void dgv_Scroll(object sender, ScrollEventArgs e)
        {
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }

        /// <summary>
        /// Sorting brings other rows into view, and they are sized the same way.
        /// </summary>
        private void dgv_Sorted(object sender, EventArgs e)
        {
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }


        private void tstxtFind_KeyUp(object sender, KeyEventArgs e)
        {
            // Caret moves, Shift, Tab and Alt do not change the text, so they do not start a
            // search.
            if(e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
               e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
               e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown ||
               e.KeyCode == Keys.Home || e.KeyCode == Keys.End ||
               e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Tab ||
               e.KeyCode == Keys.Menu)
            {
                return;
            }

            string findtxt = this.tstxtFind.Text;

            // For the Gen_Id criterion, text that is not an integer, such as "12a" or an empty
            // box, ends the search before Find runs.
            if(this.tscmbCriteria.SelectedItem.ToString() == "Gen_Id")
            {
                try
                {
                    Convert.ToInt32(findtxt);
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (!string.IsNullOrEmpty(findtxt))
            {
                // Find looks for an equal value, so a name matches only once typed in full; until
                // then Find gives -1 and the selection stays where it is.
                int pos = this.bd.Find(this.tscmbCriteria.SelectedItem.ToString(), findtxt);
                // A miss leaves the position where it was.
                if (pos != -1)
                    this.bd.Position = pos;
            }
        }

        private void tscmbCriteria_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //simulo el evento de las teclas
            KeyEventArgs key = new KeyEventArgs(Keys.Enter);
            // Enter is not among the ignored keys, so the search runs again with the current text
            // under the newly chosen column.
            tstxtFind_KeyUp(this, key);
        }

    }

}
