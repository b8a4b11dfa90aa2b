using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Edits the current publisher of the binding source it is given; OK saves the table to the
    /// catalogue, Cancel drops the changes (and a row just added).
    /// </summary>
    public partial class PublishersEdit : Form
    {
        public BindingSource bs;
        string name;

        public PublishersEdit(BindingSource bd)
        {
            bs = bd;
            InitializeComponent();

            lblName.Text = StringResources.AEM_Publisher;
            iCovercust.pbName.Text = StringResources.AEM_Image;
            iCovercust.pbIcon.Image = Properties.Resources.house;
            iCovercust.PanelPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Binding myBinding = new Binding("Image", bs, "Image", true, DataSourceUpdateMode.OnPropertyChanged);
            myBinding.Format += binding_Format;
            // Mono casts a DBNull picture to Image despite the Format handler; a blank NullValue avoids it.
            myBinding.NullValue = new Bitmap(1, 1);
            iCovercust.PanelPictureBox.DataBindings.Add(myBinding);
            txtName.DataBindings.Add("Text", bs, "Name", false, DataSourceUpdateMode.OnPropertyChanged);

            if (!((DataRowView)(bs.Current)).IsNew)
            {
                DataBindings.Add("Text", bs, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                Text = StringResources.Managed_Add_New_Publisher;
            }
        }

        /// <summary>
        /// Callers may move bs.Position after the constructor, so the edit of the shown row
        /// starts here.
        /// </summary>
        void PublishersEdit_Load(object sender, EventArgs e)
        {
            DataRowView currentRow = (DataRowView)(bs.Current);
            name = currentRow.Row["Name"].ToString();
            currentRow.BeginEdit();
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        void binding_Format(object sender, ConvertEventArgs e)
        {
            if (Convert.IsDBNull(e.Value))
            {
                e.Value = null;
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            // Under Mono FormClosing may have cancelled a new row already, so there may be none.
            if (bs.Position >= 0 && bs.Position < bs.Count)
                ((DataRowView)(bs.Current)).CancelEdit();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView currentRow = (DataRowView)(bs.Current);
            try
            {
                // The picture is stored by btnChangeImage_Click itself; its binding only shows it.
                iCovercust.PanelPictureBox.DataBindings.Clear();
                currentRow.EndEdit();
            }
            catch (ConstraintException)
            {
                MessageBox.Show(txtName.Text + StringResources.Managed_errorexist.Replace("\\r\\n", Environment.NewLine), StringResources.AEM_exception_title, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                txtName.Text = name;
                return;
            }

            // The sorted view may have moved the row.
            bs.Position = bs.IndexOf(currentRow);

            try
            {
                new PublishersTableAdapter(Program.strFile).Update(Program.ds.Publishers);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.Managed_errorsavepub.Replace("\\r\\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Program.ds.Publishers.RejectChanges();
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The chosen picture is stored as PNG bytes, as genre images are.
        /// </summary>
        void btnChangeImage_Click(object sender, EventArgs e)
        {
            using (FormOpenFileDialog dlg = new FormOpenFileDialog())
            {
                dlg.StartLocation = AddonWindowLocation.DefaultScreenCenter;
                dlg.DefaultViewMode = FolderViewMode.Thumbnails;
                dlg.OpenDialog.InitialDirectory = Path.GetFullPath(Application.ExecutablePath);
                dlg.OpenDialog.AddExtension = true;
                dlg.OpenDialog.Filter = "Image Files(*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    iCovercust.PanelPictureBox.Image = Image.FromFile(dlg.OpenDialog.FileName);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        try
                        {
                            iCovercust.PanelPictureBox.Image.Save(ms, ImageFormat.Png);
                            ((DataRowView)(bs.Current)).Row["Image"] = ms.ToArray();
                        }
                        catch
                        {
                            ((DataRowView)(bs.Current)).Row["Image"] = DBNull.Value;
                        }
                    }
                }
            }
        }

        void btnResetImage_Click(object sender, EventArgs e)
        {
            iCovercust.PanelPictureBox.Image = null;
            ((DataRowView)(bs.Current)).Row["Image"] = DBNull.Value;
        }

        void txtName_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        void PublishersEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Mono closes after OK as UserClosing too, and its BindingSource.CancelEdit would
                // then remove a row just added; the row's own CancelEdit leaves a saved row alone.
                // After Cancel on a new row there may be no current row left, and Mono may then
                // keep a position past the end of the list.
                if (bs.Position >= 0 && bs.Position < bs.Count)
                    ((DataRowView)(bs.Current)).CancelEdit();
            }
        }
    }
}
