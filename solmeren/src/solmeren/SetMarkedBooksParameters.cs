using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Sets the chosen fields (genre, publisher, series, language, publication date) on every
    /// marked book and saves the books to the catalogue.
    /// </summary>
    public partial class SetMarkedBooksParameters : Form
    {
        public List<SelectedBooks> selectedbooks;

        public SetMarkedBooksParameters()
        {
            InitializeComponent();
            chbGenre.Text = StringResources.AEM_Genre;
            chbPublisher.Text = StringResources.AEM_Publisher;
            chbSeries.Text = StringResources.AEM_Series;
            chbDate.Text = StringResources.AEM_Publication_Date;

            // The "Genres" row is the root of the genre tree, not a genre of its own.
            cmbGenre.DataSource = new DataView(Program.ds.Genre, "Gen_Id > 0 AND Name <> 'Genres'", "Name ASC", DataViewRowState.CurrentRows);
            cmbGenre.DisplayMember = "Name";
            cmbGenre.ValueMember = "Gen_Id";
            cmbPublisher.DataSource = new DataView(Program.ds.Publishers, "Pub_Id > 0", "Name ASC", DataViewRowState.CurrentRows);
            cmbPublisher.DisplayMember = "Name";
            cmbPublisher.ValueMember = "Pub_Id";
            cmbSeries.DataSource = new DataView(Program.ds.Series, "Ser_Id > 0", "Name ASC", DataViewRowState.CurrentRows);
            cmbSeries.DisplayMember = "Name";
            cmbSeries.ValueMember = "Ser_Id";
        }

        private void chb_CheckedChanged(object sender, EventArgs e)
        {
            cmbGenre.Enabled = chbGenre.Checked;
            cmbPublisher.Enabled = chbPublisher.Checked;
            cmbSeries.Enabled = chbSeries.Checked;
            txtLanguage.Enabled = chbLanguage.Checked;
            dtpDate.Enabled = chbDate.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (SelectedBooks sb in selectedbooks)
            {
                DataRow row = Program.ds.Books.FindByBook_Id(sb.Book_Id);
                if (row == null)
                    continue;
                // A list with no entries leaves its field as it was.
                if (chbGenre.Checked && cmbGenre.SelectedValue != null)
                    row["Gen_Id"] = cmbGenre.SelectedValue;
                if (chbPublisher.Checked && cmbPublisher.SelectedValue != null)
                    row["Pub_Id"] = cmbPublisher.SelectedValue;
                if (chbSeries.Checked && cmbSeries.SelectedValue != null)
                    row["Ser_Id"] = cmbSeries.SelectedValue;
                if (chbLanguage.Checked)
                    row["Language"] = txtLanguage.Text;
                if (chbDate.Checked)
                    row["Date"] = dtpDate.Value.Date;
            }
            SaveBooks();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the modified Books rows to the catalogue, as MainForm does after an ISBN change;
        /// on failure every unsaved Books change is rejected.
        /// </summary>
        internal static void SaveBooks()
        {
            using (DataSet1 ds = Program.ds.GetChanges(DataRowState.Modified) as DataSet1)
            {
                if (ds == null)
                    return;

                using (DataSet1.BooksDataTable dt = ds.Tables["Books"] as DataSet1.BooksDataTable)
                {
                    if (dt == null)
                        return;

                    try
                    {
                        new BooksDataTableAdapter(Program.strFile).Update(dt);
                        Program.ds.Books.AcceptChanges();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(StringResources.AEM_errorsavebook.Replace(@"\r\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Program.ds.Books.RejectChanges();
                    }
                }
            }
        }
    }
}
