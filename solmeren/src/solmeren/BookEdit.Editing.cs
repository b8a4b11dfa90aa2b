using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;

namespace solmeren
{
    public partial class BookEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// The edited book; 0 while a new book has not been saved yet.
        /// </summary>
        public int Book_Id;
        public GetParametersBook gpb;
        /// <summary>
        /// True while the front cover is shown, false for the back cover.
        /// </summary>
        public bool FrontCover = true;
        int rating;

        public BookEdit()
        {
            InitializeComponent();
        }

        private void BookEdit_Load(object sender, EventArgs e)
        {
            // Navigation moves through the main window's list, so it is offered only for a book
            // opened from there.
            tsbtnFirst.Visible = tsbPrev.Visible = tsbNext.Visible = tsbtnLast.Visible = Book_Id != 0;
            FormBinding(Book_Id);
        }

        /// <summary>
        /// Shows the rating as stars, e.g. 3 gives three filled and two empty stars.
        /// </summary>
        public void Rating(int value)
        {
            Label[] stars = { lblStar1, lblStar2, lblStar3, lblStar4, lblStar5 };
            for (int i = 0; i < stars.Length; i++)
                stars[i].Text = i < value ? "\u2605" : "\u2606";
        }

        /// <summary>
        /// A click on a star sets the rating to it; a click on the top filled star takes one off.
        /// </summary>
        private void lblStar_Click(object sender, EventArgs e)
        {
            int value = Convert.ToInt32(((Label)sender).Tag);
            rating = rating == value ? value - 1 : value;
            Rating(rating);
        }

