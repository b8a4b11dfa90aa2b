using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// The list of authors: a grid over Program.ds.Authors with find, new, edit and delete.
    /// </summary>
    public partial class AuthorsManaged : System.Windows.Forms.Form
    {
        public AuthorsManaged()
        {
            InitializeComponent();
            // Mono sizes a tool strip text box by its text alone; the minimum keeps the designed width.
            this.tstxtFind.TextBox.MinimumSize = new Size(150, 0);
            this.bd.DataSource = Program.ds.Authors;
        }

        private void AuthorsManaged_Load(object sender, EventArgs e)
        {
            // The grid columns are generated from the bound table, so binding comes before every
            // lookup by column name below.
            this.dgv.DataSource = this.bd;
            this.tscmbCriteria.SelectedIndex = 0;

            this.Text = StringResources.Managed_Authors_Text;
            this.dgv.Columns["Author_Id"].DisplayIndex                                 = 0;
            this.dgv.Columns["Author_Id"].Width                                        = this.dgv.Columns["Author_Id"].HeaderCell.PreferredSize.Width;
            this.dgv.Columns["Author_Id"].Resizable                                    = DataGridViewTriState.False;
            this.dgv.Columns["Author_Id"].DefaultCellStyle.Alignment                   = DataGridViewContentAlignment.MiddleRight;
            this.dgv.Columns["Name"].DisplayIndex                                   = 1;
            this.dgv.Columns["Name"].Width                                          = 360;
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

        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            if (this.bd.Current == null)
                return;

            using (AuthorsEdit frm = new AuthorsEdit(this.bd))
            {
                frm.Icon = this.Icon;
                frm.ShowDialog(this);
                this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        private void tsbtnNew_Click(object sender, EventArgs e)
        {
            // AddNew creates the row (Mono leaves the position where it was, so it is made current
            // here); the editor sees it as new and cancels it again when closed without OK.
            this.bd.Position = this.bd.IndexOf(this.bd.AddNew());
            using (AuthorsEdit frm = new AuthorsEdit(this.bd))
            {
                frm.Icon = this.Icon;
                frm.ShowDialog(this);
                this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            if (this.bd.Current == null)
                return;

            DataRowView drv = (DataRowView)this.bd.Current;
            // Only an author that no book lists may be removed.
            if (Convert.ToInt32(drv.Row["Used"]) != 0)
            {
                string tx = string.Format(StringResources.Managed_authorused.Replace("\\r\\n", "\r\n"), drv.Row["Name"].ToString());
                MessageBox.Show(tx, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.bd.Remove(drv);
            try
            {
                AuthorsTableAdapter tableAdapter = new AuthorsTableAdapter(Program.strFile);
                tableAdapter.Update(Program.ds.Authors);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.Managed_errorsaveauthor.Replace("\\r\\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Brings the removed row back.
                Program.ds.Authors.RejectChanges();
            }
            this.dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }

        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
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
            if (criteria == "Author_Id" && !int.TryParse(findtxt, out id))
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