        /// <summary>
        /// Shows the state of the book file: size and whether it exists; no path clears the file
        /// fields.
        /// </summary>
        public void ChangeFileAttributes(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                txtFileFullPath.Text = "";
                lblFileExists.Text = "";
            }
            else if (File.Exists(path))
            {
                gpb.Size_nature = new FileInfo(path).Length.ToString();
                lblFileExists.Text = StringResources.BookEdit_fileexists_yes;
            }
            else
            {
                lblFileExists.Text = StringResources.BookEdit_fileexists_no;
            }
            lblFileLenght.Text = gpb.Size_nature;
            lblDriveName.Text = gpb.LocationDriveName;
        }

        private void tsbtnOpenFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (!string.IsNullOrEmpty(gpb.Location) && File.Exists(gpb.Location))
                    dlg.InitialDirectory = Path.GetDirectoryName(gpb.Location);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                gpb.Location = dlg.FileName;
                txtFileFullPath.Text = dlg.FileName;
                ChangeFileAttributes(dlg.FileName);
            }
        }

        #region covers

        /// <summary>
        /// Shows the front cover, or the back cover when the back item is chosen. RealBind calls
        /// it with tsbtnChangeCover, which gives the front cover.
        /// </summary>
        private void tsbtnFrontCover_Click(object sender, EventArgs e)
        {
            FrontCover = sender != tsbtnBackCover;
            tsbtnChangeCover.Text = FrontCover ? StringResources.BookEdit_Front : StringResources.BookEdit_Back;
            DisplayCover(FrontCover ? gpb.Front_cover : gpb.Back_cover);
        }

        void DisplayCover(string path)
        {
            txtFullPathCover.Text = path ?? "";
            pbFrontCover.Tag = path;
            pbFrontCover.Image = null;
            errorProvider.SetError(pbFrontCover, null);
            if (string.IsNullOrEmpty(path))
                return;
            if (!File.Exists(path))
            {
                errorProvider.SetError(pbFrontCover, StringResources.BookEdit_imagenotexist);
                return;
            }
            try
            {
                // Read through memory so the file is not held open and can still be renamed.
                pbFrontCover.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
            catch (Exception ex)
            {
                errorProvider.SetError(pbFrontCover, ex.Message);
            }
        }

        private void tsbtnOpenCover_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Image Files(*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                if (FrontCover)
                {
                    gpb.Front_cover = dlg.FileName;
                    // The front cover also gives the thumbnail kept in the catalogue.
                    gpb.Thumbs = Thumbnail(dlg.FileName);
                    pbCover.DataBindings["Image"].ReadValue();
                }
                else
                    gpb.Back_cover = dlg.FileName;
                DisplayCover(dlg.FileName);
            }
        }

        /// <summary>
        /// A JPEG of the image 120 pixels high, or null when the file is not an image.
        /// </summary>
        static byte[] Thumbnail(string path)
        {
            try
            {
                using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
                using (Bitmap thumb = new Bitmap(img, Math.Max(1, img.Width * 120 / img.Height), 120))
                using (MemoryStream ms = new MemoryStream())
                {
                    thumb.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void pbFrontCover_Click(object sender, EventArgs e)
        {
            if (pbFrontCover.Tag != null && File.Exists(pbFrontCover.Tag.ToString()))
                using (ShowCover sc = new ShowCover(pbFrontCover.Tag.ToString()))
                    sc.ShowDialog(this);
        }

        #endregion

        #region genre, publisher, series

        /// <summary>
        /// Offers the genre tree below the "Genres" root as a menu.
        /// </summary>
        private void linkGenre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cmsGenre.Items.Clear();
            DataRow[] root = Program.ds.Genre.Select("Name = 'Genres'");
            AddGenres(cmsGenre.Items, root.Length > 0 ? Convert.ToInt32(root[0]["Gen_Id"]) : 0);
            cmsGenre.Show(linkGenre, 0, linkGenre.Height);
        }

        void AddGenres(ToolStripItemCollection items, int parent_Id)
        {
            foreach (DataRow row in Program.ds.Genre.Select("Parent_Id = " + parent_Id, "Name ASC"))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(row["Name"].ToString());
                item.Tag = row["Gen_Id"];
                item.Click += new EventHandler(tsmiGenre_Click);
                AddGenres(item.DropDownItems, Convert.ToInt32(row["Gen_Id"]));
                items.Add(item);
            }
        }

        private void tsmiGenre_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            cmsGenre.Close();
            linkGenre.DataBindings.Clear();
            gpb.Gen_Id = Convert.ToInt32(item.Tag);
            gpb.Genre = item.Text;
            linkGenre.DataBindings.Add("Text", gpb, "Genre", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Fills the combo of a publisher or series menu with the names of the table and shows the
        /// menu under its link; a name may be chosen or typed.
        /// </summary>
        void ShowNames(ContextMenuStrip cms, ToolStripComboBox cmb, DataTable table, string current, LinkLabel link)
        {
            cmb.Items.Clear();
            foreach (DataRow row in table.Select("", "Name ASC"))
                cmb.Items.Add(row["Name"].ToString());
            cmb.Text = current == GetParametersBook.NoValue ? "" : current;
            cms.Show(link, 0, link.Height);
            cmb.Focus();
        }

        private void linkPub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowNames(cmsPublisher, tscmbPublisher, Program.ds.Publishers, gpb.Publishers, linkPub);
        }

        private void linkSeries_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowNames(cmsSeries, tscmbSeries, Program.ds.Series, gpb.Series, linkSeries);
        }

        /// <summary>
        /// Takes the chosen or typed publisher; a new name is added to the catalogue when the book
        /// is saved, after asking (GetParametersBook.ModifyBook).
        /// </summary>
        void SetPublisher(string name)
        {
            cmsPublisher.Close();
            linkPub.DataBindings.Clear();
            gpb.Publishers = name.Trim() == "" ? GetParametersBook.NoValue : name.Trim();
            linkPub.DataBindings.Add("Text", gpb, "Publishers", false, DataSourceUpdateMode.OnPropertyChanged);
            tvMainEvent.tvMainValue_Changed("Publisher");
        }

        void SetSeries(string name)
        {
            cmsSeries.Close();
            linkSeries.DataBindings.Clear();
            gpb.Series = name.Trim() == "" ? GetParametersBook.NoValue : name.Trim();
            linkSeries.DataBindings.Add("Text", gpb, "Series", false, DataSourceUpdateMode.OnPropertyChanged);
            tvMainEvent.tvMainValue_Changed("Serie");
        }

        private void tscmbPublisher_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filling the combo before the menu opens selects too; only a choice in the open menu
            // counts.
            if (cmsPublisher.Visible && tscmbPublisher.SelectedItem != null)
                SetPublisher(tscmbPublisher.SelectedItem.ToString());
        }

        private void tscmbPublisher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            SetPublisher(tscmbPublisher.Text);
        }

        private void tscmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmsSeries.Visible && tscmbSeries.SelectedItem != null)
                SetSeries(tscmbSeries.SelectedItem.ToString());
        }

        private void tscmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            SetSeries(tscmbSeries.Text);
        }

        #endregion

        #region saving

        /// <summary>
        /// Writes the edited book to the catalogue. An empty title is refused; false when nothing
        /// was saved.
        /// </summary>
        public bool SaveCurrentBook()
        {
            if (gpb == null)
                return false;
            if (txtTitle.Text.Trim().Length == 0)
            {
                MessageBox.Show(StringResources.BookEdit_titlenotempty, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTitle.Focus();
                return false;
            }
            gpb.Title = txtTitle.Text;

            // Height, width and depth, without the empty ones at the end: "20", "13", "" gives
            // { "20", "13" }.
            List<string> dims = new List<string>(new string[] { txtHeight.Text.Trim(), txtWidth.Text.Trim(), txtDepth.Text.Trim() });
            while (dims.Count > 0 && dims[dims.Count - 1] == "")
                dims.RemoveAt(dims.Count - 1);
            gpb.Dimension = dims.Count == 0 ? null : dims.ToArray();
            gpb.Rating = rating;
            gpb.ISBNPrefix = cmbPrefix.SelectedValue == null ? 0 : Convert.ToInt32(cmbPrefix.SelectedValue);

            try
            {
                gpb.ModifyBook();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.AEM_errorsavebook.Replace(@"\r\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Book_Id = gpb.Book_Id;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SaveCurrentBook())
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Drops the unsaved edits: they live only in gpb until SaveCurrentBook, so the book stays
        /// as it was last saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            gpb = null;
        }

        #endregion
    }
}
